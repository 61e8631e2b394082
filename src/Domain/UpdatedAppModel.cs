using System;
using FootbalTycoon.Components.Flurry;
using MeliorGames;
using MeliorGames.Data;
using MeliorGames.Data.Serialization;

namespace FootbalTycoon.Domain
{
	/// <summary>
	/// The saved game: the whole model in one file, and each part in a file of its own that the start
	/// reads back over it.
	/// </summary>
	public sealed class UpdatedAppModel : UnityConfig<UpdatedAppModel, JSonSerializationPolicy>
	{
		/// <summary>
		/// The model in play, the one AppController holds.
		/// </summary>
		public static UpdatedAppModel Instance
		{
			get { return MonoSingleton<AppController>.Instance.Model; }
		}

		public int DataVersion;
		public TimeSpan PracticeInterstitialGracePeriod;

		public UserProfile User = new UserProfile();
		public Team Team = new Team();
		public Fans Fans = new Fans();
		public StadiumFacilities StadiumFacilities = new StadiumFacilities();
		public GameSettings Settings = new GameSettings();
		public UserSponsors Sponsors = new UserSponsors();
		public UserTrophies Trophies = new UserTrophies();
		public UserNews UserNews = new UserNews();
		public UserChampionships Championships = new UserChampionships();
		public FlurryData Flurry = new FlurryData();
		public AppReviewData AppReviewData = new AppReviewData();
		public InAppData InAppData = new InAppData();
		public UserOffers Offers = new UserOffers();
		public UserLoans Loans = new UserLoans();
		public UserInvestments Investments = new UserInvestments();
		public UserTransferMarket TransferMarket = new UserTransferMarket();
		public DebugData DebugData = new DebugData();

		public UpdatedAppModel()
		{
			Sponsors.Fans = Fans;
			Fans.StadiumFacilities = StadiumFacilities;
		}

		/// <summary>
		/// Saves the whole model and every part to its own Documents file, so the part files read
		/// back at start never go stale.
		/// </summary>
		public override void Commit()
		{
			Save();
			User.Save();
			Team.Save();
			Fans.Save();
			StadiumFacilities.Save();
			Settings.Save();
			Sponsors.Save();
			Trophies.Save();
			UserNews.Save();
			Championships.Save();
			Flurry.Save();
			AppReviewData.Save();
			InAppData.Save();
			Offers.Save();
			Loans.Save();
			Investments.Save();
			TransferMarket.Save();
			IsChanged = false;
		}
	}
}
