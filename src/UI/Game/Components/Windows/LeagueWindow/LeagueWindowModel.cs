/*
 * Carries what the league window reads. The static factory stores the league, the team, the
 * trophies and the tab index as passed, with no check on the tab's range.
 */
using FootbalTycoon.Domain;

namespace FootbalTycoon.UI.Game.Components.Windows.LeagueWindow
{
	public sealed class LeagueWindowModel
	{
		public League League;
		public Team Team;
		public UserTrophies Trophies;
		public int TabIndex;

		public static LeagueWindowModel CreateLeagueWindowModel(League league, Team team, UserTrophies trophies, int tabIndex)
		{
			return new LeagueWindowModel {League = league, Team = team, Trophies = trophies, TabIndex = tabIndex};
		}
	}
}
