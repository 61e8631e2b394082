/*
 * Game enumerations with no explicit values, so members count from 0 in the order written, and 0
 * is what an unset field holds. Inserting or reordering members shifts every later value and
 * changes any cast, comparison or stored number that relies on it.
 */
namespace FootbalTycoon.Enums
{
	/// <summary>
	/// D2 is 0 and Premier is 9, so an unset division reads as D2.
	/// </summary>
	public enum DivisionType
	{
		D2,
		D,
		C2,
		C,
		B2,
		B,
		A2,
		A,
		National,
		Premier
	}

	/// <summary>
	/// GoalKeeper is 0, Striker is 7 and Substitute is 8.
	/// </summary>
	public enum PlayerRole
	{
		GoalKeeper,
		DefenderRight,
		DefenderLeft,
		DefenderCenter,
		MiddlefieldRight,
		MiddlefieldLeft,
		MiddlefieldCenter,
		Striker,
		Substitute
	}

	/// <summary>
	/// FreePlay is 0, Defence1 to Defence8 are 1 to 8, and Offence1 to Offence8 are 9 to 16, so
	/// Offence n has the value n + 8.
	/// </summary>
	public enum FormationType
	{
		FreePlay,
		Defence1,
		Defence2,
		Defence3,
		Defence4,
		Defence5,
		Defence6,
		Defence7,
		Defence8,
		Offence1,
		Offence2,
		Offence3,
		Offence4,
		Offence5,
		Offence6,
		Offence7,
		Offence8
	}

	/// <summary>
	/// Sixteen members, from DressingRoom at 0 to Stadium at 15.
	/// </summary>
	public enum FacilityType
	{
		DressingRoom,
		Gym,
		Pool,
		PhysioCenter,
		Spa,
		Shrink,
		YouthAcademy,
		Pizza,
		IceCreamStand,
		BeerStand,
		Cafe,
		BurgerVan,
		HotDogStand,
		GiftShop,
		Museum,
		Stadium
	}

	/// <summary>
	/// Monthly is 0, so an unset payment type reads as Monthly.
	/// </summary>
	public enum PaymentType
	{
		Monthly,
		Seasonal
	}

	public enum SponsorType
	{
		Bus,
		Stadium,
		Jersey
	}

	/// <summary>
	/// Twenty members, valued 0 to 19.
	/// </summary>
	public enum SponsorCompany
	{
		Seven3,
		Android,
		Apple,
		Bmw,
		BritishAirlines,
		Chevrolet,
		Heineken,
		Hp,
		KingPower,
		LG,
		Luftgansa,
		MasterCard,
		Motorolla,
		NewCastle,
		Opel,
		Pepsi,
		Rider,
		Standard,
		Subaru,
		Toyota
	}

	/// <summary>
	/// Eighty-one members, valued 0 to 80.
	/// </summary>
	public enum LuxuryItemType
	{
		LimitedEditionChampagneBottle,
		RareWineBottle,
		OldWhiskeyBottle,
		AntiquePen,
		FineCognac,
		WineCollection,
		WineCellar,
		FineCubanCigars,
		HumidorRoom,
		DesignerWardrobe,
		HandCraftedFurniture,
		Jacuzzi,
		HomeTheater,
		HomeSPA,
		SwimmingPool,
		FamousPainting,
		FamousSculpture,
		GoldJewelry,
		DimondJewelry,
		GoldWatch,
		DiamondWatch,
		PlatinumWatch,
		RacingHorse,
		ClassicBike,
		Jetski,
		AmericanSportsCar,
		SmallPowerboat,
		GermanSportsCar,
		ItalianSportsCar,
		LuxuryYacht10m,
		LuxuryYacht25m,
		LuxuryMegayacht50m,
		GoldPlatedItalianSportsCar,
		CruiseShip,
		VIPMembersClubManhatten,
		VIPMembersClubLondon,
		GolfClubEntrance,
		Helicopter,
		PrivateJet,
		F1RacingCar,
		ThailandBungalow,
		MaldivesBeachHouse,
		BoraBoraHolidayLodge,
		BahamasResort,
		DubaiMansion,
		RomeMansion,
		ParisMansion,
		TelAvivMansion,
		HongKongMansion,
		SingaporeMansion,
		MunichMansion,
		LosAngelesMansion,
		GenevaMansion,
		MonacoMansion,
		TokyoMansion,
		NewYorkMansion,
		LondonMansion,
		ArtGallery,
		Nightclub,
		ChefRestaurant,
		HorseStable,
		Vineyard,
		GolfCourse,
		PrivateIsland10Acre,
		PrivateIsland15Acre,
		PrivateIsland30Acre,
		CaribbeanPrivateIsland50Acre,
		HotelChain,
		F1Team,
		Newspaper,
		TVStation,
		OilCompany,
		Casino,
		InsuranceCompany,
		PrivateBank,
		TrustFund,
		NuclearBunker,
		OffshoreBank,
		DiamondMine,
		SpaceShuttle,
		CharityFund
	}

