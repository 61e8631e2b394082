/*
 * Holds the game's default display texts as public fields of one sealed config type. Callers take
 * one of three routes: they read a fixed caption, fill a composite format string with arguments,
 * or look a key up in one of the enum- or int-keyed dictionaries and then format the text they
 * get. The per-screen fields group further strings into nested objects. The static language map
 * and the file-name format sit beside the instance data and are shared by every instance. All
 * tables are built by collection initializers when an instance is created, so a repeated key fails
 * construction rather than a later lookup.
 */
using FootbalTycoon.Configs.Runtime;
using FootbalTycoon.Enums;
using FootbalTycoon.Simulation;
using MeliorGames.Data;
using MeliorGames.Data.Serialization;
using MeliorGames.Localisation;
using System.Collections.Generic;
using UnityEngine;

namespace FootbalTycoon.Configs
{
    /// <summary>
    /// Passes itself as the first type argument of UnityConfig together with
    /// JSonSerializationPolicy. Every field below is given a non-null default by its initializer,
    /// so a freshly constructed instance can be used before any other data is applied to it.
    /// </summary>
    public sealed class TextsConfig : UnityConfig<TextsConfig, JSonSerializationPolicy>
    {
        /// <summary>
        /// Composite format with one hole that is prefixed to the fixed suffix. For example,
        /// formatting it with "English" yields "EnglishTextsConfig". The text has no braces of its
        /// own, so any argument is inserted verbatim.
        /// </summary>
        public const string FILE_NAME_FORMAT = "{0}TextsConfig";

        /// <summary>
        /// Static, so one dictionary is shared by all instances and by the whole type rather than
        /// stored per config. It has fifteen entries, one per listed language, each mapped to a
        /// download address. An indexer lookup with a LocalisationLanguageType that has no entry
        /// throws KeyNotFoundException, and adding a language twice here makes the type initializer
        /// throw. Use TryGetValue where a language may be absent.
        /// </summary>
        public static Dictionary<LocalisationLanguageType, string> UrlByLanguageType = new Dictionary<LocalisationLanguageType, string>
        {
        {LocalisationLanguageType.Arabic,        "https://texts.example/s/ArabicTextsConfig.json?dl=1"},
        {LocalisationLanguageType.Danish,        "https://texts.example/s/DanishTextsConfig.json?dl=1"},
        {LocalisationLanguageType.Dutch,         "https://texts.example/s/DutchTextsConfig.json?dl=1"},
        {LocalisationLanguageType.English_USA,   "https://texts.example/s/English_USATextsConfig.json?dl=1"},
        {LocalisationLanguageType.English,       "https://texts.example/s/EnglishTextsConfig.json?dl=1"},
        {LocalisationLanguageType.French,        "https://texts.example/s/FrenchTextsConfig.json?dl=1"},
        {LocalisationLanguageType.German,        "https://texts.example/s/GermanTextsConfig.json?dl=1"},
        {LocalisationLanguageType.Hebrew,        "https://texts.example/s/HebrewTextsConfig.json?dl=1"},
        {LocalisationLanguageType.Norwegian,     "https://texts.example/s/NorwegianTextsConfig.json?dl=1"},
        {LocalisationLanguageType.Portuguese,    "https://texts.example/s/PortugueseTextsConfig.json?dl=1"},
        {LocalisationLanguageType.Russian,       "https://texts.example/s/RussianTextsConfig.json?dl=1"},
        {LocalisationLanguageType.Spanish,       "https://texts.example/s/SpanishTextsConfig.json?dl=1"},
        {LocalisationLanguageType.Swedish,       "https://texts.example/s/SwedishTextsConfig.json?dl=1"},
        {LocalisationLanguageType.Thai,          "https://texts.example/s/ThaiTextsConfig.json?dl=1"},
        {LocalisationLanguageType.Turkish,       "https://texts.example/s/TurkishTextsConfig.json?dl=1"}
    };

        /// <summary>
        /// Plain captions with no format holes, used as-is wherever they are read.
        /// </summary>
        public string LocalNotificationCaption = "Football Boss";
        public string DefaultVerificationWindowConfirmButtonText = "OK";
        public string DefaultVerificationWindowCancelButtonText = "CANCEL";

        /// <summary>
        /// The two holes are filled by position. Formatting with "Gym" and 3 gives "Gym Lvl 3". Any
        /// literal brace added to these texts must be doubled, or formatting throws
        /// FormatException.
        /// </summary>
        public string FacilityLevelFormat = "{0} Lvl {1}";
        /// <summary>
        /// Builds a name from two parts joined by underscores, after an "icn_" prefix. Formatting
        /// with "Gym" and 2 gives "icn_Gym_2".
        /// </summary>
        public string FacilityLevelFormat2 = "icn_{0}_{1}";
        /// <summary>
        /// The dollar sign is a literal character in composite formatting, so 1500 becomes "$1500".
        /// Digit grouping only appears if the caller formats the number before passing it.
        /// </summary>
        public string FundsFormat = "${0}";
        /// <summary>
        /// Appends a literal percent sign after the argument, so 75 becomes "75%". Scaling is left
        /// to the caller: 0.75 would become "0.75%".
        /// </summary>
        public string PercentageFormat = "{0}%";
        /// <summary>
        /// Takes days then hours as positional arguments, so 2 and 5 give "2 days 5 hours". The
        /// caller chooses between this and the next format, which has a single hole: 5 gives "5
        /// hours".
        /// </summary>
        public string NextDateFormatWithDays = "{0} days {1} hours";
        public string NextDateFormatWithoutDays = "{0} hours";

