using FootbalTycoon.UI.Components;

namespace FootbalTycoon.UI.Game.Components.Windows.LeagueWindow
{
	/// <summary>
	/// Its content is an engine prefab, which is not part of these sources; it shows a LeagueWindowModel.
	/// </summary>
	public class LeagueWindowController : PopUpWindowController
	{
	}
}
