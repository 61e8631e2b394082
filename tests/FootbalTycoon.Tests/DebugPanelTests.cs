/*
 * Drives the debug panel through simulated frames and taps, and checks what it draws and what it
 * changes in the game model and on disk. Tests start from TestGame.ResetAndStart, or from Reset, a
 * written file and Start, then find controls in PlayerLoop.Drawn by kind and text. The panel's
 * toggle is the control whose text is "...", and each tap on it moves the state from Deactivate to
 * ShowHelpers to Activate and back. Several checks need an extra RunFrame because a control read
 * in a frame was drawn before the tap took effect.
 */
using System;
using System.IO;
using System.Linq;
using FootbalTycoon.Configs;
using FootbalTycoon.Domain;
using FootbalTycoon.Enums;
using FootbalTycoon.UI.Debugs;
using FootbalTycoon.UI.Game;
using FootbalTycoon.UI.Loading;
using FootbalTycoon.UI.Tutorial;
using MeliorGames;
using MeliorGames.UI;
using UnityEngine;
using Xunit;

namespace FootbalTycoon.Tests
{
	/// <summary>
	/// The debug panel's toggle, console and helper buttons, tapped through the player loop.
	/// </summary>
	public class DebugPanelTests
	{
		/// <summary>
		/// The Unity warning text that the panel leaves out of its console and log file while still
		/// letting it tint the toggle.
		/// </summary>
		private const string SerializationLayoutMessage = "A script behaviour has a different serialization layout when loading.";

		private static DebugPanel Panel
		{
			get { return MonoSingleton<DebugPanel>.Instance; }
		}

		private static Color ToggleColor
		{
			// Reads the text colour of the toggle drawn in the last frame: white when nothing is
			// pending, yellow after a warning, red after an error.
			get { return PlayerLoop.Drawn.Find(c => c.Text == "...").TextColor.Value; }
		}

		private static string ConsoleText
		{
			// The console is the only Label drawn, and its text is the page currently shown.
			get { return PlayerLoop.Drawn.Find(c => c.Kind == "Label").Text; }
		}

		private static string LogFile
		{
			// Single throws unless exactly one file matches the pattern, so every read also checks
			// that the game keeps one log file.
			get { return Directory.GetFiles(TestGame.Documents, "log*__(*).txt").Single(); }
		}

		/// <summary>
		/// Two taps from Deactivate reach Activate, where the console and its buttons are drawn.
		/// </summary>
		private static void OpenConsole()
		{
			TestGame.Tap("...");
			TestGame.Tap("...");
		}

		[Fact]
		public void ToggleCyclesTheStatesAndShowsTheBlockerUntilDeactivated()
		{
			TestGame.ResetAndStart();
			Assert.Equal(DebugPanel.DebugPanelState.Deactivate, Panel.State);

			TestGame.Tap("...");
			Assert.Equal(DebugPanel.DebugPanelState.ShowHelpers, Panel.State);
			Assert.True(UIManager.IsBlockerShown);
			Assert.True(TestGame.IsDrawn("Button", "Reroll sponsors"));

			TestGame.Tap("...");
			Assert.Equal(DebugPanel.DebugPanelState.Activate, Panel.State);
			Assert.True(UIManager.IsBlockerShown);
			Assert.True(TestGame.IsDrawn("Button", "Send mail"));

			TestGame.Tap("...");
			Assert.Equal(DebugPanel.DebugPanelState.Deactivate, Panel.State);
			Assert.False(UIManager.IsBlockerShown);
			// Once deactivated, only the toggle itself is drawn.
			Assert.Single(PlayerLoop.Drawn);
		}