        /// <summary>
        /// Each per-screen group is created here, so these fields are never null unless something
        /// assigns null later. The groups' own strings live in their nested types, not in this
        /// class.
        /// </summary>
        public NewsScreenStrings NewsScreen = new NewsScreenStrings();
        public LeagueChangePopUpsStrings LeagueChangePopUps = new LeagueChangePopUpsStrings();
        public CupResultStrings CupResult = new CupResultStrings();
        public CupScreenStrings CupScreen = new CupScreenStrings();
        public JerseySelectionStrings JerseySelection = new JerseySelectionStrings();
        public SponsorPopUpsStrings SponsorPopUps = new SponsorPopUpsStrings();
        public MainScreenButtonStrings MainScreenButton = new MainScreenButtonStrings();
        public SponsorsWindowStrings SponsorsWindow = new SponsorsWindowStrings();
        public PlayerInfoWindowStrings PlayerInfoWindow = new PlayerInfoWindowStrings();
        public CoachReplacePopUpStrings CoachReplacePopUp = new CoachReplacePopUpStrings();
        public GameResultScreenStrings GameResultScreen = new GameResultScreenStrings();
        public TrophyScreenStrings TrophyScreen = new TrophyScreenStrings();
        public TopPanelStrings TopPanel  = new TopPanelStrings();
        public ShopStrings Shop = new ShopStrings();
        public TeamCreationStrings TeamCreation = new TeamCreationStrings();
        public MainScreenStrings MainScreen  = new MainScreenStrings();
        public FansScreenStrings FansScreen = new FansScreenStrings();
        public PracticeScreenStrings PracticeScreen = new PracticeScreenStrings();
        public FundraiserScreenStrings FundraiserScreen = new FundraiserScreenStrings();
        public PurchaseFacilityScreenStrings PurchaseFacilityScreen = new PurchaseFacilityScreenStrings();
        public StadiumFacilitiesScreenStrings StadiumFacilitiesScreen = new StadiumFacilitiesScreenStrings();
        public TrainingFacilitiesScreenStrings TrainingFacilitiesScreen = new TrainingFacilitiesScreenStrings();
        public LeagueScreenStrings LeagueScreen = new LeagueScreenStrings();
        public SettingsScreenStrings SettingsScreen = new SettingsScreenStrings();
        public GamePreparationScreenStrings GamePreparationScreen = new GamePreparationScreenStrings();
        public PlayerRetiredPopUpStrings PlayerRetiredPopUp = new PlayerRetiredPopUpStrings();
        public TeamScreenStrings TeamScreen = new TeamScreenStrings();
        public ChampionshipRoundResultsStrings ChampionshipRoundResults = new ChampionshipRoundResultsStrings();
        public GameDisqualificationPopUpWindowStrings GameDisqualificationPopUpWindow = new GameDisqualificationPopUpWindowStrings();
        public InsufficientPlayerWarningPopUpWindowStrings InsufficientPlayerWarningPopUpWindow = new InsufficientPlayerWarningPopUpWindowStrings();
        public TransferRequestWindowStrings TransferRequestWindow = new TransferRequestWindowStrings();
        public AppReviewPopUpWindowStrings AppReviewPopUpWindow = new AppReviewPopUpWindowStrings();
        public EmptyTeamPopUpWindowStrings EmptyTeamPopUpWindow = new EmptyTeamPopUpWindowStrings();
        public TutorialStrings Tutorial = new TutorialStrings();
        public SponsorVideoWindowStrings SponsorVideoWindow = new SponsorVideoWindowStrings();
        public LuxuryWindowStrings LuxuryWindow = new LuxuryWindowStrings();
        public MiniGameWindowsStrings MiniGameWindows = new MiniGameWindowsStrings();
        public PlayerSellPopUpStrings PlayerSellPopUp = new PlayerSellPopUpStrings();
        public YouthPlayerPopUpStrings YouthPlayerPopUp = new YouthPlayerPopUpStrings();
        /// <summary>
        /// The field name and its type name differ; code refers to the field as OffersWindow.
        /// </summary>
        public OfferWindowStrings OffersWindow = new OfferWindowStrings();
        public FansImpressionsWindowStrings FansImpressionsWindow = new FansImpressionsWindowStrings();
        public BankruptcyWindowStrings BankruptcyWindow = new BankruptcyWindowStrings();
        public MatchWindowStrings MatchWindow = new MatchWindowStrings();
        /// <summary>
        /// Holds per-slide strings in a nested object. The slide texts themselves are the
        /// NonFunctioningSlidesText table below.
        /// </summary>
        public NonFunctioningSlideStrings NonFunctioningSlideWindows = new NonFunctioningSlideStrings();

        /// <summary>
        /// A list, so insertion order is kept and entries are reached by index 0 to Count-1, ten
        /// entries as written. None of the lines has a format hole, so each can be shown without
        /// arguments.
        /// </summary>
        public List<string> LocalNotificationsPool = new List<string> 
        {
            "Your team needs your guidance.",
            "New sponsor offers are available.",
            "A match is coming up, time to train.",
            "Your team needs practice before the next match.",
            "Fans want you to upgrade the stadium facilities.",
            "New players are available. Check them out.",
            "New players on transfer market for you to sign.",
            "Your team needs you for its next match.",
            "A match is coming up, time to lead your team.",
            "Coach asks you to sign new players on the market.",
        };

