// Replacement for the MeliorGames framework's Unity config: a config kept in Documents or StreamingAssets.
using System;
using System.Collections;
using MeliorGames.Data.Serialization;
using UnityEngine;

namespace MeliorGames.Data
{
	public abstract class UnityConfig<T, TPolicy> : Config<T, TPolicy, UnityPathResolver, StorageType>
		where T : new()
		where TPolicy : ISerializationPolicy, new()
	{
		/// <summary>
		/// Reads StreamingAssets/name.json and calls back. A missing or bad file is logged as an
		/// error and calls back with the built-in values.
		/// </summary>
		public static void LoadFromStreamingAssets(MonoBehaviour owner, string name, Action<T> loaded)
		{
			owner.StartCoroutine(LoadFromStreamingAssets(name, loaded));
		}

		private static IEnumerator LoadFromStreamingAssets(string name, Action<T> loaded)
		{
			T config;
			try
			{
				config = Load(StorageType.StreamingAssets, name);
			}
			catch (Exception e)
			{
				Debug.LogError("Could not load " + GetNameWithExtension(name) + " from StreamingAssets: " + e.Message);
				config = new T();
			}

			loaded(config);
			yield break;
		}
	}
}
