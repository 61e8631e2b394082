using System;
using FootbalTycoon.Domain;

namespace FootbalTycoon.Legacy
{
	/// <summary>
	/// The player's profile in an older save; it held every part of the game.
	/// </summary>
	public sealed class User<TChampionship>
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
		public Fans Fans;
		public Team Team;
		public UserSponsors Sponsors;
		public UserTrophies Trophies;
		public UserNews UserNews;
		public TChampionship Championship;
	}
}