        #region Enums

        /// <summary>
        /// Maps each of the ten division values to its short label. Lookups for a DivisionType
        /// missing from this table throw KeyNotFoundException with the indexer.
        /// </summary>
        public Dictionary<DivisionType, string> DivisionNameByType = new Dictionary<DivisionType, string>
        {
            { DivisionType.A2 , "A2"}, { DivisionType.A , "A"},
            { DivisionType.B2 , "B2"}, { DivisionType.B , "B"},
            { DivisionType.C2 , "C2"}, { DivisionType.C , "C"},
            { DivisionType.D2 , "D2"}, { DivisionType.D , "D"},
            { DivisionType.National, "National" }, { DivisionType.Premier, "Premier" }
        };
        /// <summary>
        /// Display names for luxury items. The text need not mirror the enum member: LuxuryYacht10m
        /// shows as "10m Luxury Yacht". The trailing comma after the last entry is legal in a
        /// collection initializer.
        /// </summary>
        public Dictionary<LuxuryItemType, string> LuxuryItemNames = new Dictionary<LuxuryItemType, string>
        {
            { LuxuryItemType.LimitedEditionChampagneBottle, "Limited Edition Champagne Bottle" },
            { LuxuryItemType.RareWineBottle, "Rare Wine Bottle" },
            { LuxuryItemType.OldWhiskeyBottle, "Old Whiskey Bottle" },
            { LuxuryItemType.AntiquePen, "Antique Pen" },
            { LuxuryItemType.FineCognac, "Fine Cognac" },
            { LuxuryItemType.WineCollection, "Wine Collection" },
            { LuxuryItemType.WineCellar, "Wine Cellar" },
            { LuxuryItemType.FineCubanCigars, "Fine Cuban Cigars" },
            { LuxuryItemType.HumidorRoom, "Humidor Room" },
            { LuxuryItemType.DesignerWardrobe, "Designer Wardrobe" },
            { LuxuryItemType.HandCraftedFurniture, "Hand Crafted Furniture" },
            { LuxuryItemType.Jacuzzi, "Jacuzzi" },
            { LuxuryItemType.HomeTheater, "Home Theater" },
            { LuxuryItemType.HomeSPA, "Home SPA" },
            { LuxuryItemType.SwimmingPool, "Swimming Pool" },
            { LuxuryItemType.FamousPainting, "Famous Painting" },
            { LuxuryItemType.FamousSculpture, "Famous Sculpture" },
            { LuxuryItemType.GoldJewelry, "Gold Jewelry" },
            { LuxuryItemType.DimondJewelry, "Dimond Jewelry" },
            { LuxuryItemType.GoldWatch, "Gold Watch" },
            { LuxuryItemType.DiamondWatch, "Diamond Watch" },
            { LuxuryItemType.PlatinumWatch, "Platinum Watch" },
            { LuxuryItemType.RacingHorse, "Racing Horse" },
            { LuxuryItemType.ClassicBike, "Classic Bike" },
            { LuxuryItemType.Jetski, "Jetski" },
            { LuxuryItemType.AmericanSportsCar, "American Sports Car" },
            { LuxuryItemType.SmallPowerboat, "Small Powerboat" },
            { LuxuryItemType.GermanSportsCar, "German Sports Car" },
            { LuxuryItemType.ItalianSportsCar, "Italian Sports Car" },
            { LuxuryItemType.LuxuryYacht10m, "10m Luxury Yacht" },
            { LuxuryItemType.LuxuryYacht25m, "25m Luxury Yacht" },
            { LuxuryItemType.LuxuryMegayacht50m, "50m Luxury Megayacht" },
            { LuxuryItemType.GoldPlatedItalianSportsCar, "Gold Plated Italian Sports Car" },
            { LuxuryItemType.CruiseShip, "Cruise Ship" },
            { LuxuryItemType.VIPMembersClubManhatten, "VIP Members Club Manhatten" },
            { LuxuryItemType.VIPMembersClubLondon, "VIP Members Club London" },
            { LuxuryItemType.GolfClubEntrance, "Golf Club Entrance" },
            { LuxuryItemType.Helicopter, "Helicopter" },
            { LuxuryItemType.PrivateJet, "Private Jet" },
            { LuxuryItemType.F1RacingCar, "F1 Racing Car" },
            { LuxuryItemType.ThailandBungalow, "Thailand Bungalow" },
            { LuxuryItemType.MaldivesBeachHouse, "Maldives Beach House"},
            { LuxuryItemType.BoraBoraHolidayLodge, "Bora Bora Holiday Lodge" },
            { LuxuryItemType.BahamasResort, "Bahamas Resort" },
            { LuxuryItemType.DubaiMansion, "Dubai Mansion" },
            { LuxuryItemType.RomeMansion, "Rome Mansion" },
            { LuxuryItemType.ParisMansion, "Paris Mansion" },
            { LuxuryItemType.TelAvivMansion, "Tel Aviv Mansion" },
            { LuxuryItemType.HongKongMansion, "Hong Kong Mansion" },
            { LuxuryItemType.SingaporeMansion, "Singapore Mansion" },
            { LuxuryItemType.MunichMansion, "Munich Mansion" },
            { LuxuryItemType.LosAngelesMansion, "Los Angeles Mansion" },
            { LuxuryItemType.GenevaMansion, "Geneva Mansion" },
            { LuxuryItemType.MonacoMansion, "Monaco Mansion" },
            { LuxuryItemType.TokyoMansion, "Tokyo Mansion" },
            { LuxuryItemType.NewYorkMansion, "New York Mansion" },
            { LuxuryItemType.LondonMansion, "London Mansion" },
            { LuxuryItemType.ArtGallery, "Art Gallery" },
            { LuxuryItemType.Nightclub, "Nightclub" },
            { LuxuryItemType.ChefRestaurant, "Chef Restaurant" },
            { LuxuryItemType.HorseStable, "Horse Stable" },
            { LuxuryItemType.Vineyard, "Vineyard" },
            { LuxuryItemType.GolfCourse, "Golf Course" },
            { LuxuryItemType.PrivateIsland10Acre, "10 Acre Private Island" },
            { LuxuryItemType.PrivateIsland15Acre, "15 Acre Private Island" },
            { LuxuryItemType.PrivateIsland30Acre, "30 Acre Private Island" },
            { LuxuryItemType.CaribbeanPrivateIsland50Acre, "50 Acre Caribbean Private Island" },
            { LuxuryItemType.HotelChain, "Hotel Chain" },
            { LuxuryItemType.F1Team, "F1 Team"},
            { LuxuryItemType.Newspaper, "Newspaper"},
            { LuxuryItemType.TVStation, "TV Station"},
            { LuxuryItemType.OilCompany, "Oil Company"},
            { LuxuryItemType.Casino, "Casino"},
            { LuxuryItemType.InsuranceCompany, "Insurance Company"},
            { LuxuryItemType.PrivateBank, "Private Bank"},
            { LuxuryItemType.TrustFund, "Trust Fund"},
            { LuxuryItemType.NuclearBunker, "Nuclear Bunker"},
            { LuxuryItemType.OffshoreBank, "Offshore Bank"},
            { LuxuryItemType.DiamondMine, "Diamond Mine"},
            { LuxuryItemType.SpaceShuttle, "Space Shuttle"},
            { LuxuryItemType.CharityFund, "Charity Fund"},

        };

