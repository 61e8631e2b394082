using System.Collections.Generic;
using FootbalTycoon.Enums;

namespace FootbalTycoon.Domain
{
	public sealed class LeagueTeam
	{
		public IChampionshipTeam Team;
		public int Rank;
		public int Wins;
		public int Draws;
		public int Losses;
		public int GamesPlayed;
		public int Points;
		public int GoalsScored;
		public int GoalsReceived;
		public List<MatchResultType> LastMatchResults = new List<MatchResultType>();

		/// <summary>
		/// A ladder entry for the team with no games played yet.
		/// </summary>
		public static LeagueTeam CreateLeagueTeam(IChampionshipTeam team)
		{
			return new LeagueTeam {Team = team};
		}
	}
}
