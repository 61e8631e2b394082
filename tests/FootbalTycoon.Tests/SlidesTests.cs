/*
 * Opens each slide from the debug panel and checks the slide window's model, the window a confirm
 * or cancel leads to, and the music it plays. Every test starts from StartWithTeam, which writes a
 * four-player Team.json, starts the game and shows the helpers, then taps a Slide button. Windows
 * reads the open pop-ups from PopUpController, and FollowUp expects the slide to close and exactly
 * one follow-up window to remain.
 */
using System.Collections.Generic;
using System.Linq;
using FootbalTycoon.Configs;
using FootbalTycoon.Domain;
using FootbalTycoon.Enums;
using FootbalTycoon.UI.Components;
using FootbalTycoon.UI.Game.Components.Windows.FundsWindow;
using FootbalTycoon.UI.Game.Components.Windows.LeagueWindow;
using FootbalTycoon.UI.Game.Components.Windows.SlidesWindow;
using FootbalTycoon.UI.Game.Components.Windows.TeamWindow;
using FootbalTycoon.UI.Game.Components.Windows.TransferMarketWindow;
using MeliorGames;
using UnityEngine;
using Xunit;

namespace FootbalTycoon.Tests
{
	/// <summary>
	/// The debug panel's Slide buttons, the windows they open and the music they play.
	/// </summary>
	public class SlidesTests
	{
		private static List<PopUpWindowController> Windows
		{
			// The newest window is last; OpenSlide and the checks below rely on that order.
			get { return MonoSingleton<PopUpController>.Instance.Windows; }
		}

		/// <summary>
		/// The game with a team of four from a Team.json, the debug helpers shown.
		/// </summary>
		private static void StartWithTeam(string players = "[{\"FirstName\": \"Ann\", \"LastName\": \"Berg\", \"CurrentFitness\": 5}, {\"FirstName\": \"Bo\", \"LastName\": \"Lund\", \"CurrentFitness\": 9}, {\"FirstName\": \"Cy\", \"LastName\": \"Moe\", \"CurrentFitness\": 9}, {\"FirstName\": \"Di\", \"LastName\": \"Nox\", \"CurrentFitness\": 2}]")
		{
			// Reset comes first, so a second call inside one test begins again from disk.
			TestGame.Reset();
			TestGame.Write(TestGame.Documents, "Team", "{\"Name\": \"Own FC\", \"TeamPlayers\": " + players + "}");
			TestGame.Start();
			// One tap on the toggle shows the helper buttons, the slide buttons among them.
			TestGame.Tap("...");
		}

		/// <summary>
		/// Taps a slide button and returns the slide window it opened.
		/// </summary>
		private static SlidesWindowController OpenSlide(string button)
		{
			TestGame.Tap(button);
			return Assert.IsType<SlidesWindowController>(Windows.Last());
		}

		private static void RunFade()
		{
			// The tests allow 60 frames for the music fade; after them the volume is expected at
			// 1.
			for (int i = 0; i < 60; i++)
			{
				PlayerLoop.RunFrame();
			}
		}

		private static T FollowUp<T>(SlidesWindowController slide, bool confirm) where T : PopUpWindowController
		{
			if (confirm)
			{
				slide.OnConfirmClick();
			}
			else
			{
				slide.OnCancelClick();
			}

			// Single fails unless the slide has closed and only the follow-up remains.
			return Assert.IsType<T>(Assert.Single(Windows));
		}

		[Fact]
		public void SlidesShowATextWithARandomPlayersName()
		{
			StartWithTeam();

			// Each of these slides is expected in division D with Activation1, a player drawn from
			// the team, and one of the slide's configured texts formatted with that player's name.
			foreach (var (button, slide) in new[] {("Slide1", NonFunctioningSlide.Slide1), ("Slide3", NonFunctioningSlide.Slide3), ("Slide4", NonFunctioningSlide.Slide4), ("Slide6", NonFunctioningSlide.Slide6)})
			{
				var model = (SlidesWindowModel)OpenSlide(button).Model;
				Assert.Equal((slide, DivisionType.D, FiveSlideActivation.Activation1), (model.Slide, model.Division, model.Activation));
				Assert.Same(TestGame.Model.User, model.User);
				Assert.Contains(model.Player, TestGame.Model.Team.TeamPlayers);
				string name = model.Player.FirstName + " " + model.Player.LastName;
				// The text must equal one of the config's templates with the full name put in as
				// argument 0.
				Assert.Contains(model.Text, AppConfig.Texts.NonFunctioningSlidesText[slide].Select(text => string.Format(text, name)));
				// Closing keeps Windows.Last() pointing at the next slide opened.
				Windows.Last().Close();
			}

			var slide4 = (SlidesWindowModel)OpenSlide("Slide4").Model;
			// Splitting on the name gives one piece more than its count, so 2 means the name
			// appears twice.
			Assert.Equal(2, slide4.Text.Split(slide4.Player.FirstName + " " + slide4.Player.LastName).Length - 1);
			Assert.Equal(string.Empty, ((SlidesWindowModel)OpenSlide("Slide5_1").Model).Text);

			// With no players, the slide gets no player and an empty text.
			StartWithTeam("[]");
			var empty = (SlidesWindowModel)OpenSlide("Slide1").Model;
			Assert.Null(empty.Player);
			Assert.Equal(string.Empty, empty.Text);
		}