        /// <summary>
        /// One display name per facility type, sixteen in all, including Stadium itself. These
        /// plain names can be fed into FacilityLevelFormat as its first argument.
        /// </summary>
        public Dictionary<FacilityType, string> FacilityNames = new Dictionary<FacilityType, string>
        {
            { FacilityType.DressingRoom, "Dressing Room" },
            { FacilityType.Gym, "Gym" },
            { FacilityType.Pool, "Pool" },
            { FacilityType.PhysioCenter, "Physio Center" },
            { FacilityType.Spa, "Spa" },
            { FacilityType.Shrink, "Shrink" },
            { FacilityType.YouthAcademy, "Youth Academy" },
            { FacilityType.Pizza, "Pizza" },
            { FacilityType.IceCreamStand, "Ice Cream Stand" },
            { FacilityType.BeerStand, "Beer Stand" },
            { FacilityType.Cafe, "Cafe" },
            { FacilityType.BurgerVan, "Burger Van" },
            { FacilityType.HotDogStand, "Hot Dog Stand" },
            { FacilityType.GiftShop, "Gift Shop" },
            { FacilityType.Museum, "Museum" },
            { FacilityType.Stadium, "Stadium" }
        };

        /// <summary>
        /// Two-letter role codes. It has the same nine PlayerRole keys as PlayerRolesNames, so a
        /// role added to one table should be added to the other, or lookups for it will fail in
        /// only one place.
        /// </summary>
        public Dictionary<PlayerRole, string> PlayerShortenedRoles = new Dictionary<PlayerRole, string>
        {
            { PlayerRole.GoalKeeper,       "GK" },
            { PlayerRole.DefenderRight,    "DR" },
            { PlayerRole.DefenderLeft,     "DL" },
            { PlayerRole.DefenderCenter,   "DC" },
            { PlayerRole.MiddlefieldRight, "MR" },
            { PlayerRole.MiddlefieldLeft,  "ML" },
            { PlayerRole.MiddlefieldCenter,"MC" },
            { PlayerRole.Striker,          "ST" },
            { PlayerRole.Substitute,       "SU"}
        };

        /// <summary>
        /// Several event types share a display text: DynamicGoal and ShootToScoreStaticGoal both
        /// show "Shoot To Score", and the StaticGoal variants reuse their base event's text. Only
        /// keys must be unique; values may repeat.
        /// </summary>
        public Dictionary<MatchEventType, string> MatchEventTexts = new Dictionary<MatchEventType, string> {          
                { MatchEventType.Goal, "GOAL!" },
                { MatchEventType.Substitute, "SUBSTITUTE" },
                { MatchEventType.GameStart, "KICK OFF" },
                { MatchEventType.GameFinish, "FULL TIME" },
                { MatchEventType.HalfTime, "HALF TIME" },
                { MatchEventType.Penalty, "Penalty" },
                { MatchEventType.FreeKick, "Free Kick" },
                { MatchEventType.CornerKick, "Corner Kick" },
                { MatchEventType.Feint, "Feint" },
                { MatchEventType.BallPass, "Ball Pass" },
                { MatchEventType.ShootToScore, "Shoot To Score" },
                { MatchEventType.TacticMove, "Tactic Move" },
                { MatchEventType.Tackle, "Tackle" },
                { MatchEventType.DynamicGoal, "Shoot To Score" },
                { MatchEventType.ShootToScoreStaticGoal, "Shoot To Score" },
                { MatchEventType.PenaltyStaticGoal, "Penalty" },
                { MatchEventType.FreeKickStaticGoal, "Free Kick" },
                { MatchEventType.CornerKickStaticGoal, "Corner Kick" },
                { MatchEventType.OneOnOne, "One On One" },
                { MatchEventType.ThrowIn, "Throw In" },
                { MatchEventType.RedCard, "Red Card" },
                { MatchEventType.YellowCard, "Yellow Card" },
                { MatchEventType.Injury, "Injury" },

            };

