/*
 * One round, held as a list of matches that is empty on a new instance.
 */
using System.Collections.Generic;

namespace FootbalTycoon.Domain
{
	public sealed class Round
	{
		public List<Match> Matches = new List<Match>();
	}
}
