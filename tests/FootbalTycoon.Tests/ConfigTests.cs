/*
 * Checks that the JSON-backed configs survive a round trip through Documents storage, and that a
 * loaded file overrides only what it sets. Each check compares the policy's serialized text rather
 * than the objects. Every test begins with TestGame.Reset, so no file from an earlier test is
 * read.
 */
using FootbalTycoon.Configs;
using FootbalTycoon.Enums;
using MeliorGames.Data;
using MeliorGames.Data.Serialization;
using Xunit;

namespace FootbalTycoon.Tests
{
	public class ConfigTests
	{
		private static readonly JSonSerializationPolicy Policy = new JSonSerializationPolicy();

		/// <summary>
		/// Saves the given instance, loads it back under the name GetName gives, and compares both
		/// serialized texts, so any field the save drops or the load alters fails the test.
		/// </summary>
		private static void AssertBuiltInValuesComeBack<T>(T config) where T : UnityConfig<T, JSonSerializationPolicy>, new()
		{
			config.Save(StorageType.Documents);

			T loaded = UnityConfig<T, JSonSerializationPolicy>.Load(StorageType.Documents, UnityConfig<T, JSonSerializationPolicy>.GetName());

			Assert.Equal(Policy.Serialize(config), Policy.Serialize(loaded));
		}

		[Fact]
		public void BuiltInValuesComeBackUnchangedFromSaveAndLoad()
		{
			TestGame.Reset();

			AssertBuiltInValuesComeBack(new PlayersConfig());
			AssertBuiltInValuesComeBack(new TeamConfig());
			AssertBuiltInValuesComeBack(new SponsorsConfig());
			AssertBuiltInValuesComeBack(new PracticeConfig());
			AssertBuiltInValuesComeBack(new StadiumFacilitiesConfig());
			AssertBuiltInValuesComeBack(new ReviewConfig());
			AssertBuiltInValuesComeBack(new TextsConfig());

			// Nothing doubled: field initializers are replaced by the loaded collections.
			PracticeConfig practice = UnityConfig<PracticeConfig, JSonSerializationPolicy>.Load(StorageType.Documents, "PracticeConfig");
			// Loading by literal name relies on GetName having saved under that same name; a load
			// that appended to the initializer's list would give 6 here, not 3.
			Assert.Equal(3, practice.FitnessByPractice.Count);
			SponsorsConfig sponsors = UnityConfig<SponsorsConfig, JSonSerializationPolicy>.Load(StorageType.Documents, "SponsorsConfig");
			// 20 sponsors with 2 payment entries each are the built-in counts; an appending load
			// would double both.
			Assert.Equal(20, sponsors.SponsorsList.Count);
			Assert.Equal(2, sponsors.SponsorsList[0].PaymentMap.Count);
		}

		[Fact]
		public void AFileThatSetsOneFieldChangesThatFieldOnly()
		{
			TestGame.Reset();
			TestGame.Write(TestGame.Documents, "PlayersConfig", "{\"MaxStarsRating\": 5}");

			PlayersConfig loaded = UnityConfig<PlayersConfig, JSonSerializationPolicy>.Load(StorageType.Documents, "PlayersConfig");

			// Every other field keeps its initializer, so only MaxStarsRating differs from a fresh
			// instance.
			var expected = new PlayersConfig {MaxStarsRating = 5};
			Assert.Equal(Policy.Serialize(expected), Policy.Serialize(loaded));
		}

		[Fact]
		public void MaxAvailablePlayersFollowsPlayersPerRole()
		{
			TestGame.Reset();
			TestGame.Write(TestGame.Documents, "PlayersConfig", "{\"PlayersPerRole\": {\"GoalKeeper\": 1, \"Striker\": 4}}");

			PlayersConfig loaded = UnityConfig<PlayersConfig, JSonSerializationPolicy>.Load(StorageType.Documents, "PlayersConfig");

			Assert.Equal(11, new PlayersConfig().MaxAvailablePlayers);
			// The file's dictionary replaces the built-in one whole, so the total is 1 + 4 = 5
			// instead of the default 11 plus these roles.
			Assert.Equal(5, loaded.MaxAvailablePlayers);
		}

		[Fact]
		public void ConfigSponsorPutsSeasonalAndMonthlyPaymentsInTheirEntries()
		{
			var sponsor = new ConfigSponsor(3, 5600, 448, 560);

			// The second argument lands under Seasonal and the third under Monthly; the fourth is
			// not checked here.
			Assert.Equal(5600, sponsor.PaymentMap[PaymentType.Seasonal]);
			Assert.Equal(448, sponsor.PaymentMap[PaymentType.Monthly]);
		}
	}
}
