using System;
using System.Collections.Generic;

namespace FootbalTycoon.Legacy
{
	/// <summary>
	/// A cup in an older save, with the league its teams come from. A league-format file read as this
	/// type leaves OriginLeague null.
	/// </summary>
	public sealed class Cup
	{
		public int CurrentRound;
		public bool IsFinished;
		public DateTime LeagueStartDate;
		public DateTime NextRoundTime;
		public List<Round> Rounds;
		public League OriginLeague;
	}
}
