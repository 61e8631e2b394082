using System.Collections.Generic;

namespace FootbalTycoon.Legacy
{
	/// <summary>
	/// A championship round in an older save.
	/// </summary>
	public sealed class Round
	{
		public List<Match> Matches;
	}
}
