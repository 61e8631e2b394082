// Replacement for the MeliorGames framework's MonoSingleton: one live instance of T per game.
using UnityEngine;

namespace MeliorGames
{
	public abstract class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		private static T _instance;

		/// <summary>The live T, or a new GameObject holding one.</summary>
		public static T Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = PlayerLoop.Find<T>() ?? new GameObject(typeof(T).Name).AddComponent<T>();
				}

				return _instance;
			}
		}

		protected virtual void OnStart()
		{
		}

		protected virtual void OnReleaseResources()
		{
		}

		private void Awake()
		{
			if (_instance == null)
			{
				_instance = this as T;
			}
		}

		private void Start()
		{
			OnStart();
		}

		private void OnDestroy()
		{
			OnReleaseResources();
			if (ReferenceEquals(_instance, this))
			{
				_instance = null;
			}
		}
	}
}