		[Fact]
		public void Slide2OpensTheTransferMarketWhenConfirmedAndTheTeamWhenDeclined()
		{
			StartWithTeam();

			// Confirm opens the transfer market bound to the model's own market; cancel opens the
			// team window without training.
			var market = FollowUp<TransferMarketWindowController>(OpenSlide("Slide2"), true);
			Assert.Same(TestGame.Model.TransferMarket, ((TransferMarketWindowModel)market.Model).TransferMarket);
			market.Close();

			var team = (TeamWindowModel)FollowUp<TeamWindowController>(OpenSlide("Slide2"), false).Model;
			Assert.Equal((TestGame.Model.User, TestGame.Model.Team, false), (team.User, team.Team, team.OpenTraining));
		}

		[Fact]
		public void Slide5OpensTheTeamWindowOrTheFundsWindowOnClose()
		{
			StartWithTeam();

			foreach (var (button, activation) in new[] {("Slide5_1", FiveSlideActivation.Activation1), ("Slide5_2", FiveSlideActivation.Activation2)})
			{
				SlidesWindowController slide = OpenSlide(button);
				Assert.Equal(activation, ((SlidesWindowModel)slide.Model).Activation);
				var team = FollowUp<TeamWindowController>(slide, true);
				Assert.False(((TeamWindowModel)team.Model).OpenTraining);
				team.Close();
			}

			// A League is set so the funds model's championship can be compared by reference.
			TestGame.Model.Championships.Championship = new League();
			var funds = (FundsWindowModel)FollowUp<FundsWindowController>(OpenSlide("Slide5_3"), false).Model;
			UpdatedAppModel model = TestGame.Model;
			// Every funds model field must be the model's own instance, in this order.
			Assert.Equal(new object[] {model.User, model.Fans, model.Sponsors, model.Team, model.Offers, model.Loans, model.Investments, model.Championships.Championship},
				new object[] {funds.User, funds.Fans, funds.Sponsors, funds.Team, funds.Offers, funds.Loans, funds.Investments, funds.Championship});
		}

		[Fact]
		public void Slide7OpensTrainingWithTheFittestPlayer()
		{
			StartWithTeam();

			var team = (TeamWindowModel)FollowUp<TeamWindowController>(OpenSlide("Slide7"), true).Model;

			Assert.True(team.OpenTraining);
			// With fitness 5, 9, 9 and 2, the first 9 wins the tie, so the player at index 1 is
			// selected.
			Assert.Same(TestGame.Model.Team.TeamPlayers[1], team.SelectedPlayer);

			StartWithTeam("[]");
			// An empty team opens training with no player selected.
			Assert.Null(((TeamWindowModel)FollowUp<TeamWindowController>(OpenSlide("Slide7"), true).Model).SelectedPlayer);
		}

		[Fact]
		public void Slide8OpensTheTransferMarketOnClose()
		{
			StartWithTeam();

			var market = FollowUp<TransferMarketWindowController>(OpenSlide("Slide8"), false);

			Assert.Same(TestGame.Model.TransferMarket, ((TransferMarketWindowModel)market.Model).TransferMarket);
		}

		[Fact]
		public void Slide9FadesToTheSlideThemeAndPlaysTheGameThemeAgainOnClose()
		{
			StartWithTeam();
			SoundManager sound = MonoSingleton<SoundManager>.Instance;

			foreach (var (button, division) in new[] {("Slide9D", DivisionType.D), ("Slide9c2", DivisionType.C2), ("Slide9c", DivisionType.C), ("Slide9b2", DivisionType.B2), ("Slide9b", DivisionType.B), ("Slide9a2", DivisionType.A2), ("Slide9a", DivisionType.A), ("Slide9national", DivisionType.National), ("Slide9premier", DivisionType.Premier)})
			{
				SlidesWindowController slide = OpenSlide(button);
				Assert.Equal((NonFunctioningSlide.Slide9, division), (((SlidesWindowModel)slide.Model).Slide, ((SlidesWindowModel)slide.Model).Division));
				RunFade();

				// After the fade, the slide theme plays at full volume.
				Assert.Equal((MusicTheme.Slide, "Music/Slide", true, 1f), (sound.CurrentTheme, sound.Source.clip.name, sound.Source.isPlaying, sound.Source.volume));

				slide.OnConfirmClick();

				// Confirming switches back to the game theme and leaves no window open.
				Assert.Equal((MusicTheme.Game, "Music/Game", true), (sound.CurrentTheme, sound.Source.clip.name, sound.Source.isPlaying));
				Assert.Empty(Windows);
			}
		}

		[Fact]
		public void Slide10OpensTheLeagueWindowOnTabThreeAndPlaysTheGameTheme()
		{
			StartWithTeam();
			var league = new League();
			TestGame.Model.Championships.Championship = league;

			SlidesWindowController slide = OpenSlide("Slide10");
			RunFade();
			// Slide10 also fades to the slide theme before its follow-up.
			Assert.Equal(MusicTheme.Slide, MonoSingleton<SoundManager>.Instance.CurrentTheme);
			var window = (LeagueWindowModel)FollowUp<LeagueWindowController>(slide, true).Model;

			// The league window opens on tab 3 with the model's league, team and trophies, and the
			// game theme resumes.
			Assert.Equal((league, TestGame.Model.Team, TestGame.Model.Trophies, 3), (window.League, window.Team, window.Trophies, window.TabIndex));
			Assert.Equal(MusicTheme.Game, MonoSingleton<SoundManager>.Instance.CurrentTheme);
			Windows.Last().Close();

			TestGame.Model.Championships.Championship = new Cup();
			// With a Cup as the championship, the window gets no league.
			Assert.Null(((LeagueWindowModel)FollowUp<LeagueWindowController>(OpenSlide("Slide10"), true).Model).League);
		}
	}
}
