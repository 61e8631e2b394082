using System;
using System.Collections.Generic;
using FootbalTycoon.Enums;

namespace FootbalTycoon.Legacy
{
	/// <summary>
	/// A league in an older save.
	/// </summary>
	public sealed class League
	{
		public int CurrentRound;
		public bool IsFinished;
		public DateTime LeagueStartDate;
		public DateTime NextRoundTime;
		public List<Round> Rounds;
		public DivisionType Division;
		public List<LeagueTeam> Ladder;
	}
}
