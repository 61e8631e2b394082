/*
 * Builds old single-file saves from anonymous objects, writes them as Documents/AppModel.json and
 * checks that starting the game splits them into the per-part files of the current model. Player,
 * Team and Match give the nested shapes. The static instances Own, RivalA and RivalB are reused
 * across ladder, rounds and results, and the assertions expect each to come back as one shared
 * object. AssertCommonPartsConverted holds the checks both championship kinds share and returns
 * the league it found.
 */
using System;
using System.IO;
using System.Linq;
using FootbalTycoon.Domain;
using FootbalTycoon.Enums;
using UnityEngine;
using Xunit;

namespace FootbalTycoon.Tests
{
	/// <summary>
	/// Older saves in Documents/AppModel.json, converted at start.
	/// </summary>
	public class LegacyTests
	{
		/// <summary>
		/// Every legacy player has the same avatar and birth date; only names and fitness differ.
		/// </summary>
		private static object Player(string firstName, string lastName, float fitness)
		{
			return new {FirstName = firstName, LastName = lastName, Avatar = new {FaceIndex = 1, FacialHairIndex = 2, HairIndex = 3}, BirthDate = new DateTime(1980, 6, 1), CurrentAge = 40, CurrentFitness = fitness};
		}

		private static object Team(string name, params object[] players)
		{
			// Players are wrapped in objects with a Player property, so a null entry becomes a
			// slot whose player is null.
			return new {Name = name, Jersey = new {Pattern = 1, PatternColor = new {ColorIndex = 2}, BackColor = new {ColorIndex = 3}, SponsorIndex = 4}, TeamPlayers = players.Select(p => new {Player = p}).ToArray()};
		}

		private static object Match(object home, object away, params object[] result)
		{
			// No result teams gives a null MatchResult; otherwise the teams are kept in the order
			// given.
			return new {HomeTeam = home, AwayTeam = away, MatchResult = result.Length == 0 ? null : new {Teams = result}};
		}

		private static readonly object Own = Team("Own FC");
		// Rivals' empty roster slots (null) are left out of their names and fitness.
		private static readonly object RivalA = Team("Rival A", Player("John", "Smith", 10.5f), null, Player("Kim", "Lee", 20.75f));
		/// <summary>
		/// RivalB's fitness and names come from its one filled slot.
		/// </summary>
		private static readonly object RivalB = Team("Rival B", Player("Ann", "Berg", 1f), null);

		/// <summary>
		/// Both saves share this league; the cup nests it as OriginLeague.
		/// </summary>
		private static readonly object League = new
		{
			Division = DivisionType.C,
			CurrentRound = 1,
			Ladder = new[]
			{
				new {Team = Own, Rank = 1, Points = 4, LastMatchResults = new[] {MatchResultType.Win, MatchResultType.Draw}},
				new {Team = RivalA, Rank = 2, Points = 1, LastMatchResults = new[] {MatchResultType.Draw}},
				new {Team = RivalB, Rank = 3, Points = 0, LastMatchResults = new MatchResultType[0]}
			},
			Rounds = new[]
			{
				new {Matches = new[] {Match(Own, RivalA, Own, RivalA)}},
				new {Matches = new[] {Match(RivalB, Own)}}
			}
		};

		/// <summary>
		/// Round two reverses the sides of round one, so both matches must point at the same two
		/// team objects.
		/// </summary>
		private static readonly object Cup = new
		{
			CurrentRound = 1,
			OriginLeague = League,
			Rounds = new[]
			{
				new {Matches = new[] {Match(Own, RivalB, RivalB, Own)}},
				new {Matches = new[] {Match(RivalB, Own)}}
			}
		};

