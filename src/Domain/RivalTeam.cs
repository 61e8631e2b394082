/*
 * A rival team record that satisfies IChampionshipTeam through an explicit Name property returning
 * the public Name field.
 */
using System.Collections.Generic;

namespace FootbalTycoon.Domain
{
	public sealed class RivalTeam : IChampionshipTeam
	{
		public string Id;
		public string Name;
		public Jersey Jersey;
		public int RivalTeamFitness;
		public List<string> TeamPlayersNames = new List<string>();

		string IChampionshipTeam.Name
		{
			get { return Name; }
		}
	}
}
