using System;
using MeliorGames;
using UnityEngine;

namespace FootbalTycoon.UI.Components
{
	/// <summary>
	/// Base of the pop-up windows: each shows a model and closes through its buttons.
	/// </summary>
	public class PopUpWindowController : MonoBehaviour
	{
		public object Model;

		public event Action<PopUpWindowController> Closed;

		public void Close()
		{
			MonoSingleton<PopUpController>.Instance.Windows.Remove(this);
			Closed?.Invoke(this);
			Destroy(gameObject);
		}
	}
}
