/*
 * Starts the game through TestGame and checks what a start leaves behind: the state machine's
 * state, the saved model and its part files, configs from streaming assets, the music,
 * notifications, the store, and saves made during play. Each test begins with TestGame.Reset or
 * ResetAndStart so files and singletons from one test do not carry into the next. Input files are
 * written into StreamingAssets or Documents before TestGame.Start, so that start can read them.
 */
using System;
using System.IO;
using FootbalTycoon.Components.UnityInApp;
using FootbalTycoon.Configs;
using FootbalTycoon.Domain;
using FootbalTycoon.States;
using MeliorGames;
using MeliorGames.Data;
using MeliorGames.InApp;
using MeliorGames.LocalNotifications;
using MeliorGames.UI;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

namespace FootbalTycoon.Tests
{
	public class StartTests
	{
		/// <summary>
		/// A fresh start is expected to leave a "&lt;name&gt;.json" file in Documents for every
		/// name here, and the first test checks each one.
		/// </summary>
		private static readonly string[] PartFiles =
		{
			"UserProfile", "Team", "Fans", "StadiumFacilities", "GameSettings", "UserSponsors", "UserTrophies", "UserNews",
			"UserChampionships", "FlurryData", "AppReviewData", "InAppData", "UserOffers", "UserLoans", "UserInvestments", "UserTransferMarket"
		};

		[Fact]
		public void FreshInstallSavesANewModelLoadsEveryConfigAndReachesTheGameScene()
		{
			TestGame.Reset();
			// These configs carry values the test can tell apart from the defaults, so the asserts
			// below prove the files were read.
			TestGame.Write(TestGame.StreamingAssets, "PlayersConfig", "{\"MaxStarsRating\": 6}");
			TestGame.Write(TestGame.StreamingAssets, "EnglishTextsConfig", "{\"FundsFormat\": \"EUR {0}\"}");

			TestGame.Start();

			Assert.IsType<AppReadyState>(MonoSingleton<AppController>.Instance.StateMachine.CurrentState);
			Assert.Equal(AppConfig.ClienDataVersion, TestGame.Read<UpdatedAppModel>("UpdatedAppModel").DataVersion);
			Assert.All(PartFiles, part => Assert.True(File.Exists(Path.Combine(TestGame.Documents, part + ".json")), part));
			Assert.Equal(6, AppConfig.Players.MaxStarsRating);
			Assert.Equal("EUR {0}", AppConfig.Texts.FundsFormat);
			// No SponsorsConfig file is written, so the loaded list must be as long as a newly
			// built config's list.
			Assert.Equal(new SponsorsConfig().SponsorsList.Count, AppConfig.Sponsors.SponsorsList.Count);
		}

		[Fact]
		public void ASaveIsLoadedAndAnOlderDataVersionIsStampedAndSaved()
		{
			TestGame.Reset();
			// DataVersion 0 is older than AppConfig.ClienDataVersion, so the start has to stamp
			// the current version and write it back. The stamp is checked both in memory and on
			// disk.
			var saved = new UpdatedAppModel {DataVersion = 0};
			saved.User.Money = 777;
			saved.User.Name = "Boss";
			saved.Save();

			TestGame.Start();

			Assert.Equal(777, TestGame.Model.User.Money);
			Assert.Equal("Boss", TestGame.Model.User.Name);
			Assert.Equal(AppConfig.ClienDataVersion, TestGame.Model.DataVersion);
			Assert.Equal(AppConfig.ClienDataVersion, TestGame.Read<UpdatedAppModel>("UpdatedAppModel").DataVersion);
		}

		[Fact]
		public void AnUnreadableSaveLogsAConfigsWarningAndPlayGoesOnWithAFreshModel()
		{
			TestGame.Reset();
			// The main save cannot be parsed, but a Fans part file with 55 sits next to it.
			TestGame.Write(TestGame.Documents, "UpdatedAppModel", "{ not json");
			TestGame.Write(TestGame.Documents, "Fans", "{\"Amount\": 55}");

			var logs = TestGame.CaptureLogs(TestGame.Start);

			Assert.Contains(logs, log => log.Type == LogType.Warning && log.Message.Contains("[Configs]"));
			// Money at 0 shows that the model in play is a new one rather than a partly read save.
			Assert.Equal(0, TestGame.Model.User.Money);
			Assert.Equal(AppConfig.ClienDataVersion, TestGame.Model.DataVersion);
			// The fresh model's commit leaves the saved part for the start to read back.
			Assert.Equal(55, TestGame.Model.Fans.Amount);
		}