        /// <summary>
        /// Full role names keyed like PlayerShortenedRoles. Substitute is listed as a role, so a
        /// lookup for a benched player resolves here too.
        /// </summary>
        public Dictionary<PlayerRole, string> PlayerRolesNames = new Dictionary<PlayerRole, string>
        {
            { PlayerRole.GoalKeeper, "Goalkeeper" },
            { PlayerRole.DefenderRight, "Right Defender" },
            { PlayerRole.DefenderLeft, "Left Defender" },
            { PlayerRole.DefenderCenter, "Center Defender" },
            { PlayerRole.MiddlefieldRight, "Right Middlefield" },
            { PlayerRole.MiddlefieldLeft, "Left Middlefield" },
            { PlayerRole.MiddlefieldCenter, "Center Middlefield" },
            { PlayerRole.Striker, "Striker" },
            { PlayerRole.Substitute, "Substitute" },
        };

        /// <summary>
        /// Three sponsor slots, each with a one-word label.
        /// </summary>
        public Dictionary<SponsorType, string> SponsorTypeNames = new Dictionary<SponsorType, string>
        {
            { SponsorType.Bus, "Bus" },
            { SponsorType.Stadium, "Stadium" },
            { SponsorType.Jersey, "Jersey" },
        };

        /// <summary>
        /// Maps each payment type to a unit noun rather than an adjective: Monthly becomes "Month"
        /// and Seasonal becomes "Season".
        /// </summary>
        public Dictionary<PaymentType, string> PaymentTypeNames = new Dictionary<PaymentType, string>
        {
            { PaymentType.Monthly, "Month" },
            { PaymentType.Seasonal, "Season" }
        };

        /// <summary>
        /// Nine countries. A CountryType value not listed throws KeyNotFoundException with an
        /// indexer lookup.
        /// </summary>
        public Dictionary<CountryType, string> CountryNames = new Dictionary<CountryType, string>
        {
            { CountryType.Argentina, "Argentina" },
            { CountryType.Brazil, "Brazil" },
            { CountryType.France, "France" },
            { CountryType.Germany, "Germany" },
            { CountryType.Italy, "Italy" },
            { CountryType.Netherlands, "Netherlands" },
            { CountryType.Portugal, "Portugal" },
            { CountryType.Spain, "Spain" },
            { CountryType.UnitedKingdom, "United Kingdom" },
        };

        /// <summary>
        /// Personality labels. FastLearner gains a hyphen in its display form, "Fast-learner".
        /// </summary>
        public Dictionary<PersonalityType, string> PersonalityNames = new Dictionary<PersonalityType, string>
        {
            { PersonalityType.Aggressive, "Aggressive" },
            { PersonalityType.Arrogant, "Arrogant" },
            { PersonalityType.Balanced, "Balanced" },
            { PersonalityType.Cooperative, "Cooperative" },
            { PersonalityType.FastLearner, "Fast-learner" },
            { PersonalityType.Hardworking, "Hardworking" },
            { PersonalityType.Leader, "Leader" },
            { PersonalityType.Responsible, "Responsible" },
            { PersonalityType.Unpredictable, "Unpredictable" },
        };

        /// <summary>
        /// Display names for sponsor companies. Casing and spacing come from these strings, not
        /// from the enum member names, so the text can differ from the member's spelling.
        /// </summary>
        public Dictionary<SponsorCompany, string> SponsorCompanyNames = new Dictionary<SponsorCompany, string>
        {
            { SponsorCompany.Seven3, "777" },
            { SponsorCompany.Android, "Android" },
            { SponsorCompany.Apple, "Apple" },
            { SponsorCompany.Bmw, "BMW" },
            { SponsorCompany.BritishAirlines, "British Airlines" },
            { SponsorCompany.Chevrolet, "Chevrolet" },
            { SponsorCompany.Heineken, "Heineken" },
            { SponsorCompany.Hp, "HP" },
            { SponsorCompany.KingPower, "King Power" },
            { SponsorCompany.LG, "LG" },
            { SponsorCompany.Luftgansa, "Luftgansa" },
            { SponsorCompany.MasterCard, "Master Card" },
            { SponsorCompany.Motorolla, "Motorolla" },
            { SponsorCompany.NewCastle, "New Castle" },
            { SponsorCompany.Opel, "Opel" },
            { SponsorCompany.Pepsi, "Pepsi" },
            { SponsorCompany.Rider, "Rider" },
            { SponsorCompany.Standard, "Standard" },
            { SponsorCompany.Subaru, "Subaru" },
            { SponsorCompany.Toyota, "Toyota" },
        };

