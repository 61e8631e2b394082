using System.Collections.Generic;
using FootbalTycoon.Domain;

namespace FootbalTycoon.Legacy
{
	/// <summary>
	/// Fans in an older save, which kept the stadium facilities as a plain list.
	/// </summary>
	public sealed class Fans
	{
		public int Amount;
		public float CoachReaction;
		public float PlayerReaction;
		public float WinReaction;
		public float NextFansAmountUpdate;
		public float NextPlayerReactionUpdate;
		public List<StadiumFacility> StadiumFacilities;
	}
}