		private static object AppModel(object championship)
		{
			// One sponsor object fills every list, and RetiredSponsors holds it twice; the
			// conversion is expected to keep both entries.
			var sponsor = new {Level = 2, Type = SponsorType.Jersey, Company = SponsorCompany.Pepsi, PaymentAmount = 300, PendingPayments = 1};
			return new
			{
				Settings = new {SoundEffectsEnabled = false, MusicEnabled = true, NotificationsEnabled = false},
				User = new
				{
					Name = "Boss", StadiumName = "Arena", Money = 5000, NextMatchTime = new DateTime(2026, 1, 2),
					Fans = new {Amount = 300, CoachReaction = 0.5f, StadiumFacilities = new[] {new {Type = FacilityType.Gym, Level = 2, TicketPrice = 1.5f}}},
					Team = new {Name = "Own FC", WinRecord = 3, Coach = new {Name = "Coach", GamesPlayed = 7, AvatarIndex = 2}, Jersey = new {Pattern = 5, PatternColor = new {ColorIndex = 6}, BackColor = new {ColorIndex = 7}, SponsorIndex = 8}, RetiredPlayers = new[] {Player("Old", "Timer", 3f)}},
					Sponsors = new {ActiveSponsors = new[] {sponsor}, RetiredSponsors = new[] {sponsor, sponsor}, PendingPayments = new[] {sponsor}, SponsorsTable = new[] {sponsor}},
					Trophies = new {Trophies = new[] {new {Place = 1, Year = 2020, Division = DivisionType.B, IsLeague = true}}},
					UserNews = new {NewsEvents = new[] {new {SubIndex = 1}, new {SubIndex = 2}}},
					Championship = championship
				}
			};
		}

		private static string LegacyFile
		{
			get { return Path.Combine(TestGame.Documents, "AppModel.json"); }
		}

		private static League AssertCommonPartsConverted(Championship championship)
		{
			UpdatedAppModel model = TestGame.Model;
			// The legacy file is removed once converted, and each part named below must exist as
			// its own JSON file.
			Assert.False(File.Exists(LegacyFile));
			Assert.All(new[] {"UpdatedAppModel", "StadiumFacilities", "UserChampionships", "UserSponsors", "UserNews", "Team", "Fans", "UserTrophies", "GameSettings", "UserProfile", "UserOffers", "UserLoans", "UserInvestments"},
				part => Assert.True(File.Exists(Path.Combine(TestGame.Documents, part + ".json")), part));

			Assert.Equal(300, model.Fans.Amount);
			Assert.Equal(0.5f, model.Fans.CoachReaction);
			StadiumFacility facility = Assert.Single(model.StadiumFacilities.Facilities);
			Assert.Equal((FacilityType.Gym, 2, 1.5f), (facility.Type, facility.Level, facility.TicketPrice));
			Assert.False(model.Settings.SoundEffectsEnabled);
			Assert.Equal((1, 2, 1, 1), (model.Sponsors.ActiveSponsors.Count, model.Sponsors.RetiredSponsors.Count, model.Sponsors.PendingPayments.Count, model.Sponsors.SponsorsTable.Count));
			Sponsor sponsor = model.Sponsors.ActiveSponsors[0];
			Assert.Equal((2, SponsorType.Jersey, SponsorCompany.Pepsi, 300, 1), (sponsor.Level, sponsor.Type, sponsor.Company, sponsor.PaymentAmount, sponsor.PendingPayments));
			Assert.Equal((1, 2020, DivisionType.B, true), (model.Trophies.Trophies[0].Place, model.Trophies.Trophies[0].Year, model.Trophies.Trophies[0].Division, model.Trophies.Trophies[0].IsLeague));
			Assert.Equal(new[] {1, 2}, model.UserNews.NewsEvents.Select(n => n.SubIndex).ToArray());

			Assert.Equal(("Own FC", 3, "Coach", 7), (model.Team.Name, model.Team.WinRecord, model.Team.Coach.Name, model.Team.Coach.GamesPlayed));
			// The legacy team has no Id; the converted one must carry a GUID.
			Assert.True(Guid.TryParse(model.Team.Id, out _));
			Assert.Equal((5, 6, 7, 8), (model.Team.Jersey.Pattern, model.Team.Jersey.PatternColor.ColorIndex, model.Team.Jersey.BackColor.ColorIndex, model.Team.Jersey.SponsorIndex));
			Player retired = Assert.Single(model.Team.RetiredPlayers);
			// The retired player's birth date becomes its BirthdayYear, and the player links back
			// to the converted team.
			Assert.Equal(("Old", 1980, 3f), (retired.FirstName, retired.BirthdayYear, retired.CurrentFitness));
			Assert.Same(model.Team, retired.Team);
			Assert.Equal(("Boss", "Arena", 5000L, new DateTime(2026, 1, 2)), (model.User.Name, model.User.StadiumName, model.User.Money, model.User.NextMatchTime));

			Assert.Same(championship, model.Championships.Championship);
			// A cup keeps its league in OriginLeague, so both kinds reach the same ladder checks.
			League league = championship as League ?? ((Cup)championship).OriginLeague;
			Assert.Equal((DivisionType.C, 1), (league.Division, league.CurrentRound));
			Assert.Equal(new[] {"Own FC", "Rival A", "Rival B"}, league.Ladder.Select(t => t.Team.Name).ToArray());
			// The own team stays a Team, while rivals turn into RivalTeam objects with distinct
			// GUIDs.
			Assert.IsType<Team>(league.Ladder[0].Team);
			Assert.Equal((1, 4, 2), (league.Ladder[0].Rank, league.Ladder[0].Points, league.Ladder[0].LastMatchResults.Count));
			var rival = Assert.IsType<RivalTeam>(league.Ladder[1].Team);
			Assert.True(Guid.TryParse(rival.Id, out _));
			Assert.NotEqual(rival.Id, ((RivalTeam)league.Ladder[2].Team).Id);
			// Rival A's fitness is 10.5 + 20.75 = 31.25 over its two filled slots, expected as 31;
			// the empty middle slot adds nothing.
			Assert.Equal(31, rival.RivalTeamFitness);
			// Each name is the first initial, a dot, a space and the last name.
			Assert.Equal(new[] {"J. Smith", "K. Lee"}, rival.TeamPlayersNames);
			Assert.Equal(2, league.Rounds.Count);
			Match match = league.Rounds[0].Matches[0];
			// Matches reference the ladder's own team objects, not copies made per match.
			Assert.Same(league.Ladder[0].Team, match.HomeTeam);
			Assert.Same(league.Ladder[1].Team, match.AwayTeam);
			Assert.Equal(new[] {"Own FC", "Rival A"}, match.MatchResult.Teams.Select(t => t.Name).ToArray());
			Assert.Equal("Rival B", league.Rounds[1].Matches[0].HomeTeam.Name);
			return league;
		}