        /// <summary>
        /// Each slide maps to an array of alternative lines, so a caller picks one by index and
        /// must stay within that slide's Length. There are eight keys (Slide1-4, 6-8, 10); any
        /// other NonFunctioningSlide value throws on indexer lookup. A "\n" inside a line separates
        /// speakers. Lines with {0} expect one argument; in Slide4 both holes receive that same
        /// argument.
        /// </summary>
        public Dictionary<NonFunctioningSlide, string[]> NonFunctioningSlidesText = new Dictionary<NonFunctioningSlide, string[]> 
        {

            { NonFunctioningSlide.Slide1, new string[] 
                {"Boss: You played really well these past four games, let’s keep this winning streak rolling!",
                "Boss: What a performance on the pitch! Four wins in a row is just fantastic. Keep up the winning streak!"}
            },
            { NonFunctioningSlide.Slide2, new string[]
                {"Boss: We have lost twice in a row. Perhaps it’s time to get some new players on the transfer market, or train our existing players?\nOliver: I say let’s fire the coach!"}
            },
            { NonFunctioningSlide.Slide3, new string[]
                {"Hell yeah!!! It’s coming home!",
                 "Wooohoo! We won!",
                 "Amazing Win!",
                 "We are the champions, we are the champions!"}
            },
            { NonFunctioningSlide.Slide4, new string[]
                {"Boss: We welcome {0} to the team! I truly believe we can win more games with this significant improvement to our squad. Coach, what do you say?\nCoach: Yes, I am of course delighted to be working with {0} and super excited about our next match. I am confident we will win easily with his contribution."}
            },
            { NonFunctioningSlide.Slide6, new string[]
                {"I guess it’s time to get that new private jet... We’re winning and I like it!",
                "Excellent. We keep on winning… I think it’s time I buy a new suit!",
                "Let’s win this division and throw a huge party!",
                "I do love winning. Time to expand my property portfolio soon…",}
            },
            { NonFunctioningSlide.Slide7, new string[]
                {"Boss: I saw {0} has shown great potential in our previous match. I want you to train him personally and help him grow in our club.\nManager: OK Boss, I’ll have the fitness coach take care of that right away"}
            },
            { NonFunctioningSlide.Slide8, new string[]
                {"We have to make drastic changes! Otherwise it’s game over for our team very soon. I can take a bank loan, or fund our account with some Investments. Either way, we have to sign new talented players right now in order to turn this around!"}
            },
            { NonFunctioningSlide.Slide10, new string[]
                {"Boss: This is it - we did it!!!\n{0}: Yes we did! This is unbelievable! We came from nowhere and went all the way to the top of the premier league!\nBoss: Don’t ever doubt me again. I told you it was coming home!",}
            },
        };

        /// <summary>
        /// Each text has one hole for the cost. For example, formatting StadiumRoof with "$2000"
        /// gives "The stadium roof needs fixing, this will cost you: $2000". It uses the same five
        /// keys as UnexpectedExpenseCaption, which supplies the matching title.
        /// </summary>
        public Dictionary<UnexpectedExpense, string> UnexpectedExpenseText = new Dictionary<UnexpectedExpense, string>
        {
            {UnexpectedExpense.StadiumRoof, "The stadium roof needs fixing, this will cost you: {0}"},
            {UnexpectedExpense.Taxes, "The IRS claims for an additional {0}, this will be deducted from your balance"},
            {UnexpectedExpense.StadiumFacilities, "Stadium facilities need maintenance, this cost you: {0}"},
            {UnexpectedExpense.TrainingFacilities, "Training facilities need maintenance, this cost you: {0}"},
            {UnexpectedExpense.NightOut, "Coach decided to pamper players with a night out, this will cost you: {0}"}
        };

        /// <summary>
        /// Titles paired by key with UnexpectedExpenseText. An expense value present in one table
        /// but not the other fails only on that side's lookup.
        /// </summary>
        public Dictionary<UnexpectedExpense, string> UnexpectedExpenseCaption = new Dictionary<UnexpectedExpense, string>
        {
            {UnexpectedExpense.StadiumRoof, "Stadium Roof Fixing"},
            {UnexpectedExpense.Taxes, "IRS Debt"},
            {UnexpectedExpense.StadiumFacilities, "Stadium Facilities Maintenance"},
            {UnexpectedExpense.TrainingFacilities, "Training Facilities Maintenance"},
            {UnexpectedExpense.NightOut, "Night Out"}
        };

        /// <summary>
        /// Investment option labels, written entirely in upper case.
        /// </summary>
        public Dictionary<InvestmentCompany, string> InvestmentCompanyNames = new Dictionary<InvestmentCompany, string>
        {
            { InvestmentCompany.TBills, "T-BILLS" },
            { InvestmentCompany.Gold, "GOLD" },
            { InvestmentCompany.Silver, "SILVER" },
            { InvestmentCompany.Bitcoin, "BITCOIN" },
            { InvestmentCompany.BlueChipStocks, "BLUE CHIP STOCKS" },
            { InvestmentCompany.PennyStocks, "PENNY STOCKS" },
        };