		[Fact]
		public void WarningsAndErrorsTintTheToggleAndAreWrittenToTheLogFile()
		{
			TestGame.ResetAndStart();

			Debug.LogWarning("Low funds");
			PlayerLoop.RunFrame();
			// The tint shows in the frame after the log call.
			Assert.Equal(Color.yellow, ToggleColor);
			Assert.Contains("Low funds", File.ReadAllText(LogFile));

			Debug.LogError("Broken save");
			Debug.LogWarning("Another warning");
			PlayerLoop.RunFrame();
			// An error outranks the warning that follows it, so the toggle stays red.
			Assert.Equal(Color.red, ToggleColor);
			Assert.Contains("Another warning", File.ReadAllText(LogFile));

			OpenConsole();
			TestGame.Tap("Clear");
			// The toggle is drawn before the console, so the next frame shows the new tint.
			PlayerLoop.RunFrame();
			Assert.Equal(Color.white, ToggleColor);
			Debug.LogWarning(SerializationLayoutMessage);
			PlayerLoop.RunFrame();
			Assert.Equal(Color.yellow, ToggleColor);
			// This warning still sets yellow but is kept out of both the console text and the
			// file.
			Assert.DoesNotContain(SerializationLayoutMessage, ConsoleText);
			Assert.DoesNotContain(SerializationLayoutMessage, File.ReadAllText(LogFile));
		}

		[Fact]
		public void ConsolePagesFollowOnlyAReaderOnTheLastPageAndSendMailAndClearWork()
		{
			TestGame.ResetAndStart();
			OpenConsole();
			TestGame.Tap("Clear");
			// A frame per line lets the console take each entry as it arrives.
			for (int i = 0; i < 120; i++)
			{
				Debug.Log("line " + i);
				PlayerLoop.RunFrame();
			}

			// 120 entries of two rows each, and the empty row after the last: pages of 100, 100 and 41.
			Assert.StartsWith("Log:\nline 100\n", ConsoleText);
			// Opened on the last page, the console shows Previous but no Next.
			Assert.True(TestGame.IsDrawn("Button", "Previous"));
			Assert.False(TestGame.IsDrawn("Button", "Next"));

			TestGame.Tap("Previous");
			// The page is drawn before its buttons, so a tapped page shows on the next frame.
			PlayerLoop.RunFrame();
			string middlePage = ConsoleText;
			Assert.StartsWith("Log:\nline 50\n", middlePage);
			Assert.True(TestGame.IsDrawn("Button", "Next"));
			Debug.Log("late");
			PlayerLoop.RunFrame();
			// A reader on a middle page is not moved by a new entry, so the page text stays the
			// same.
			Assert.Equal(middlePage, ConsoleText);

			TestGame.Tap("Next");
			PlayerLoop.RunFrame();
			Debug.Log("later");
			PlayerLoop.RunFrame();
			// Back on the last page, the console follows new entries again.
			Assert.EndsWith("later\n", ConsoleText);

			TestGame.Tap("Send mail");
			// Send mail copies the whole log from the first entry, not the page shown.
			Assert.StartsWith("Log:\nline 0\n", GUIUtility.systemCopyBuffer);
			// The mailto body is percent-encoded, with %20 for spaces and never a plus sign.
			Assert.StartsWith("mailto:?subject=Logs&body=Log%3A%0Aline%200%0A", PlayerLoop.OpenedUrl);
			Assert.DoesNotContain("+", PlayerLoop.OpenedUrl);
			// After sending, the log file holds exactly the copied text.
			Assert.Equal(GUIUtility.systemCopyBuffer, File.ReadAllText(LogFile));

			Debug.LogWarning("tint");
			TestGame.Tap("Clear");
			PlayerLoop.RunFrame();
			// Clear empties the console, drops the yellow a pending warning set and removes the
			// paging buttons.
			Assert.Equal(string.Empty, ConsoleText);
			Assert.Equal(Color.white, ToggleColor);
			Assert.False(TestGame.IsDrawn("Button", "Previous"));
		}

