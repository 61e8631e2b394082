using FootbalTycoon.UI.Components;

namespace FootbalTycoon.UI.Game.Components.Windows.SlidesWindow
{
	public class SlidesWindowController : PopUpWindowController
	{
		/// <summary>
		/// True when the player confirmed the slide, false when they declined it.
		/// </summary>
		public bool Result;

		public void OnConfirmClick()
		{
			Result = true;
			Close();
		}

		public void OnCancelClick()
		{
			Result = false;
			Close();
		}
	}
}
