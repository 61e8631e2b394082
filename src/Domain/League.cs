/*
 * A Championship that adds a division and a ladder of LeagueTeam entries.
 */
using System.Collections.Generic;
using FootbalTycoon.Enums;

namespace FootbalTycoon.Domain
{
	public sealed class League : Championship
	{
		public DivisionType Division;
		public List<LeagueTeam> Ladder = new List<LeagueTeam>();
	}
}
