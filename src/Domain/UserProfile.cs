/*
 * Persisted JSON profile. Money is a long, so sums above 2,147,483,647 fit, and each DateTime
 * field starts at DateTime.MinValue on a new instance.
 */
using System;
using MeliorGames.Data;
using MeliorGames.Data.Serialization;

namespace FootbalTycoon.Domain
{
	public sealed class UserProfile : UnityConfig<UserProfile, JSonSerializationPolicy>
	{
		public string Name;
		public string StadiumName;
		public long Money;
		public DateTime CurrentGameTime;
		public DateTime LastFundraiserTime;
		public DateTime LastStadiumFacilityUpgradeTime;
		public DateTime NextMatchTime;
		public DateTime NextNewsPopUpTime;
		public DateTime PlayerQuantityCheckTime;
	}
}