	/// <summary>
	/// Nine members, from Argentina at 0 to UnitedKingdom at 8.
	/// </summary>
	public enum CountryType
	{
		Argentina,
		Brazil,
		France,
		Germany,
		Italy,
		Netherlands,
		Portugal,
		Spain,
		UnitedKingdom
	}

	public enum PersonalityType
	{
		Aggressive,
		Arrogant,
		Balanced,
		Cooperative,
		FastLearner,
		Hardworking,
		Leader,
		Responsible,
		Unpredictable
	}

	/// <summary>
	/// Slide1 is 0, so Slide n has the value n − 1.
	/// </summary>
	public enum NonFunctioningSlide
	{
		Slide1,
		Slide2,
		Slide3,
		Slide4,
		Slide5,
		Slide6,
		Slide7,
		Slide8,
		Slide9,
		Slide10
	}

	public enum FiveSlideActivation
	{
		Activation1,
		Activation2,
		Activation3
	}

	public enum UnexpectedExpense
	{
		StadiumRoof,
		Taxes,
		StadiumFacilities,
		TrainingFacilities,
		NightOut
	}

	public enum InvestmentCompany
	{
		TBills,
		Gold,
		Silver,
		Bitcoin,
		BlueChipStocks,
		PennyStocks
	}

	/// <summary>
	/// None is 0, so an unset ability reads as None.
	/// </summary>
	public enum PlayerAbility
	{
		None,
		PenaltyTaker,
		FreeKickTaker,
		CornerKickTaker,
		ThrowInTaker
	}

	/// <summary>
	/// Win is 0, so a field of this type left unset reads as Win, not as the absence of a result.
	/// </summary>
	public enum MatchResultType
	{
		Win,
		Draw,
		Loss
	}

	/// <summary>
	/// Twenty-two members, valued 0 to 21.
	/// </summary>
	public enum GameBoostType
	{
		FiveStarHotelRoyalSuits,
		CelebritiesParty,
		VIPPrivateJet,
		FirstClassFlight,
		VegasTrip,
		VIPBus,
		LuxuriousVan,
		ClothingBonus,
		WelcomeParty,
		ChefsRestaurant,
		SpaTreatment,
		BonusPlan,
		LuxuryYachtGiveaway,
		ExoticVacation,
		LuxuryCarGiveaway,
		LimoServices,
		PersonalMasseuse,
		CasinoVisit,
		LuxuryClothingGiveaway,
		SpaHotel,
		LifeCoach,
		StripClubVisitHome
	}

	/// <summary>
	/// BetterPlayerRecruited is 0, so a new NewsEvent's Type reads as it; RandomNews is 17.
	/// </summary>
	public enum NewsEventType
	{
		BetterPlayerRecruited,
		WorsePlayerRecruited,
		GameWon,
		GameLost,
		LeaguePromotion,
		LeagueDemotion,
		LeagueUnchanged,
		NewCoach,
		FanReactionToCoachDrops,
		FanReactionDropped,
		FanReactionImproved,
		NoStadidumFacilityUpgrades,
		GameLostZeroGoals,
		GameWonZeroGoalsTaken,
		FundingNotUsed,
		BidLose,
		BidWin,
		RandomNews
	}

	public enum NewsReactionActor
	{
		Fans,
		Accountant,
		Coach
	}
}
