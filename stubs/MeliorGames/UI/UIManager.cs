// Replacement for the MeliorGames framework's scene and UI manager.
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace MeliorGames.UI
{
	/// <summary>Base of the game's scene controllers.</summary>
	public abstract class SceneController : MonoBehaviour
	{
	}

	public interface IUIHandler
	{
		void OnSceneLoaded(SceneController scene);
	}

	public static class UIManager
	{
		private static readonly List<IUIHandler> _handlers = new List<IUIHandler>();

		public static SceneController CurrentScene { get; private set; }

		/// <summary>While shown, the blocker stops taps reaching the game under the debug panel.</summary>
		public static bool IsBlockerShown { get; private set; }

		/// <summary>Replaces the current scene with a new one and tells every live handler.</summary>
		public static void Load(Type sceneType)
		{
			if (CurrentScene != null)
			{
				Object.Destroy(CurrentScene.gameObject);
			}

			CurrentScene = (SceneController)new GameObject(sceneType.Name).AddComponent(sceneType);
			_handlers.RemoveAll(handler => handler is Object obj && obj.destroyed);
			foreach (IUIHandler handler in _handlers.ToArray())
			{
				handler.OnSceneLoaded(CurrentScene);
			}
		}

		public static void AddHandler(IUIHandler handler)
		{
			if (!_handlers.Contains(handler))
			{
				_handlers.Add(handler);
			}
		}

		public static void ShowBlocker()
		{
			IsBlockerShown = true;
		}

		public static void HideBlocker()
		{
			IsBlockerShown = false;
		}
	}
}