		[Fact]
		public void SetFundsAndSetFansTakeValidNumbersOnly()
		{
			TestGame.ResetAndStart();
			TestGame.Tap("...");

			// Surrounding spaces are trimmed and a negative amount is accepted for funds.
			TestGame.Type(0, " -250 ");
			TestGame.Tap("Set funds");
			Assert.Equal(-250, TestGame.Model.User.Money);

			TestGame.Type(1, "900");
			TestGame.Tap("Set fans");
			Assert.Equal(900, TestGame.Model.Fans.Amount);

			// 3000000000 lies past the 32-bit int range; the test expects fans to refuse it,
			// hiding Set fans and drawing the field as invalidNumber.
			TestGame.Type(1, "3000000000");
			Assert.False(TestGame.IsDrawn("Button", "Set fans"));
			Assert.True(TestGame.IsDrawn("TextField", "invalidNumber"));

			TestGame.Type(0, "12a");
			Assert.False(TestGame.IsDrawn("Button", "Set funds"));
			// Text that is not a number hides Set funds, and the earlier -250 stays.
			Assert.Equal(-250, TestGame.Model.User.Money);
		}

		[Fact]
		public void TogglesFlipFitnessFreezeAndSwitchTheTapCoefficient()
		{
			TestGame.ResetAndStart();
			TestGame.Tap("...");

			TestGame.Tap("Toggle T. fitness");
			Assert.True(TestGame.Model.DebugData.FreezeFitnessDrop);
			TestGame.Tap("Toggle T. fitness");
			Assert.False(TestGame.Model.DebugData.FreezeFitnessDrop);

			TestGame.Tap("Toggle UberTap");
			Assert.Equal(1000, TestGame.Model.DebugData.TapCoefficient);
			TestGame.Tap("Toggle UberTap");
			Assert.Equal(1, TestGame.Model.DebugData.TapCoefficient);
			// UberTap goes to 1000 only from 1; any other value, such as 5, goes back to 1.
			TestGame.Model.DebugData.TapCoefficient = 5;
			TestGame.Tap("Toggle UberTap");
			Assert.Equal(1, TestGame.Model.DebugData.TapCoefficient);
		}

		[Fact]
		public void ALoadedUserIsInPlayAndSavedAfterTheReload()
		{
			TestGame.ResetAndStart();
			TestGame.Tap("...");
			TestGame.Model.User.Name = "Alice";
			TestGame.Model.User.Money = 10;
			// Field 2 holds the file name; saving writes a JSON file under Documents named after
			// the typed text.
			TestGame.Type(2, "alice");
			TestGame.Tap("Save user");
			Assert.True(File.Exists(Path.Combine(TestGame.Documents, "alice.json")));

			// These later values must be replaced by the saved ones once the reload ends.
			TestGame.Model.User.Name = "Bob";
			TestGame.Model.User.Money = 20;
			TestGame.Tap("Load user");
			Assert.IsType<LoadingScreenSceneController>(UIManager.CurrentScene);
			TestGame.RunUntilGameScene();

			Assert.Equal(("Alice", 10L), (TestGame.Model.User.Name, TestGame.Model.User.Money));
			// The reloaded user is also written back to UserProfile.
			Assert.Equal(10, TestGame.Read<UserProfile>("UserProfile").Money);
		}

		[Fact]
		public void RerollOffersThreeSponsorsPerFreeTypeAtTheLevelTheFansReach()
		{
			TestGame.ResetAndStart();
			// 3500 fans and an active Bus sponsor leave Stadium and Jersey as the free types.
			TestGame.Model.Fans.Amount = 3500;
			TestGame.Model.Sponsors.ActiveSponsors.Add(new Sponsor {Type = SponsorType.Bus, Company = SponsorCompany.Apple});
			TestGame.Tap("...");

			TestGame.Tap("Reroll sponsors");

			var table = TestGame.Model.Sponsors.SponsorsTable;
			Assert.Equal(new[] {SponsorType.Stadium, SponsorType.Stadium, SponsorType.Stadium, SponsorType.Jersey, SponsorType.Jersey, SponsorType.Jersey}, table.Select(s => s.Type));
			// Appending the active sponsor's company and subtracting one gives 6 only if the six
			// offers have distinct companies and none shares the active sponsor's.
			Assert.Equal(6, table.Select(s => s.Company).Append(SponsorCompany.Apple).Distinct().Count() - 1);
			// The test expects 3500 fans to reach level 6, with a requirement of 2500 and payments
			// within 15% either side of this entry's amount for each payment type.
			ConfigSponsor level = AppConfig.Sponsors.SponsorsList[5];
			Assert.All(table, sponsor =>
			{
				Assert.Equal((6, 2500), (sponsor.Level, sponsor.FansRequirement));
				Assert.InRange(sponsor.PaymentAmount, level.PaymentMap[sponsor.PaymentType] * 0.85, level.PaymentMap[sponsor.PaymentType] * 1.15);
				Assert.Same(TestGame.Model.Fans, sponsor.Fans);
			});

			TestGame.Model.Fans.Amount = 0;
			TestGame.Tap("Reroll sponsors");
			// With no fans, every offer drops to level 1.
			Assert.All(TestGame.Model.Sponsors.SponsorsTable, sponsor => Assert.Equal(1, sponsor.Level));
		}

