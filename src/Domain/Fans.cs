using MeliorGames.Data;
using MeliorGames.Data.Serialization;

namespace FootbalTycoon.Domain
{
	public sealed class Fans : UnityConfig<Fans, JSonSerializationPolicy>
	{
		public int Amount;
		public float CoachReaction;
		public float PlayerReaction;
		public float WinReaction;
		public float NextFansAmountUpdate;
		public float NextPlayerReactionUpdate;

		/// <summary>
		/// The model's own StadiumFacilities; parts loaded from separate files are linked again at start.
		/// </summary>
		public StadiumFacilities StadiumFacilities;
	}
}
