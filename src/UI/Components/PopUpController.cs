using System.Collections.Generic;
using MeliorGames;
using UnityEngine;

namespace FootbalTycoon.UI.Components
{
	/// <summary>
	/// Opens the game's windows over the scene: pop-ups and overlay windows.
	/// </summary>
	public class PopUpController : MonoSingleton<PopUpController>
	{
		/// <summary>
		/// The open windows, the top one last.
		/// </summary>
		public readonly List<PopUpWindowController> Windows = new List<PopUpWindowController>();

		public T CreatePopUpWithModel<T>(object model) where T : PopUpWindowController
		{
			return CreateWindow<T>(model);
		}

		public T CreateOverlayWindowWithModel<T>(object model) where T : PopUpWindowController
		{
			return CreateWindow<T>(model);
		}

		private T CreateWindow<T>(object model) where T : PopUpWindowController
		{
			T window = new GameObject(typeof(T).Name).AddComponent<T>();
			window.Model = model;
			Windows.Add(window);
			return window;
		}
	}
}
