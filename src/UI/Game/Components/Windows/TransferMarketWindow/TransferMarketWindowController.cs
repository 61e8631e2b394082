using FootbalTycoon.UI.Components;

namespace FootbalTycoon.UI.Game.Components.Windows.TransferMarketWindow
{
	/// <summary>
	/// Its content is an engine prefab, which is not part of these sources; it shows a TransferMarketWindowModel.
	/// </summary>
	public class TransferMarketWindowController : PopUpWindowController
	{
	}
}