        /// <summary>
        /// Includes an entry for PlayerAbility.None, so a player with no special ability still
        /// resolves to the text "None" instead of a missing key.
        /// </summary>
        public Dictionary<PlayerAbility, string> PlayerAbilityNames = new Dictionary<PlayerAbility, string>
        {
            { PlayerAbility.None, "None" },
            { PlayerAbility.PenaltyTaker, "Penalty Taker" },
            { PlayerAbility.FreeKickTaker, "Free Kick Taker" },
            { PlayerAbility.CornerKickTaker, "Corner Kick Taker" },
            { PlayerAbility.ThrowInTaker, "Throw In Taker" }
        };

        /// <summary>
        /// FreePlay is the only entry without digits. The Defence and Offence members map to
        /// line-up strings whose numbers come from these texts alone, not from the enum names, so
        /// renumbering a formation means editing its text here.
        /// </summary>
        public Dictionary<FormationType, string> FormationNames = new Dictionary<FormationType, string>
        {
            { FormationType.FreePlay, "Free Play" },
            { FormationType.Defence1, "3-6-1" },
            { FormationType.Defence2, "4-2-3-1" },
            { FormationType.Defence3, "4-4-1-1" },
            { FormationType.Defence4, "4-5-1 OPEN" },
            { FormationType.Defence5, "4-5-1" },
            { FormationType.Defence6, "5-3-2 OPEN" },
            { FormationType.Defence7, "5-3-2" },
            { FormationType.Defence8, "5-4-1" },
            { FormationType.Offence1, "4-4-2" },
            { FormationType.Offence2, "4-4-2 DIAMOND" },
            { FormationType.Offence3, "4-3-3"},
            { FormationType.Offence4, "4-3-2-1" },
            { FormationType.Offence5, "3-5-2 OPEN" },
            { FormationType.Offence6, "3-5-2 CLASSIC" },
            { FormationType.Offence7, "3-4-3 OPEN" },
            { FormationType.Offence8, "3-4-3 CLASSIC"},
        };

        /// <summary>
        /// Keyed by an int rather than an enum: 0 is "Round of 16" and 3 is "Final". Any index
        /// outside 0-3 throws KeyNotFoundException with the indexer.
        /// </summary>
        public Dictionary<int, string> RoundNameByIndex = new Dictionary<int, string>
        {
            {0, "Round of 16" },
            {1, "Quarter Finals" },
            {2, "Semi Finals" },
            {3, "Final" },

        };

        /// <summary>
        /// Int keys 0 to 5 select a weather label, so 1 gives "Rain". A caller deriving the key
        /// from a random or stored value must keep it in that range.
        /// </summary>
        public Dictionary<int, string> Weather = new Dictionary<int, string>
        {
            { 0, "Dry" },
            { 1, "Rain" },
            { 2, "Wind" },
            { 3, "Hot" },
            { 4, "Cold" },
            { 5, "Fog" },
        };

        /// <summary>
        /// Int keys 0 to 2 select a play-style label. Values outside that range have no entry.
        /// </summary>
        public Dictionary<int, string> Speciality = new Dictionary<int, string>
        {
            { 0, "Counter-attack" },
            { 1, "Attack" },
            { 2, "Deffence" },
        };

        /// <summary>
        /// Single-letter results. They can be concatenated per match to build a sequence such as
        /// "WDL".
        /// </summary>
        public Dictionary<MatchResultType, string> MatchResultShortName = new Dictionary<MatchResultType, string>
        {
            { MatchResultType.Win, "W" },
            { MatchResultType.Draw, "D" },
            { MatchResultType.Loss, "L" }
        };

        /// <summary>
        /// Boost labels, twenty-two entries. PersonalMasseuse shows as just "Masseuse", so the
        /// displayed text is not derived from member names.
        /// </summary>
        public Dictionary<GameBoostType, string> GameBoostNames = new Dictionary<GameBoostType, string>
        {
            { GameBoostType.FiveStarHotelRoyalSuits, "Five Star Hotel Royal Suits" },
            { GameBoostType.CelebritiesParty, "Celebrities Party" },
            { GameBoostType.VIPPrivateJet, "VIP Private Jet" },
            { GameBoostType.FirstClassFlight, "First Class Flight" },
            { GameBoostType.VegasTrip, "Vegas Trip" },
            { GameBoostType.VIPBus, "VIP Bus" },
            { GameBoostType.LuxuriousVan, "Luxurious Van" },
            { GameBoostType.ClothingBonus, "Clothing Bonus" },
            { GameBoostType.WelcomeParty, "Welcome Party" },
            { GameBoostType.ChefsRestaurant, "Chefs Restaurant" },
            { GameBoostType.SpaTreatment, "Spa Treatment" },
            { GameBoostType.BonusPlan, "Bonus Plan" },
            { GameBoostType.LuxuryYachtGiveaway, "Luxury Yacht Giveaway" },
            { GameBoostType.ExoticVacation, "Exotic Vacation" },
            { GameBoostType.LuxuryCarGiveaway, "Luxury Car Giveaway" },
            { GameBoostType.LimoServices, "Limo Services" },
            { GameBoostType.PersonalMasseuse, "Masseuse" },
            { GameBoostType.CasinoVisit, "Casino Visit" },
            { GameBoostType.LuxuryClothingGiveaway, "Luxury Clothing Giveaway" },
            { GameBoostType.SpaHotel, "Spa Hotel" },
            { GameBoostType.LifeCoach, "Life Coach" },
            { GameBoostType.StripClubVisitHome, "Strip Club Visit Home" },
        };