		[Fact]
		public void ACupSaveIsConvertedWithItsLeagueAndCupRounds()
		{
			TestGame.Reset();
			TestGame.Write(TestGame.Documents, "AppModel", AppModel(Cup));

			TestGame.Start();

			var cup = Assert.IsType<Cup>(TestGame.Model.Championships.Championship);
			League league = AssertCommonPartsConverted(cup);
			Assert.Same(league, cup.OriginLeague);
			Assert.Equal(2, cup.Rounds.Count);
			Match first = cup.Rounds[0].Matches[0];
			Assert.IsType<Team>(first.HomeTeam);
			Assert.Equal(("Own FC", "Rival B"), (first.HomeTeam.Name, first.AwayTeam.Name));
			Assert.Equal(new[] {"Rival B", "Own FC"}, first.MatchResult.Teams.Select(t => t.Name).ToArray());
			// Round two's sides are the same objects as round one's, swapped.
			Assert.Same(first.AwayTeam, cup.Rounds[1].Matches[0].HomeTeam);
			Assert.Same(first.HomeTeam, cup.Rounds[1].Matches[0].AwayTeam);
		}

		[Fact]
		public void ALeagueSaveIsConvertedWithTheLeagueAsTheChampionship()
		{
			TestGame.Reset();
			TestGame.Write(TestGame.Documents, "AppModel", AppModel(League));

			TestGame.Start();

			AssertCommonPartsConverted(Assert.IsType<League>(TestGame.Model.Championships.Championship));
		}

		[Fact]
		public void AFileThatFitsNeitherFormatIsKeptAndPlayStartsOnAFreshModel()
		{
			TestGame.Reset();
			// This JSON fits neither legacy format, so conversion is expected to log a [Configs]
			// warning, start from an empty model and leave the file in place.
			TestGame.Write(TestGame.Documents, "AppModel", "{\"User\": {\"Name\": \"Boss\"}}");

			// CaptureLogs collects what Start logs.
			var logs = TestGame.CaptureLogs(TestGame.Start);

			Assert.Contains(logs, log => log.Type == LogType.Warning && log.Message.Contains("[Configs]"));
			Assert.Null(TestGame.Model.User.Name);
			Assert.Null(TestGame.Model.Championships.Championship);
			Assert.True(File.Exists(LegacyFile));
		}
	}
}