		[Fact]
		public void AgePlayersMovesEveryBirthDateAYearBackAndTheTeamFileFollows()
		{
			TestGame.Reset();
			TestGame.Write(TestGame.Documents, "Team", "{\"Name\": \"Own FC\", \"TeamPlayers\": [{\"BirthDate\": \"2000-03-01T00:00:00\"}, {\"BirthDate\": \"1990-01-10T00:00:00\"}]}");
			TestGame.Start();
			TestGame.Tap("...");

			TestGame.Tap("Age players");

			// The expected values match a 365-day step back: the first date's preceding year spans
			// a February 29, so it lands one day later in the month, while the second keeps its
			// day.
			var expected = new[] {new DateTime(1999, 3, 2), new DateTime(1989, 1, 10)};
			Assert.Equal(expected, TestGame.Model.Team.TeamPlayers.Select(p => p.BirthDate));
			// The file read after Quit must hold the aged dates too.
			PlayerLoop.Quit();
			Assert.Equal(expected, TestGame.Read<Team>("Team").TeamPlayers.Select(p => p.BirthDate));
		}

		[Fact]
		public void RateUsTestOpensTheReviewPage()
		{
			TestGame.ResetAndStart();
			TestGame.Tap("...");

			TestGame.Tap("rate us test");

			Assert.Equal(AppConfig.Review.AndroidAppReviewPageUrl, PlayerLoop.OpenedUrl);
		}

		[Fact]
		public void ResetTutorialStartsItAgainInTheGameScene()
		{
			TestGame.Reset();
			// A finished tutorial on disk keeps it from running at start.
			TestGame.Write(TestGame.Documents, "TutorialData", "{\"Step\": 4, \"IsCompleted\": true}");
			TestGame.Start();
			TutorialManager tutorial = MonoSingleton<TutorialManager>.Instance;
			Assert.False(tutorial.IsRunning);
			TestGame.Tap("...");

			TestGame.Tap("Reset tutorial");

			Assert.IsType<GameSceneController>(UIManager.CurrentScene);
			Assert.True(tutorial.IsRunning);
			// Reset starts the tutorial from step 0 in the game scene and writes that step back to
			// TutorialData.
			Assert.Equal((0, false), (tutorial.Data.Step, tutorial.Data.IsCompleted));
			Assert.Equal(0, TestGame.Read<TutorialData>("TutorialData").Step);
		}

		[Fact]
		public void LoadingScreenRunsTheStartAgain()
		{
			TestGame.ResetAndStart();
			// The changed config in StreamingAssets is expected to take effect once the loading
			// screen runs the start again.
			TestGame.Write(TestGame.StreamingAssets, "PlayersConfig", "{\"MaxStarsRating\": 3}");
			TestGame.Tap("...");

			TestGame.Tap("Loading Screen");

			Assert.IsType<LoadingScreenSceneController>(UIManager.CurrentScene);
			TestGame.RunUntilGameScene();
			Assert.Equal(3, AppConfig.Players.MaxStarsRating);
		}
	}
}