        /// <summary>
        /// Each news event maps to an array of actor-and-text pairs, so one event can carry several
        /// reactions. FanReactionToCoachDrops and RandomNews hold two pairs, the rest one. The
        /// actor in each pair is stored apart from the sentence. BidLose and BidWin need two
        /// arguments filled in order, {0} then {1}; formatting them with fewer arguments throws
        /// FormatException.
        /// </summary>
        public Dictionary<NewsEventType, KeyValuePair<NewsReactionActor, string>[]> NewsTexts = new Dictionary<NewsEventType, KeyValuePair<NewsReactionActor, string>[]>
        {
            { NewsEventType.BetterPlayerRecruited, new KeyValuePair<NewsReactionActor, string>[] {
            new KeyValuePair<NewsReactionActor, string>(NewsReactionActor.Fans, "Fans are delighted as the new player joins the team.") } },
            {NewsEventType.WorsePlayerRecruited, new KeyValuePair<NewsReactionActor, string>[] {
            new KeyValuePair<NewsReactionActor, string>(NewsReactionActor.Fans, "Fans are furious as popular player leaves the team.") } },
            {NewsEventType.GameWon, new KeyValuePair<NewsReactionActor, string>[] {
            new KeyValuePair<NewsReactionActor, string>(NewsReactionActor.Fans, "Fans cheer at latest match victory.") } },
            {NewsEventType.GameLost, new KeyValuePair<NewsReactionActor, string>[] {
            new KeyValuePair<NewsReactionActor, string>(NewsReactionActor.Fans, "Fans devastated as team loses latest match.") } },
            {NewsEventType.LeaguePromotion, new KeyValuePair<NewsReactionActor, string>[] {
            new KeyValuePair<NewsReactionActor, string>(NewsReactionActor.Fans, "Fans and sponsors delighted at team promotion.") } },
            {NewsEventType.LeagueDemotion, new KeyValuePair<NewsReactionActor, string>[] {
            new KeyValuePair<NewsReactionActor, string>(NewsReactionActor.Fans, "Fans and sponsors angry with team relegation.") } },
            {NewsEventType.LeagueUnchanged, new KeyValuePair<NewsReactionActor, string>[] {
            new KeyValuePair<NewsReactionActor, string>(NewsReactionActor.Fans, "Fans and sponsors disappointed as team fails to get promoted.") } },
            { NewsEventType.NewCoach, new KeyValuePair<NewsReactionActor, string>[] {
            new KeyValuePair<NewsReactionActor, string>(NewsReactionActor.Fans, "Fans excited as new coach takes the lead.")} },
            { NewsEventType.FanReactionToCoachDrops, new KeyValuePair<NewsReactionActor, string>[] {
            new KeyValuePair<NewsReactionActor, string>(NewsReactionActor.Fans, "Fans are devastated with consecutive losses."),
            new KeyValuePair<NewsReactionActor, string>(NewsReactionActor.Fans, "Fans are angry at the coach as the team ranking plummets.") } },
            { NewsEventType.FanReactionDropped, new KeyValuePair<NewsReactionActor, string>[] {
            new KeyValuePair<NewsReactionActor, string>(NewsReactionActor.Fans, "Fans angry at stadium facilities price rise.") } },
            { NewsEventType.FanReactionImproved, new KeyValuePair<NewsReactionActor, string>[] {
            new KeyValuePair<NewsReactionActor, string>(NewsReactionActor.Fans, "Fans happy at stadium facilities price drop.") } },
            { NewsEventType.NoStadidumFacilityUpgrades, new KeyValuePair<NewsReactionActor, string>[] {
            new KeyValuePair<NewsReactionActor, string>(NewsReactionActor.Fans, "Fans are unhappy with the current stadium facilities state.") } },
            { NewsEventType.GameLostZeroGoals, new KeyValuePair<NewsReactionActor, string>[] {
            new KeyValuePair<NewsReactionActor, string>(NewsReactionActor.Fans, "Fans are furious about the crushing defeat.") } },
            { NewsEventType.GameWonZeroGoalsTaken, new KeyValuePair<NewsReactionActor, string>[] {
            new KeyValuePair<NewsReactionActor, string>(NewsReactionActor.Fans, "Fans are out on the streetscelebrating an amazing win!") } },
            { NewsEventType.FundingNotUsed, new KeyValuePair<NewsReactionActor, string>[] {
            new KeyValuePair<NewsReactionActor, string>(NewsReactionActor.Accountant, "Accountant believes the team can raise more funds from donations.")} },
            { NewsEventType.BidLose, new KeyValuePair<NewsReactionActor, string>[] {
            new KeyValuePair<NewsReactionActor, string>(NewsReactionActor.Accountant, "{0} lost the bid on {1}, better luck next time") } },
            { NewsEventType.BidWin, new KeyValuePair<NewsReactionActor, string>[] {
            new KeyValuePair<NewsReactionActor, string>(NewsReactionActor.Accountant, "{0} has Won the bid on {1}, welcome to the team!") } },

            { NewsEventType.RandomNews, new KeyValuePair<NewsReactionActor, string>[] {
            new KeyValuePair<NewsReactionActor, string>(NewsReactionActor.Coach, "Coach asks to sign new players to the team"),
            new KeyValuePair<NewsReactionActor, string>(NewsReactionActor.Accountant, "Accountant asks if you can sell some reserves players to get more money") } },
        };
        #endregion
    }
}