		[Fact]
		public void PartFilesReplaceTheirPartsAndABrokenOneGivesAFreshPart()
		{
			TestGame.Reset();
			// An older version, so the migration commits before the part files are read back.
			var saved = new UpdatedAppModel {DataVersion = 0};
			saved.Team.Name = "Saved team";
			saved.Fans.Amount = 5;
			saved.Save();
			// Three part files follow: Fans overrides the saved 5 with 4321, Team cannot be
			// parsed, and UserNews lists two events.
			TestGame.Write(TestGame.Documents, "Fans", "{\"Amount\": 4321}");
			TestGame.Write(TestGame.Documents, "Team", "{ broken");
			TestGame.Write(TestGame.Documents, "UserNews", "{\"NewsEvents\": [{\"SubIndex\": 1}, {\"SubIndex\": 2}]}");

			TestGame.Start();

			UpdatedAppModel model = TestGame.Model;
			Assert.Equal(4321, model.Fans.Amount);
			// The broken Team file yields a new part, so its Name is null rather than "Saved
			// team".
			Assert.Null(model.Team.Name);
			// Peek returning 1 shows the queue's front is the first event listed in the file.
			Assert.Equal(1, model.UserNews.NewsEvents.Peek().SubIndex);
			// Replaced parts must be linked into the parts that hold them, so Sponsors and Fans
			// point at the same new instances as the model.
			Assert.Same(model.Fans, model.Sponsors.Fans);
			Assert.Same(model.StadiumFacilities, model.Fans.StadiumFacilities);
		}

		[Fact]
		public void SavedMusicSettingDecidesWhetherTheGameThemePlays()
		{
			TestGame.Reset();
			new UpdatedAppModel {DataVersion = 1}.Save();
			TestGame.Write(TestGame.Documents, "GameSettings", "{\"MusicEnabled\": false}");
			TestGame.Start();

			SoundManager sound = MonoSingleton<SoundManager>.Instance;
			// The game theme and its clip are set even with music off; only whether the clip plays
			// depends on the saved setting.
			Assert.Equal(MusicTheme.Game, sound.CurrentTheme);
			Assert.Equal("Music/Game", sound.Source.clip.name);
			Assert.False(sound.Source.isPlaying);

			// With the files cleared, the default settings apply and the theme plays.
			TestGame.ResetAndStart();

			Assert.True(MonoSingleton<SoundManager>.Instance.Source.isPlaying);
		}

		[Fact]
		public void StartCancelsNotificationsAndTakesTheGracePeriodFromAdsBeforeTheLoads()
		{
			TestGame.Reset();
			MonoSingleton<LocalNotificationsController>.Instance.ScheduledNotifications.Add("Your team needs you");
			// AppConfig.Ads holds 5 minutes in memory while the file says 9. The model's grace
			// period of 5 shows it is taken before the configs load, and AppConfig.Ads then holds
			// the 9 from the file.
			AppConfig.Ads = new AdConfig {PracticeAdFreeTime = TimeSpan.FromMinutes(5)};
			TestGame.Write(TestGame.StreamingAssets, "AdConfig", "{\"PracticeAdFreeTime\": \"00:09:00\"}");

			TestGame.Start();

			Assert.Empty(MonoSingleton<LocalNotificationsController>.Instance.ScheduledNotifications);
			Assert.Equal(TimeSpan.FromMinutes(5), TestGame.Model.PracticeInterstitialGracePeriod);
			Assert.Equal(TimeSpan.FromMinutes(9), AppConfig.Ads.PracticeAdFreeTime);
		}

		[Fact]
		public void TheStoreGetsConsumableAndNonConsumableProductsAndAnswersUnpaid()
		{
			TestGame.Reset();
			// Three products use ProductKind 0, 1 and 2. Only "0" and "1" reach the store, in that
			// order, as Consumable and NonConsumable.
			TestGame.Write(TestGame.StreamingAssets, "InAppConfig", "{\"InAppInfoMap\": {\"0\": {\"ProductKind\": 0}, \"1\": {\"ProductKind\": 1}, \"2\": {\"ProductKind\": 2}}}");

			TestGame.Start();

			var provider = Assert.IsType<UnityInAppController>(MonoSingleton<InAppController>.Instance.InAppProvider);
			Assert.True(provider.IsInitialized);
			Product[] products = provider.StoreController.products;
			Assert.Equal(new[] {"0", "1"}, Array.ConvertAll(products, p => p.id));
			Assert.Equal(new[] {ProductType.Consumable, ProductType.NonConsumable}, Array.ConvertAll(products, p => p.type));
			Assert.All(products, p => Assert.False(p.hasReceipt));
		}

		[Fact]
		public void AChangeInPlayIsSavedOnTheNextSceneLoadAndOnQuit()
		{
			TestGame.ResetAndStart();

			// SetChanged on the User part alone is enough for the next load of the game scene to
			// write both the main save and UserProfile.json.
			TestGame.Model.User.Money = 1234;
			TestGame.Model.User.SetChanged();
			UIManager.Load(typeof(UI.Game.GameSceneController));

			Assert.Equal(1234, TestGame.Read<UpdatedAppModel>("UpdatedAppModel").User.Money);
			Assert.Equal(1234, TestGame.Read<UserProfile>("UserProfile").Money);

			// This time the whole model is marked, and quitting writes the change out.
			TestGame.Model.User.Money = 99;
			TestGame.Model.SetChanged();
			PlayerLoop.Quit();

			Assert.Equal(99, TestGame.Read<UpdatedAppModel>("UpdatedAppModel").User.Money);
			Assert.Equal(99, TestGame.Read<UserProfile>("UserProfile").Money);
		}
	}
}
