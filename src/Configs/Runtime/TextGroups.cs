/*
 * Each class here is sealed and declares no members, so an instance carries no data. One group
 * differs from another only by its type, and two instances of the same class hold nothing that
 * could tell them apart. Each can be built only through its implicit parameterless constructor.
 */
namespace FootbalTycoon.Configs.Runtime
{
	// Text groups of TextsConfig. No screen that reads them is part of these sources, so they hold no texts yet.
	public sealed class NewsScreenStrings
	{
	}

	public sealed class LeagueChangePopUpsStrings
	{
	}

	public sealed class CupResultStrings
	{
	}

	public sealed class CupScreenStrings
	{
	}

	public sealed class JerseySelectionStrings
	{
	}

	public sealed class SponsorPopUpsStrings
	{
	}

	public sealed class MainScreenButtonStrings
	{
	}

	public sealed class SponsorsWindowStrings
	{
	}

	public sealed class PlayerInfoWindowStrings
	{
	}

	public sealed class CoachReplacePopUpStrings
	{
	}

	public sealed class GameResultScreenStrings
	{
	}

	public sealed class TrophyScreenStrings
	{
	}

	public sealed class TopPanelStrings
	{
	}

	public sealed class ShopStrings
	{
	}

	public sealed class TeamCreationStrings
	{
	}

	public sealed class MainScreenStrings
	{
	}

	public sealed class FansScreenStrings
	{
	}

	public sealed class PracticeScreenStrings
	{
	}

	public sealed class FundraiserScreenStrings
	{
	}

	public sealed class PurchaseFacilityScreenStrings
	{
	}

	public sealed class StadiumFacilitiesScreenStrings
	{
	}

	public sealed class TrainingFacilitiesScreenStrings
	{
	}

	public sealed class LeagueScreenStrings
	{
	}

	public sealed class SettingsScreenStrings
	{
	}

	public sealed class GamePreparationScreenStrings
	{
	}

	public sealed class PlayerRetiredPopUpStrings
	{
	}

	public sealed class TeamScreenStrings
	{
	}

	public sealed class ChampionshipRoundResultsStrings
	{
	}

	public sealed class GameDisqualificationPopUpWindowStrings
	{
	}

	public sealed class InsufficientPlayerWarningPopUpWindowStrings
	{
	}

	public sealed class TransferRequestWindowStrings
	{
	}

	public sealed class AppReviewPopUpWindowStrings
	{
	}

	public sealed class EmptyTeamPopUpWindowStrings
	{
	}

	public sealed class TutorialStrings
	{
	}

	public sealed class SponsorVideoWindowStrings
	{
	}

	public sealed class LuxuryWindowStrings
	{
	}

	public sealed class MiniGameWindowsStrings
	{
	}

	public sealed class PlayerSellPopUpStrings
	{
	}

	public sealed class YouthPlayerPopUpStrings
	{
	}

	public sealed class OfferWindowStrings
	{
	}

	public sealed class FansImpressionsWindowStrings
	{
	}

	public sealed class BankruptcyWindowStrings
	{
	}

	public sealed class MatchWindowStrings
	{
	}

	public sealed class NonFunctioningSlideStrings
	{
	}
}
