/*
 * A persisted JSON config holding one Championship, typed as the abstract base.
 */
using MeliorGames.Data;
using MeliorGames.Data.Serialization;

namespace FootbalTycoon.Domain
{
	public sealed class UserChampionships : UnityConfig<UserChampionships, JSonSerializationPolicy>
	{
		public Championship Championship;
	}
}
