// Replacement for the MeliorGames framework's config base: a model saved to and loaded from a named
// file in a storage place, through a serialization policy.
using System.IO;
using MeliorGames.Data.Serialization;
using UnityEngine;

namespace MeliorGames.Data
{
	public abstract class Config<T, TPolicy, TResolver, TStorage> : Model
		where T : new()
		where TPolicy : ISerializationPolicy, new()
		where TResolver : IPathResolver<TStorage>, new()
	{
		/// <summary>The first storage place, Documents, where the player's data is kept.</summary>
		private static readonly TStorage DocumentsStorage = default(TStorage);

		public static string GetName()
		{
			return typeof(T).Name;
		}

		public static string GetNameWithExtension(string name)
		{
			return name + ".json";
		}

		public static string GetPath(TStorage storage)
		{
			return new TResolver().GetPath(storage);
		}

		public static bool IsExists(TStorage storage, string name)
		{
			return File.Exists(GetFilePath(storage, name));
		}

		/// <summary>Throws when the file is missing or does not hold a T.</summary>
		public static T Load(TStorage storage, string name)
		{
			return Deserialize(File.ReadAllText(GetFilePath(storage, name)), name);
		}

		/// <summary>Downloads the config and keeps a copy in Documents under the name; throws when the download fails.</summary>
		public static T Load(string name, string url)
		{
			var www = new WWW(url);
			if (www.error != null)
			{
				throw new IOException("Could not download " + url + ": " + www.error);
			}

			T config = Deserialize(www.text, name);
			Write(DocumentsStorage, name, www.text);
			return config;
		}

		public void Save()
		{
			Save(DocumentsStorage);
		}

		public void Save(TStorage storage)
		{
			Save(storage, GetName());
		}

		public void Save(TStorage storage, string name)
		{
			Write(storage, name, new TPolicy().Serialize(this));
		}

		/// <summary>Saves to Documents when changed, then clears the mark.</summary>
		public virtual void Commit()
		{
			if (IsChanged)
			{
				Save();
			}

			IsChanged = false;
		}

		public void SetChangedAndCommit()
		{
			SetChanged();
			Commit();
		}

		private static string GetFilePath(TStorage storage, string name)
		{
			return Path.Combine(GetPath(storage), GetNameWithExtension(name));
		}

		private static void Write(TStorage storage, string name, string text)
		{
			Directory.CreateDirectory(GetPath(storage));
			File.WriteAllText(GetFilePath(storage, name), text);
		}

		private static T Deserialize(string text, string name)
		{
			T value = new TPolicy().Deserialize<T>(text);
			if (value == null)
			{
				throw new InvalidDataException(GetNameWithExtension(name) + " holds no " + typeof(T).Name);
			}

			return value;
		}
	}
}
