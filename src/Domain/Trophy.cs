/*
 * A won placing: the place, the year, the division and an IsLeague flag.
 */
using FootbalTycoon.Enums;

namespace FootbalTycoon.Domain
{
	public sealed class Trophy
	{
		public int Place;
		public int Year;
		public DivisionType Division;
		public bool IsLeague;
	}
}
