namespace FootbalTycoon.Configs
{
	/// <summary>
	/// The configs in play. Each starts with its built-in values, which are read before the loads
	/// at start finish, and is replaced when its file is loaded.
	/// </summary>
	public static class AppConfig
	{
		/// <summary>
		/// The save format this build writes; an older saved DataVersion is migrated at start.
		/// </summary>
		public const int ClienDataVersion = 1;

		public static AdConfig Ads = new AdConfig();
		public static NotificationsConfig Notifications = new NotificationsConfig();
		public static TextsConfig Texts = new TextsConfig();
		public static InAppConfig InApp = new InAppConfig();
		public static SponsorsConfig Sponsors = new SponsorsConfig();
		public static NewsConfig News = new NewsConfig();
		public static PlayersConfig Players = new PlayersConfig();
		public static TeamConfig Team = new TeamConfig();
		public static ColorsConfig Colors = new ColorsConfig();
		public static MatchConfig Match = new MatchConfig();
		public static GeneralConfig General = new GeneralConfig();
		public static FansConfig Fans = new FansConfig();
		public static LeaguesConfig Leagues = new LeaguesConfig();
		public static CupConfig Cup = new CupConfig();
		public static StadiumFacilitiesConfig StadiumFacilities = new StadiumFacilitiesConfig();
		public static PracticeConfig Practice = new PracticeConfig();
		public static FundRaiserConfig FundRaiser = new FundRaiserConfig();
		public static FlurryConfig Flurry = new FlurryConfig();
		public static ReviewConfig Review = new ReviewConfig();
		public static LuxuryConfig Luxury = new LuxuryConfig();
		public static OffersConfig Offers = new OffersConfig();
		public static LoansConfig Loans = new LoansConfig();
		public static InvestmentsConfig Investments = new InvestmentsConfig();
		public static UnexpectedExpensesConfig UnexpectedExpenses = new UnexpectedExpensesConfig();
		public static TransferMarketConfig TransferMarket = new TransferMarketConfig();
	}
}
