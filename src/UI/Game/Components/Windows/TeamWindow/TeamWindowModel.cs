/*
 * Carries what the team window reads. The static factory stores its arguments as passed, and
 * selectedPlayer defaults to null, so callers that omit it get SelectedPlayer null.
 */
using FootbalTycoon.Domain;

namespace FootbalTycoon.UI.Game.Components.Windows.TeamWindow
{
	public sealed class TeamWindowModel
	{
		public UserProfile User;
		public Team Team;
		public bool OpenTraining;
		public Player SelectedPlayer;

		public static TeamWindowModel CreateTeamWindowModel(UserProfile user, Team team, bool openTraining, Player selectedPlayer = null)
		{
			return new TeamWindowModel {User = user, Team = team, OpenTraining = openTraining, SelectedPlayer = selectedPlayer};
		}
	}
}
