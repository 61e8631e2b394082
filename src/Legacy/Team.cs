using System;
using System.Collections.Generic;
using FootbalTycoon.Domain;

namespace FootbalTycoon.Legacy
{
	/// <summary>
	/// A team in an older save: the player's own or a rival, with its players in slots.
	/// </summary>
	public sealed class Team
	{
		public string Name;
		public Coach Coach;
		public Jersey Jersey;
		public DateTime NextScoutingTableUpdate;
		public int WinRecord;
		public List<Player> RetiredPlayers;
		public List<TeamPlayerSlot> TeamPlayers;
	}
}
