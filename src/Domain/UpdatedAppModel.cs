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
		/// Saves the whole model, and each part that differs from what the model file held before or
		/// whose file is missing, to its own Documents file. So the part files never go stale, while a
		/// commit made at start, before the part files are read back, leaves them for that read.
		/// </summary>
		public override void Commit()
		{
			UpdatedAppModel saved = null;
			try
			{
				if (IsExists(StorageType.Documents, GetName()))
				{
					saved = Load(StorageType.Documents, GetName());
				}
			}
			catch (Exception)
			{
				// An unreadable model file holds no parts to compare with.
			}

			Save();
			IsChanged = false;
			CommitPart(User, saved?.User);
			CommitPart(Team, saved?.Team);
			CommitPart(Fans, saved?.Fans);
			CommitPart(StadiumFacilities, saved?.StadiumFacilities);
			CommitPart(Settings, saved?.Settings);
			CommitPart(Sponsors, saved?.Sponsors);
			CommitPart(Trophies, saved?.Trophies);
			CommitPart(UserNews, saved?.UserNews);
			CommitPart(Championships, saved?.Championships);
			CommitPart(Flurry, saved?.Flurry);
			CommitPart(AppReviewData, saved?.AppReviewData);
			CommitPart(InAppData, saved?.InAppData);
			CommitPart(Offers, saved?.Offers);
			CommitPart(Loans, saved?.Loans);
			CommitPart(Investments, saved?.Investments);
			CommitPart(TransferMarket, saved?.TransferMarket);
		}

		/// <summary>
		/// A part the model does not hold (a converted save may lack one) has nothing to save.
		/// </summary>
		private static void CommitPart<T>(T part, T saved) where T : UnityConfig<T, JSonSerializationPolicy>, new()
		{
			if (part == null)
			{
				return;
			}

			var policy = new JSonSerializationPolicy();
			if (!UnityConfig<T, JSonSerializationPolicy>.IsExists(StorageType.Documents, UnityConfig<T, JSonSerializationPolicy>.GetName()) || saved != null && policy.Serialize(part) != policy.Serialize(saved))
			{
				part.SetChanged();
			}

			part.Commit();
		}
	}
}
