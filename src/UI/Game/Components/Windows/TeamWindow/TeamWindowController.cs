using FootbalTycoon.UI.Components;

namespace FootbalTycoon.UI.Game.Components.Windows.TeamWindow
{
	/// <summary>
	/// Its content is an engine prefab, which is not part of these sources; it shows a TeamWindowModel.
	/// </summary>
	public class TeamWindowController : PopUpWindowController
	{
	}
}
