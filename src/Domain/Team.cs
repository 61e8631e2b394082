/*
 * Team record persisted as a JSON config and offered to championships as an IChampionshipTeam
 * through an explicit Name. Current and retired players sit in separate lists, both empty on a new
 * instance.
 */
using System;
using System.Collections.Generic;
using MeliorGames.Data;
using MeliorGames.Data.Serialization;

namespace FootbalTycoon.Domain
{
	public sealed class Team : UnityConfig<Team, JSonSerializationPolicy>, IChampionshipTeam
	{
		public string Id;
		public string Name;
		public Coach Coach;
		public Jersey Jersey;
		public DateTime NextScoutingTableUpdate;
		public int WinRecord;
		public List<Player> TeamPlayers = new List<Player>();
		public List<Player> RetiredPlayers = new List<Player>();

		string IChampionshipTeam.Name
		{
			get { return Name; }
		}

		/// <summary>
		/// A random team player, or null when the team has none.
		/// </summary>
		public Player GetRandomPlayer()
		{
			// Random here is System.Random, and Next(n) yields 0 to n-1, so three players give
			// index 0, 1 or 2. The empty check matters because Next(0) returns 0 and
			// TeamPlayers[0] would then throw.
			return TeamPlayers.Count == 0 ? null : TeamPlayers[Random.Shared.Next(TeamPlayers.Count)];
		}
	}
}
