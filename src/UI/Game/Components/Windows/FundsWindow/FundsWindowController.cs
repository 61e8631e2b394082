using FootbalTycoon.UI.Components;

namespace FootbalTycoon.UI.Game.Components.Windows.FundsWindow
{
	/// <summary>
	/// Its content is an engine prefab, which is not part of these sources; it shows a FundsWindowModel.
	/// </summary>
	public class FundsWindowController : PopUpWindowController
	{
	}
}
