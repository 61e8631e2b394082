using System.Collections.Generic;
using FootbalTycoon.Enums;

namespace FootbalTycoon.Legacy
{
	/// <summary>
	/// A ladder entry in an older save.
	/// </summary>
	public sealed class LeagueTeam
	{
		public Team Team;
		public int Rank;
		public int Wins;
		public int Draws;
		public int Losses;
		public int GamesPlayed;
		public int Points;
		public int GoalsScored;
		public int GoalsReceived;
		public List<MatchResultType> LastMatchResults;
	}
}
