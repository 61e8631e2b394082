/*
 * Boots the game: it sets up logging, input and screen behaviour, builds the player's saved model,
 * and loads game configs before handing control to AppReadyState. The model comes from one of
 * three places. The first is a legacy single-file save named "AppModel", which is converted field
 * by field into the split UpdatedAppModel, saved part by part, and then deleted. The second is the
 * current UpdatedAppModel file, and the third is a fresh model when neither can be used. Each part
 * that has its own Documents file then overrides the matching part of the model. StreamingAssets
 * configs load asynchronously: _configLoadingList tracks the ones still pending, and
 * OnScheduledUpdate polls it, starting in-app purchases and switching state only once it is empty.
 */
using FootbalTycoon.Components.Flurry;
using FootbalTycoon.Components.UnityInApp;
using FootbalTycoon.Configs;
using FootbalTycoon.Domain;
using FootbalTycoon.UI.Tutorial;
using LinqTools;
using MeliorGames;
using MeliorGames.Core;
using MeliorGames.Data;
using MeliorGames.Data.Serialization;
using MeliorGames.InApp;
using MeliorGames.LocalNotifications;
using MeliorGames.Localisation;
using MeliorGames.UI;
using MeliorGames.UI.Diagnostics;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace FootbalTycoon.States
{
    /// <summary>
    /// Startup state. OnStart does all synchronous work and starts the asynchronous config loads,
    /// and the scheduled update ends the state once those loads have all reported back.
    /// </summary>
    public sealed class AppInitializeState : AppState
    {
        #region Fields

        /// <summary>
        /// Config types whose StreamingAssets load has been started but whose callback has not run
        /// yet. Each callback removes only its own type, and an empty list is the only signal
        /// OnScheduledUpdate waits for. List.Remove on a type that is already gone does nothing, so
        /// a second callback for the same type has no effect on the count.
        /// </summary>
        private List<Type> _configLoadingList = new List<Type>();

        #endregion

        #region State Flow

        /// <summary>
        /// Order matters in this method. A model must be applied before LoadSubModels overlays
        /// saved parts onto it, the settings read for sound come after that overlay, and the config
        /// loads start just before the poll that waits on them is scheduled.
        /// </summary>
        protected override void OnStart(params object[] args)
        {
            base.OnStart(args);

            // Writes whatever Texts config is in memory at this moment to Documents. The
            // StreamingAssets copy loaded near the end of this method later replaces
            // AppConfig.Texts, and that copy is not written back here.
            AppConfig.Texts.Save(StorageType.Documents);

            // The DiagnosticCommand runs through the state machine with this state as its
            // argument, before logging is configured and before any model work.
            Controller.StateMachine.Execute<DiagnosticCommand>(this);

            // Every MonoLog line gets this header and a time format from here on. The Exceptions
            // channel is added to whatever channels are already registered.
            MonoLog.Header = "FootbalTycoon ";
            MonoLog.IsUseTimeFormat = true;
            MonoLog.Channels.Add(MonoLogChannel.Exceptions);

            // Only one touch is reported at a time, so input handlers never receive simultaneous
            // touches.
            Input.multiTouchEnabled = false;

            Application.targetFrameRate = 6000;
            // runInBackground keeps Unity updating while the app is not focused, which also keeps
            // the config-loading poll running.
            Application.runInBackground = true;

            // Stops the device screen from dimming or locking while the game is open.
            Screen.sleepTimeout = SleepTimeout.NeverSleep;

            // A missing current-format file means either a first launch or a legacy save. In both
            // cases a fresh model at the current data version is applied now, and the legacy
            // branch below may replace it with a converted one.
            if (!Config<UpdatedAppModel, JSonSerializationPolicy, UnityPathResolver, StorageType>.IsExists(StorageType.Documents, UnityConfig<UpdatedAppModel, JSonSerializationPolicy>.GetName()))
            {
                InitModel();
            }

            // Any exception thrown by conversion, loading, applying or migration reaches the catch
            // at the end of this block. That catch logs the exception and applies a fresh model,
            // so an unreadable save loses the saved progress but does not stop the launch.
            try
            {
                // Filled by exactly one of the three paths below: cup conversion, league
                // conversion, or loading the current file.
                UpdatedAppModel updatedAppModel = null;
                // Legacy saves were kept in one file under this fixed name, and whether that file
                // exists decides between conversion and normal loading.
                string atlAppModelName = "AppModel";
                if (Config<Legacy.AppModelLeague, JSonSerializationPolicy, UnityPathResolver, StorageType>.IsExists(StorageType.Documents, atlAppModelName))
                {
                    // The full path of the legacy file combines the Documents folder with the name
                    // plus its serializer extension. It is kept for File.Delete after a successful
                    // conversion.
                    string pathAtlAppModel = Path.Combine(Config<Legacy.AppModelLeague, JSonSerializationPolicy, UnityPathResolver, StorageType>.GetPath(StorageType.Documents), Config<Legacy.AppModelLeague, JSonSerializationPolicy, UnityPathResolver, StorageType>.GetNameWithExtension(atlAppModelName));

                    // The legacy file may hold a cup-shaped or a league-shaped model. The cup
                    // shape is tried first. Any exception in this block, whether from parsing or
                    // from a failed lookup during conversion, goes to the bare catch below, which
                    // parses the same file again with the league shape and rebuilds everything
                    // from scratch.
                    try
                    {
                        Legacy.AppModelCup cupAppModel = Config<Legacy.AppModelCup, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, atlAppModelName);

                        // Each attempt starts from its own new UpdatedAppModel, so fields set
                        // before a cup-conversion failure never reach the league result.
                        updatedAppModel = new UpdatedAppModel();
                        // The Flurry object is carried over as the same reference, not rebuilt.
                        updatedAppModel.Flurry = cupAppModel.Flurry;
                        // Facilities move from the legacy fans object into a top-level
                        // StadiumFacilities list. LoadSubModels later points
                        // Fans.StadiumFacilities back at that list.
                        updatedAppModel.StadiumFacilities = new StadiumFacilities {Facilities = cupAppModel.User.Fans.StadiumFacilities.Select(sf => new StadiumFacility(sf.Type, sf.Level, sf.TicketPrice)).ToList()};
                        // Only these three switches are copied; every other GameSettings value
                        // keeps its default.
                        updatedAppModel.Settings = new GameSettings {SoundEffectsEnabled = cupAppModel.Settings.SoundEffectsEnabled, MusicEnabled = cupAppModel.Settings.MusicEnabled, NotificationsEnabled = cupAppModel.Settings.NotificationsEnabled};
                        // All four sponsor lists are rebuilt field by field with the same mapping.
                        // Each sponsor's Fans is read from updatedAppModel at this point, before
                        // the fans values are copied further down. LoadSubModels later sets
                        // Sponsors.Fans again to the fans instance the model ends up with.
                        updatedAppModel.Sponsors = new UserSponsors
                        {
                            NextSponsorsTableUpdate = cupAppModel.User.Sponsors.NextSponsorsTableUpdate,
                            ActiveSponsors = cupAppModel.User.Sponsors.ActiveSponsors.Select(s => new Sponsor
                            {
                                Level = s.Level,
                                Type = s.Type,
                                Company = s.Company,
                                FansRequirement = s.FansRequirement,
                                PaymentType = s.PaymentType,
                                PaymentAmount = s.PaymentAmount,
                                Fans = updatedAppModel.Fans,
                                NextPaymentTime = s.NextPaymentTime,
                                PendingPayments = s.PendingPayments,
                                IsRetired = s.IsRetired
                            }).ToList(),
                            RetiredSponsors = cupAppModel.User.Sponsors.RetiredSponsors.Select(s => new Sponsor
                            {
                                Level = s.Level,
                                Type = s.Type,
                                Company = s.Company,
                                FansRequirement = s.FansRequirement,
                                PaymentType = s.PaymentType,
                                PaymentAmount = s.PaymentAmount,
                                Fans = updatedAppModel.Fans,
                                NextPaymentTime = s.NextPaymentTime,
                                PendingPayments = s.PendingPayments,
                                IsRetired = s.IsRetired
                            }).ToList(),
                            PendingPayments = cupAppModel.User.Sponsors.PendingPayments.Select(s => new Sponsor
                            {
                                Level = s.Level,
                                Type = s.Type,
                                Company = s.Company,
                                FansRequirement = s.FansRequirement,
                                PaymentType = s.PaymentType,
                                PaymentAmount = s.PaymentAmount,
                                Fans = updatedAppModel.Fans,
                                NextPaymentTime = s.NextPaymentTime,
                                PendingPayments = s.PendingPayments,
                                IsRetired = s.IsRetired
                            }).ToList(),
                            SponsorsTable = cupAppModel.User.Sponsors.SponsorsTable.Select(s => new Sponsor
                            {
                                Level = s.Level,
                                Type = s.Type,
                                Company = s.Company,
                                FansRequirement = s.FansRequirement,
                                PaymentType = s.PaymentType,
                                PaymentAmount = s.PaymentAmount,
                                Fans = updatedAppModel.Fans,
                                NextPaymentTime = s.NextPaymentTime,
                                PendingPayments = s.PendingPayments,
                                IsRetired = s.IsRetired
                            }).ToList()
                        };
                        // Trophy fields are copied one to one, and the list keeps its legacy
                        // order.
                        updatedAppModel.Trophies = new UserTrophies {Trophies = cupAppModel.User.Trophies.Trophies.Select(t => new Trophy {Place = t.Place, Year = t.Year, Division = t.Division, IsLeague = t.IsLeague}).ToList()};
                        // new Stack<T>(source) pushes items in enumeration order, so the last item
                        // enumerated ends up on top. Enumerating a stack yields its top first, so
                        // the source is reversed to keep the newest news on top.
                        updatedAppModel.UserNews = new UserNews
                        {
                            NewsEvents = new Stack<NewsEvent>(cupAppModel.User.UserNews.NewsEvents.Reverse().Select(ne => new NewsEvent {Type = ne.Type, SubIndex = ne.SubIndex, Date = ne.Date})),
                            UnreadNews = new Stack<NewsEvent>(cupAppModel.User.UserNews.UnreadNews.Reverse().Select(ne => new NewsEvent {Type = ne.Type, SubIndex = ne.SubIndex, Date = ne.Date}))
                        };
                        // Fans values are written onto the Fans object the new model already
                        // holds, rather than onto a new instance.
                        updatedAppModel.Fans.Amount = cupAppModel.User.Fans.Amount;
                        updatedAppModel.Fans.CoachReaction = cupAppModel.User.Fans.CoachReaction;
                        updatedAppModel.Fans.NextFansAmountUpdate = cupAppModel.User.Fans.NextFansAmountUpdate;
                        updatedAppModel.Fans.NextPlayerReactionUpdate = cupAppModel.User.Fans.NextPlayerReactionUpdate;
                        updatedAppModel.Fans.PlayerReaction = cupAppModel.User.Fans.PlayerReaction;
                        updatedAppModel.Fans.WinReaction = cupAppModel.User.Fans.WinReaction;
                        // Only name, games played and avatar index are kept for the coach.
                        updatedAppModel.Team.Coach = new Coach {Name = cupAppModel.User.Team.Coach.Name, GamesPlayed = cupAppModel.User.Team.Coach.GamesPlayed, AvatarIndex = cupAppModel.User.Team.Coach.AvatarIndex};
                        // The user's team gets a new random GUID here; no legacy value is used for
                        // the Id.
                        updatedAppModel.Team.Id = Guid.NewGuid().ToString();
                        // Both jersey colours are rebuilt from their colour indexes through
                        // JerseyColor's constructor. Pattern and sponsor index are copied
                        // directly.
                        updatedAppModel.Team.Jersey = new Jersey {Pattern = cupAppModel.User.Team.Jersey.Pattern, PatternColor = new JerseyColor(cupAppModel.User.Team.Jersey.PatternColor.ColorIndex), BackColor = new JerseyColor(cupAppModel.User.Team.Jersey.BackColor.ColorIndex), SponsorIndex = cupAppModel.User.Team.Jersey.SponsorIndex};
                        // Team.Name must be set before the ladder loop below, because that loop
                        // tells the user's team apart from rivals only by comparing names with
                        // this value. If it were left unset, every ladder entry would be built as
                        // a rival.
                        updatedAppModel.Team.Name = cupAppModel.User.Team.Name;
                        updatedAppModel.Team.NextScoutingTableUpdate = cupAppModel.User.Team.NextScoutingTableUpdate;
                        // Only retired players are carried over here, and each one's Team points
                        // back at the new team object. BirthdayYear is taken from BirthDate.Year
                        // rather than copied from a stored field.
                        updatedAppModel.Team.RetiredPlayers = cupAppModel.User.Team.RetiredPlayers.Select(p => new Player
                        {
                            FirstName = p.FirstName, LastName = p.LastName, Role = p.Role, Team = updatedAppModel.Team, Avatar = new PlayerAvatar {FaceIndex = p.Avatar.FaceIndex, FacialHairIndex = p.Avatar.FacialHairIndex, HairIndex = p.Avatar.HairIndex}, BirthDate = p.BirthDate, NextCoachModifierUpdate = p.NextCoachModifierUpdate, NextFitnessUpdate = p.NextFitnessUpdate, BirthdayYear = p.BirthDate.Year, InitialAge = p.InitialAge, CurrentAge = p.CurrentAge, RetireAge = p.RetireAge, Rating = p.Rating, MoraleModifier = p.MoraleModifier, CoachModifier = p.CoachModifier, CurrentFitness = p.CurrentFitness, FitnessByMonths = p.FitnessByMonths
                        }).ToList();
                        updatedAppModel.Team.WinRecord = cupAppModel.User.Team.WinRecord;
                        // A new UserProfile replaces the one on the model and receives the legacy
                        // user's clock times, money and names in the lines that follow.
                        updatedAppModel.User = new UserProfile();
                        updatedAppModel.User.CurrentGameTime = cupAppModel.User.CurrentGameTime;
                        updatedAppModel.User.LastFundraiserTime = cupAppModel.User.LastFundraiserTime;
                        updatedAppModel.User.LastStadiumFacilityUpgradeTime = cupAppModel.User.LastStadiumFacilityUpgradeTime;
                        updatedAppModel.User.Money = cupAppModel.User.Money;
                        updatedAppModel.User.Name = cupAppModel.User.Name;
                        updatedAppModel.User.NextMatchTime = cupAppModel.User.NextMatchTime;
                        updatedAppModel.User.NextNewsPopUpTime = cupAppModel.User.NextNewsPopUpTime;
                        updatedAppModel.User.PlayerQuantityCheckTime = cupAppModel.User.PlayerQuantityCheckTime;
                        updatedAppModel.User.StadiumName = cupAppModel.User.StadiumName;
                        // In the cup shape, Championship is the cup and its OriginLeague is the
                        // league behind it. Both are rebuilt, and the new cup refers to the new
                        // league.
                        Legacy.Cup legacyCup = cupAppModel.User.Championship;
                        Legacy.League legacyLeague = cupAppModel.User.Championship.OriginLeague;
                        // The league is created empty first so the cup initializer can reference
                        // it. Its fields are filled in right after.
                        League league = new League();

                        // Cup rounds start empty and are filled by the cup round loop further
                        // down.
                        Domain.Cup cup = new Domain.Cup {OriginLeague = league, CurrentRound = legacyCup.CurrentRound, IsFinished = legacyCup.IsFinished, LeagueStartDate = legacyCup.LeagueStartDate, NextRoundTime = legacyCup.NextRoundTime, Rounds = new List<Round>()};
                        league.NextRoundTime = legacyLeague.NextRoundTime;
                        league.LeagueStartDate = legacyLeague.LeagueStartDate;
                        league.IsFinished = legacyLeague.IsFinished;
                        league.Rounds = new List<Round>();
                        league.CurrentRound = legacyLeague.CurrentRound;
                        league.Division = legacyLeague.Division;
                        // The ladder starts empty and receives one entry per legacy ladder row, in
                        // legacy order.
                        league.Ladder = new List<LeagueTeam>();

                        // Each ladder row becomes a LeagueTeam that wraps either the user's own
                        // Team instance or a new RivalTeam. The standings are copied onto the same
                        // entry object after it is added to the ladder.
                        foreach (Legacy.LeagueTeam leagueTeam in legacyLeague.Ladder)
                        {
                            LeagueTeam localDomainLeagueTeam;
                            // Name equality is the only link between a legacy team and the user's
                            // team, so a rival sharing the user's team name would be treated as
                            // the user's team.
                            if (leagueTeam.Team.Name != updatedAppModel.Team.Name)
                            {
                                // A rival keeps only a summary: a new GUID, its jersey, the total
                                // CurrentFitness of the slots that hold a player, and those
                                // players' shortened names. For example, slots with fitness 80.5
                                // and 70.7 plus one empty slot give 151.2, and the int cast drops
                                // the fraction to 151.
                                RivalTeam rivalTeam = new RivalTeam {Id = Guid.NewGuid().ToString(), Name = leagueTeam.Team.Name, Jersey = new Jersey {Pattern = leagueTeam.Team.Jersey.Pattern, PatternColor = new JerseyColor(leagueTeam.Team.Jersey.PatternColor.ColorIndex), BackColor = new JerseyColor(leagueTeam.Team.Jersey.BackColor.ColorIndex), SponsorIndex = leagueTeam.Team.Jersey.SponsorIndex}, RivalTeamFitness = (int) leagueTeam.Team.TeamPlayers.Where(s => s.Player != null).Sum(s => s.Player.CurrentFitness), TeamPlayersNames = leagueTeam.Team.TeamPlayers.Where(tp => tp.Player != null).Select(tp => tp.Player.ShortenedFullName).ToList()};
                                localDomainLeagueTeam = LeagueTeam.CreateLeagueTeam(rivalTeam);
                            }
                            else
                            {
                                // The user's row wraps the same Team instance that is stored on
                                // the model, so league entries and the model share one object.
                                localDomainLeagueTeam = LeagueTeam.CreateLeagueTeam(updatedAppModel.Team);
                            }

                            league.Ladder.Add(localDomainLeagueTeam);
                            // Rank, results, points, goals and recent results are copied as they
                            // stand. Nothing is recomputed from the matches.
                            localDomainLeagueTeam.Rank = leagueTeam.Rank;
                            localDomainLeagueTeam.Wins = leagueTeam.Wins;
                            localDomainLeagueTeam.Draws = leagueTeam.Draws;
                            localDomainLeagueTeam.Losses = leagueTeam.Losses;
                            localDomainLeagueTeam.GamesPlayed = leagueTeam.GamesPlayed;
                            localDomainLeagueTeam.Points = leagueTeam.Points;
                            localDomainLeagueTeam.GoalsScored = leagueTeam.GoalsScored;
                            localDomainLeagueTeam.GoalsReceived = leagueTeam.GoalsReceived;
                            localDomainLeagueTeam.LastMatchResults = leagueTeam.LastMatchResults;
                        }

                        // League rounds keep their order. Each match finds its teams again by name
                        // in the new ladder, so matches and standings share the same team objects.
                        foreach (Legacy.Round legacyRound in legacyLeague.Rounds)
                        {

                            List<Match> localRoundMatches = new List<Match>();
                            foreach (Legacy.Match legacyMatch in legacyRound.Matches)
                            {
                                Match match = new Match();

                                // FirstOrDefault returns the first ladder entry with that name, or
                                // null when none matches. A null entry makes the .Team access just
                                // below throw, which abandons this conversion attempt.
                                LeagueTeam leagueTeamAway = league.Ladder.FirstOrDefault(t => t.Team.Name == legacyMatch.AwayTeam.Name);
                                LeagueTeam leagueTeamHome = league.Ladder.FirstOrDefault(t => t.Team.Name == legacyMatch.HomeTeam.Name);
                                match.AwayTeam = leagueTeamAway.Team;
                                match.HomeTeam = leagueTeamHome.Team;
                                // A match whose legacy result is null keeps no result. When a
                                // result exists, its two teams are mapped in legacy order,
                                // Teams[0] then Teams[1].
                                if (legacyMatch.MatchResult != null)
                                {
                                    LeagueTeam firstLocalDomainLeagueTeam = league.Ladder.FirstOrDefault(t => t.Team.Name == legacyMatch.MatchResult.Teams[0].Name);
                                    LeagueTeam secondLocalDomainLeagueTeam = league.Ladder.FirstOrDefault(t => t.Team.Name == legacyMatch.MatchResult.Teams[1].Name);
                                    // The result teams are the same objects as the ladder teams,
                                    // looked up by name.
                                    match.MatchResult = new MatchResult {Teams = new IChampionshipTeam[] {firstLocalDomainLeagueTeam.Team, secondLocalDomainLeagueTeam.Team}};
                                }

                                localRoundMatches.Add(match);
                            }
                            // One new Round per legacy round, holding the matches rebuilt from it.
                            league.Rounds.Add(new Round {Matches = localRoundMatches});
                        }
                        // Cup participants are collected from the first round's matches only.
                        // Every team that appears in later rounds is therefore looked up in this
                        // first-round list.
                        List<IChampionshipTeam> localChampionshipTeams = new List<IChampionshipTeam>();
                        foreach (Legacy.Match legacyMatch in legacyCup.Rounds[0].Matches)
                        {
                            // Each participant other than the user's team becomes a new RivalTeam
                            // with its own GUID, separate from any league ladder rival that has
                            // the same name. The user's team is added as the shared Team instance.
                            foreach (Legacy.Team legacyTeam in legacyMatch.Participants)
                            {
                                RivalTeam rivalTeam = new RivalTeam();
                                if (legacyTeam.Name != updatedAppModel.Team.Name)
                                {
                                    rivalTeam.Id = Guid.NewGuid().ToString();
                                    rivalTeam.Name = legacyTeam.Name;
                                    rivalTeam.Jersey = new Jersey {Pattern = legacyTeam.Jersey.Pattern, PatternColor = new JerseyColor(legacyTeam.Jersey.PatternColor.ColorIndex), BackColor = new JerseyColor(legacyTeam.Jersey.BackColor.ColorIndex), SponsorIndex = legacyTeam.Jersey.SponsorIndex};
                                    // Same fitness total as in the ladder: only slots with a
                                    // player count, and the sum is truncated to int.
                                    rivalTeam.RivalTeamFitness = (int) legacyTeam.TeamPlayers.Where(s => s.Player != null).Sum(s => s.Player.CurrentFitness);
                                    rivalTeam.TeamPlayersNames = legacyTeam.TeamPlayers.Where(tp => tp.Player != null).Select(tp => tp.Player.ShortenedFullName).ToList();
                                    localChampionshipTeams.Add(rivalTeam);
                                }
                                else
                                {
                                    localChampionshipTeams.Add(updatedAppModel.Team);
                                }
                            }
                        }

                        // Cup matches look up their teams by name in the first-round list. Unlike
                        // the league loop, the FirstOrDefault result is stored directly, so an
                        // unknown name leaves a null team on the match instead of throwing.
                        foreach (Legacy.Round round in legacyCup.Rounds)
                        {
                            List<Match> localRoundMatches = new List<Match>();
                            foreach (Legacy.Match legacyMatch in round.Matches)
                            {
                                Match match = new Match();

                                match.AwayTeam = localChampionshipTeams.FirstOrDefault(t => t.Name == legacyMatch.AwayTeam.Name);
                                match.HomeTeam = localChampionshipTeams.FirstOrDefault(t => t.Name == legacyMatch.HomeTeam.Name);
                                if (legacyMatch.MatchResult != null)
                                {
                                    // Result teams are looked up the same way and kept in legacy
                                    // order. A name that is not found gives a null entry in the
                                    // result array.
                                    IChampionshipTeam firstChampionshipTeam = localChampionshipTeams.FirstOrDefault(t => t.Name == legacyMatch.MatchResult.Teams[0].Name);
                                    IChampionshipTeam secondChampionshipTeam = localChampionshipTeams.FirstOrDefault(t => t.Name == legacyMatch.MatchResult.Teams[1].Name);
                                    match.MatchResult = new MatchResult {Teams = new IChampionshipTeam[] {firstChampionshipTeam, secondChampionshipTeam}};
                                }

                                localRoundMatches.Add(match);
                            }
                            // Cup rounds are added in legacy order, matching the cup's
                            // CurrentRound index copied above.
                            cup.Rounds.Add(new Round {Matches = localRoundMatches});
                        }
                        // The converted cup, with its rebuilt origin league inside, becomes the
                        // user's championship.
                        updatedAppModel.Championships = new UserChampionships {Championship = cup};
                    }
                    catch
                    {
                        // League-shaped fallback. The same file is parsed with the league type,
                        // and all non-championship parts are converted exactly as in the cup
                        // branch. An exception here is not caught locally and goes to the outer
                        // catch, which replaces the model with a fresh one.
                        Legacy.AppModelLeague appModelLeague = Config<Legacy.AppModelLeague, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, atlAppModelName);
                        // This attempt starts from a fresh model, so nothing from the failed cup
                        // attempt carries over.
                        updatedAppModel = new UpdatedAppModel();
                        updatedAppModel.Flurry = appModelLeague.Flurry;
                        updatedAppModel.StadiumFacilities = new StadiumFacilities {Facilities = appModelLeague.User.Fans.StadiumFacilities.Select(sf => new StadiumFacility(sf.Type, sf.Level, sf.TicketPrice)).ToList()};
                        updatedAppModel.Settings = new GameSettings {SoundEffectsEnabled = appModelLeague.Settings.SoundEffectsEnabled, MusicEnabled = appModelLeague.Settings.MusicEnabled, NotificationsEnabled = appModelLeague.Settings.NotificationsEnabled};
                        // Same four-list sponsor rebuild as the cup branch, with each sponsor's
                        // Fans read from the new model before the fans values are copied.
                        updatedAppModel.Sponsors = new UserSponsors
                        {
                            NextSponsorsTableUpdate = appModelLeague.User.Sponsors.NextSponsorsTableUpdate,
                            ActiveSponsors = appModelLeague.User.Sponsors.ActiveSponsors.Select(s => new Sponsor
                            {
                                Level = s.Level,
                                Type = s.Type,
                                Company = s.Company,
                                FansRequirement = s.FansRequirement,
                                PaymentType = s.PaymentType,
                                PaymentAmount = s.PaymentAmount,
                                Fans = updatedAppModel.Fans,
                                NextPaymentTime = s.NextPaymentTime,
                                PendingPayments = s.PendingPayments,
                                IsRetired = s.IsRetired
                            }).ToList(),
                            RetiredSponsors = appModelLeague.User.Sponsors.RetiredSponsors.Select(s => new Sponsor
                            {
                                Level = s.Level,
                                Type = s.Type,
                                Company = s.Company,
                                FansRequirement = s.FansRequirement,
                                PaymentType = s.PaymentType,
                                PaymentAmount = s.PaymentAmount,
                                Fans = updatedAppModel.Fans,
                                NextPaymentTime = s.NextPaymentTime,
                                PendingPayments = s.PendingPayments,
                                IsRetired = s.IsRetired
                            }).ToList(),
                            PendingPayments = appModelLeague.User.Sponsors.PendingPayments.Select(s => new Sponsor
                            {
                                Level = s.Level,
                                Type = s.Type,
                                Company = s.Company,
                                FansRequirement = s.FansRequirement,
                                PaymentType = s.PaymentType,
                                PaymentAmount = s.PaymentAmount,
                                Fans = updatedAppModel.Fans,
                                NextPaymentTime = s.NextPaymentTime,
                                PendingPayments = s.PendingPayments,
                                IsRetired = s.IsRetired
                            }).ToList(),
                            SponsorsTable = appModelLeague.User.Sponsors.SponsorsTable.Select(s => new Sponsor
                            {
                                Level = s.Level,
                                Type = s.Type,
                                Company = s.Company,
                                FansRequirement = s.FansRequirement,
                                PaymentType = s.PaymentType,
                                PaymentAmount = s.PaymentAmount,
                                Fans = updatedAppModel.Fans,
                                NextPaymentTime = s.NextPaymentTime,
                                PendingPayments = s.PendingPayments,
                                IsRetired = s.IsRetired
                            }).ToList()
                        };
                        updatedAppModel.Trophies = new UserTrophies {Trophies = appModelLeague.User.Trophies.Trophies.Select(t => new Trophy {Place = t.Place, Year = t.Year, Division = t.Division, IsLeague = t.IsLeague}).ToList()};
                        // Both stacks are built from reversed sources, for the same top-of-stack
                        // reason given in the cup branch.
                        updatedAppModel.UserNews = new UserNews
                        {
                            NewsEvents = new Stack<NewsEvent>(appModelLeague.User.UserNews.NewsEvents.Reverse().Select(ne => new NewsEvent {Type = ne.Type, SubIndex = ne.SubIndex, Date = ne.Date})),
                            UnreadNews = new Stack<NewsEvent>(appModelLeague.User.UserNews.UnreadNews.Reverse().Select(ne => new NewsEvent {Type = ne.Type, SubIndex = ne.SubIndex, Date = ne.Date}))
                        };
                        // As in the cup branch, the fans values go onto the Fans object the model
                        // already holds.
                        updatedAppModel.Fans.Amount = appModelLeague.User.Fans.Amount;
                        updatedAppModel.Fans.CoachReaction = appModelLeague.User.Fans.CoachReaction;
                        updatedAppModel.Fans.NextFansAmountUpdate = appModelLeague.User.Fans.NextFansAmountUpdate;
                        updatedAppModel.Fans.NextPlayerReactionUpdate = appModelLeague.User.Fans.NextPlayerReactionUpdate;
                        updatedAppModel.Fans.PlayerReaction = appModelLeague.User.Fans.PlayerReaction;
                        updatedAppModel.Fans.WinReaction = appModelLeague.User.Fans.WinReaction;
                        updatedAppModel.Team.Coach = new Coach {Name = appModelLeague.User.Team.Coach.Name, GamesPlayed = appModelLeague.User.Team.Coach.GamesPlayed, AvatarIndex = appModelLeague.User.Team.Coach.AvatarIndex};
                        // A new GUID for the user's team, as in the cup branch.
                        updatedAppModel.Team.Id = Guid.NewGuid().ToString();
                        updatedAppModel.Team.Jersey = new Jersey {Pattern = appModelLeague.User.Team.Jersey.Pattern, PatternColor = new JerseyColor(appModelLeague.User.Team.Jersey.PatternColor.ColorIndex), BackColor = new JerseyColor(appModelLeague.User.Team.Jersey.BackColor.ColorIndex), SponsorIndex = appModelLeague.User.Team.Jersey.SponsorIndex};
                        // This must be set before the ladder loop below, which separates the
                        // user's team from rivals by this name.
                        updatedAppModel.Team.Name = appModelLeague.User.Team.Name;
                        updatedAppModel.Team.NextScoutingTableUpdate = appModelLeague.User.Team.NextScoutingTableUpdate;
                        updatedAppModel.Team.RetiredPlayers = appModelLeague.User.Team.RetiredPlayers.Select(p => new Player
                        {
                            FirstName = p.FirstName, LastName = p.LastName, Role = p.Role, Team = updatedAppModel.Team, Avatar = new PlayerAvatar {FaceIndex = p.Avatar.FaceIndex, FacialHairIndex = p.Avatar.FacialHairIndex, HairIndex = p.Avatar.HairIndex}, BirthDate = p.BirthDate, NextCoachModifierUpdate = p.NextCoachModifierUpdate, NextFitnessUpdate = p.NextFitnessUpdate, BirthdayYear = p.BirthDate.Year, InitialAge = p.InitialAge, CurrentAge = p.CurrentAge, RetireAge = p.RetireAge, Rating = p.Rating, MoraleModifier = p.MoraleModifier, CoachModifier = p.CoachModifier, CurrentFitness = p.CurrentFitness, FitnessByMonths = p.FitnessByMonths
                        }).ToList();
                        updatedAppModel.Team.WinRecord = appModelLeague.User.Team.WinRecord;
                        updatedAppModel.User = new UserProfile();
                        updatedAppModel.User.CurrentGameTime = appModelLeague.User.CurrentGameTime;
                        updatedAppModel.User.LastFundraiserTime = appModelLeague.User.LastFundraiserTime;
                        updatedAppModel.User.LastStadiumFacilityUpgradeTime = appModelLeague.User.LastStadiumFacilityUpgradeTime;
                        updatedAppModel.User.Money = appModelLeague.User.Money;
                        updatedAppModel.User.Name = appModelLeague.User.Name;
                        updatedAppModel.User.NextMatchTime = appModelLeague.User.NextMatchTime;
                        updatedAppModel.User.NextNewsPopUpTime = appModelLeague.User.NextNewsPopUpTime;
                        updatedAppModel.User.PlayerQuantityCheckTime = appModelLeague.User.PlayerQuantityCheckTime;
                        updatedAppModel.User.StadiumName = appModelLeague.User.StadiumName;
                        // Declared once and reassigned for each round in the loop below.
                        List<Match> localRoundMatches;
                        // In the league shape, Championship is the league itself, with no cup
                        // wrapped around it.
                        Legacy.League legacyLeague = appModelLeague.User.Championship;

                        // Built in one initializer because no cup needs to reference it first.
                        // Rounds and ladder start empty.
                        Domain.League league = new Domain.League {NextRoundTime = legacyLeague.NextRoundTime, LeagueStartDate = legacyLeague.LeagueStartDate, IsFinished = legacyLeague.IsFinished, Rounds = new List<Round>(), CurrentRound = legacyLeague.CurrentRound, Division = legacyLeague.Division, Ladder = new List<LeagueTeam>()};
                        // Same ladder rebuild as the cup branch's origin league. The user's team
                        // is matched by name, and each rival gets a new GUID, summed fitness and
                        // player names.
                        foreach (Legacy.LeagueTeam leagueTeam in legacyLeague.Ladder)
                        {
                            LeagueTeam localDomainLeagueTeam;
                            if (leagueTeam.Team.Name != updatedAppModel.Team.Name)
                            {
                                RivalTeam rivalTeam = new RivalTeam {Id = Guid.NewGuid().ToString(), Name = leagueTeam.Team.Name, Jersey = new Jersey {Pattern = leagueTeam.Team.Jersey.Pattern, PatternColor = new JerseyColor(leagueTeam.Team.Jersey.PatternColor.ColorIndex), BackColor = new JerseyColor(leagueTeam.Team.Jersey.BackColor.ColorIndex), SponsorIndex = leagueTeam.Team.Jersey.SponsorIndex}, RivalTeamFitness = (int) leagueTeam.Team.TeamPlayers.Where(s => s.Player != null).Sum(s => s.Player.CurrentFitness), TeamPlayersNames = leagueTeam.Team.TeamPlayers.Where(tp => tp.Player != null).Select(tp => tp.Player.ShortenedFullName).ToList()};
                                localDomainLeagueTeam = LeagueTeam.CreateLeagueTeam(rivalTeam);
                            }
                            else
                            {
                                localDomainLeagueTeam = LeagueTeam.CreateLeagueTeam(updatedAppModel.Team);
                            }

                            league.Ladder.Add(localDomainLeagueTeam);
                            localDomainLeagueTeam.Rank = leagueTeam.Rank;
                            localDomainLeagueTeam.Wins = leagueTeam.Wins;
                            localDomainLeagueTeam.Draws = leagueTeam.Draws;
                            localDomainLeagueTeam.Losses = leagueTeam.Losses;
                            localDomainLeagueTeam.GamesPlayed = leagueTeam.GamesPlayed;
                            localDomainLeagueTeam.Points = leagueTeam.Points;
                            localDomainLeagueTeam.GoalsScored = leagueTeam.GoalsScored;
                            localDomainLeagueTeam.GoalsReceived = leagueTeam.GoalsReceived;
                            localDomainLeagueTeam.LastMatchResults = leagueTeam.LastMatchResults;
                        }

                        // Same name lookups as the cup branch's league rounds. Here a missing name
                        // throws and ends in the outer catch, which drops the conversion and
                        // applies a fresh model.
                        foreach (Legacy.Round legacyRound in legacyLeague.Rounds)
                        {
                            localRoundMatches = new List<Match>();
                            foreach (Legacy.Match legacyMatch in legacyRound.Matches)
                            {
                                Match match = new Match();

                                LeagueTeam leagueTeamAway = league.Ladder.FirstOrDefault(t => t.Team.Name == legacyMatch.AwayTeam.Name);
                                LeagueTeam leagueTeamHome = league.Ladder.FirstOrDefault(t => t.Team.Name == legacyMatch.HomeTeam.Name);
                                match.AwayTeam = leagueTeamAway.Team;
                                match.HomeTeam = leagueTeamHome.Team;
                                if (legacyMatch.MatchResult != null)
                                {
                                    LeagueTeam firstLocalDomainLeagueTeam = league.Ladder.FirstOrDefault(t => t.Team.Name == legacyMatch.MatchResult.Teams[0].Name);
                                    LeagueTeam secondLocalDomainLeagueTeam = league.Ladder.FirstOrDefault(t => t.Team.Name == legacyMatch.MatchResult.Teams[1].Name);
                                    match.MatchResult = new MatchResult {Teams = new IChampionshipTeam[] {firstLocalDomainLeagueTeam.Team, secondLocalDomainLeagueTeam.Team}};
                                }

                                localRoundMatches.Add(match);
                            }
                            league.Rounds.Add(new Round {Matches = localRoundMatches});
                        }
                        // The league itself becomes the user's championship.
                        updatedAppModel.Championships = new UserChampionships {Championship = league};
                    }

                    // The converted model becomes Controller.Model. Each part is then saved to its
                    // own Documents file, which is the layout LoadSubModels reads back later in
                    // this method. Offers, Loans and Investments are saved with whatever the new
                    // model holds, since no conversion code fills them.
                    Controller.Model = updatedAppModel;
                    Controller.Model.StadiumFacilities.Save(StorageType.Documents);
                    Controller.Model.Championships.Save(StorageType.Documents);
                    Controller.Model.Sponsors.Save(StorageType.Documents);
                    Controller.Model.UserNews.Save(StorageType.Documents);
                    Controller.Model.Team.Save(StorageType.Documents);
                    Controller.Model.Fans.Save(StorageType.Documents);
                    Controller.Model.Trophies.Save(StorageType.Documents);
                    Controller.Model.Settings.Save(StorageType.Documents);
                    Controller.Model.User.Save(StorageType.Documents);
                    Controller.Model.Offers.Save(StorageType.Documents);
                    Controller.Model.Loans.Save(StorageType.Documents);
                    Controller.Model.Investments.Save(StorageType.Documents);
                    // The model itself is saved after its parts.
                    Controller.Model.Save();

                    // The legacy file is deleted last. If any save above throws, control skips
                    // this line, so the legacy file stays in place and is found again on the next
                    // start.
                    File.Delete(pathAtlAppModel);
                }
                else
                {
                    // Normal path: the current-format model is loaded from Documents. A missing or
                    // unreadable file throws, and the catch below handles it.
                    updatedAppModel = Config<UpdatedAppModel, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<UpdatedAppModel, JSonSerializationPolicy>.GetName());
                }

                // Applied on both paths. On the conversion path Controller.Model was already
                // assigned, and the model still goes through the controller's apply method here.
                Controller.ApplyModel(updatedAppModel);
                // An older save is brought up to the current data version. For example, a save at
                // version 2 with ClienDataVersion 3 is migrated, while a save at 3 or higher is
                // left alone.
                if (updatedAppModel.DataVersion < AppConfig.ClienDataVersion)
                {
                    MigrationModel(updatedAppModel);
                }
            }
            catch (Exception e)
            {
                // The exception goes to the Configs channel as a warning. The save is then
                // replaced by a fresh model at the current data version, and the migration check
                // is not reached on this path.
                MonoLog.LogWarning(MonoLogChannel.Configs, e.ToString());
                InitModel();
            }

            // Both handlers are registered only after a model is in place.
            UIManager.AddHandler(MonoSingleton<TutorialManager>.Instance);
            UIManager.AddHandler(MonoSingleton<AppController>.Instance);

            // Each part saved in its own file now overrides the matching part of
            // UpdatedAppModel.Instance, and the cross links between parts are restored.
            LoadSubModels();

            // The sound switches are read from Controller.Model.Settings only after LoadSubModels
            // has run.
            MonoSingleton<SoundManager>.Instance.IsSoundEffectEnabled = Controller.Model.Settings.SoundEffectsEnabled;
            MonoSingleton<SoundManager>.Instance.IsBackgroundMusicEnabled = Controller.Model.Settings.MusicEnabled;
            MonoSingleton<SoundManager>.Instance.PlayMusic(MusicTheme.Game);
            // Notifications scheduled in an earlier session are cancelled at every start.
            MonoSingleton<LocalNotificationsController>.Instance.CancelScheduledNotifications();

            // The grace period is reset at every start from AppConfig.Ads as it is in memory now.
            // The StreamingAssets load started on the next line replaces AppConfig.Ads
            // asynchronously, after this value has been taken.
            Controller.Model.PracticeInterstitialGracePeriod = AppConfig.Ads.PracticeAdFreeTime;
            // Fills _configLoadingList before starting any load, and the poll scheduled next waits
            // for that list to empty.
            LoadStreamingAssetsConfigs();
            // Starts polling OnScheduledUpdate with no delay, so the pending list is checked from
            // the next update onward.
            ScheduleUpdate(0f, true);
        }

        /// <summary>
        /// Runs until every StreamingAssets config callback has reported back. The first update
        /// that sees an empty list stops the polling before starting in-app setup, so later updates
        /// do not repeat it. If any load never calls back, the state stays here.
        /// </summary>
        protected override void OnScheduledUpdate()
        {
            base.OnScheduledUpdate();

            if (_configLoadingList.Count == 0)
            {
                UnscheduleUpdate();
                InitializeInApp();
            }
        }

        #endregion

        /// <summary>
        /// Sets the Unity in-app provider, then gives the controller a catalog built from
        /// AppConfig.InApp. Because this runs only after all config callbacks, that config is the
        /// copy loaded from StreamingAssets. Products are split into consumable and non-consumable
        /// lists, and a product of any other kind is left out. Switching to AppReadyState is the
        /// last step of startup.
        /// </summary>
        private void InitializeInApp()
        {
            // The provider is set before InitializeController receives the catalog.
            MonoSingleton<InAppController>.Instance.SetInAppProvider(new UnityInAppController());
            // Example: an InAppInfoMap with keys A and B marked Consumable and C marked
            // NonConsumable yields Consumable: [A, B] and NonConsumable: [C], each list in the
            // map's enumeration order. A kind with no products still gets an empty list.
            Dictionary<InAppProductKind, List<InAppProductType>> productCatalog = new Dictionary<InAppProductKind, List<InAppProductType>>
            {
                {InAppProductKind.Consumable, AppConfig.InApp.InAppInfoMap.Where(iap => iap.Value.ProductKind == InAppProductKind.Consumable).Select(iap => iap.Key).ToList()},
                {InAppProductKind.NonConsumable, AppConfig.InApp.InAppInfoMap.Where(iap => iap.Value.ProductKind == InAppProductKind.NonConsumable).Select(iap => iap.Key).ToList()}
            };
            MonoSingleton<InAppController>.Instance.InitializeController(productCatalog);
            // Leaving this state is the final step, taken only after in-app setup has been
            // started.
            Controller.StateMachine.ApplyState<AppReadyState>();
        }

        #region Methods

        private void InitializeFirebase()
        {
        }

        /// <summary>
        /// Writes every AppConfig section except Texts into StreamingAssets, each under the default
        /// name of its config type. These are the same names LoadStreamingAssetsConfigs reads back.
        /// </summary>
        private void SaveConfigs()
        {
            AppConfig.Ads.Save(StorageType.StreamingAssets, UnityConfig<AdConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Notifications.Save(StorageType.StreamingAssets, UnityConfig<NotificationsConfig, JSonSerializationPolicy>.GetName());
            AppConfig.InApp.Save(StorageType.StreamingAssets, UnityConfig<InAppConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Sponsors.Save(StorageType.StreamingAssets, UnityConfig<SponsorsConfig, JSonSerializationPolicy>.GetName());
            AppConfig.News.Save(StorageType.StreamingAssets, UnityConfig<NewsConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Players.Save(StorageType.StreamingAssets, UnityConfig<PlayersConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Team.Save(StorageType.StreamingAssets, UnityConfig<TeamConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Colors.Save(StorageType.StreamingAssets, UnityConfig<ColorsConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Match.Save(StorageType.StreamingAssets, UnityConfig<MatchConfig, JSonSerializationPolicy>.GetName());
            AppConfig.General.Save(StorageType.StreamingAssets, UnityConfig<GeneralConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Fans.Save(StorageType.StreamingAssets, UnityConfig<FansConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Leagues.Save(StorageType.StreamingAssets, UnityConfig<LeaguesConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Cup.Save(StorageType.StreamingAssets, UnityConfig<CupConfig, JSonSerializationPolicy>.GetName());
            AppConfig.StadiumFacilities.Save(StorageType.StreamingAssets, UnityConfig<StadiumFacilitiesConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Practice.Save(StorageType.StreamingAssets, UnityConfig<PracticeConfig, JSonSerializationPolicy>.GetName());
            AppConfig.FundRaiser.Save(StorageType.StreamingAssets, UnityConfig<FundRaiserConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Flurry.Save(StorageType.StreamingAssets, UnityConfig<FlurryConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Review.Save(StorageType.StreamingAssets, UnityConfig<ReviewConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Luxury.Save(StorageType.StreamingAssets, UnityConfig<LuxuryConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Offers.Save(StorageType.StreamingAssets, UnityConfig<OffersConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Loans.Save(StorageType.StreamingAssets, UnityConfig<LoansConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Investments.Save(StorageType.StreamingAssets, UnityConfig<InvestmentsConfig, JSonSerializationPolicy>.GetName());
            AppConfig.UnexpectedExpenses.Save(StorageType.StreamingAssets, UnityConfig<UnexpectedExpensesConfig, JSonSerializationPolicy>.GetName());
            AppConfig.TransferMarket.Save(StorageType.StreamingAssets, UnityConfig<TransferMarketConfig, JSonSerializationPolicy>.GetName());
        }

        /// <summary>
        /// Loads each AppConfig section by giving Config.Load the default file name and a download
        /// address. The texts address is looked up in TextsConfig.UrlByLanguageType for the current
        /// localisation language. Each assignment replaces the whole section on AppConfig, and the
        /// loads run one after another in this order.
        /// </summary>
        private void LoadRemoteConfigs()
        {
            AppConfig.Ads = Config<AdConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<AdConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/AdConfig.json?dl=1");
            AppConfig.Notifications = Config<NotificationsConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<NotificationsConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/NotificationsConfig.json?dl=1");
            // The texts source depends on the language chosen in LocalisationController, so a
            // change of language changes which address is read.
            AppConfig.Texts = Config<TextsConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<TextsConfig, JSonSerializationPolicy>.GetName(), TextsConfig.UrlByLanguageType[MonoSingleton<LocalisationController>.Instance.LocalisationData.LanguageType]);
            AppConfig.InApp = Config<InAppConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<InAppConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/InAppConfig.json?dl=1");
            AppConfig.Sponsors = Config<SponsorsConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<SponsorsConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/SponsorsConfig.json?dl=1");
            AppConfig.News = Config<NewsConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<NewsConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/NewsConfig.json?dl=1");
            AppConfig.Players = Config<PlayersConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<PlayersConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/PlayersConfig.json?dl=1");
            AppConfig.Team = Config<TeamConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<TeamConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/TeamConfig.json?dl=1");
            AppConfig.Colors = Config<ColorsConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<ColorsConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/ColorsConfig.json?dl=1");
            AppConfig.Match = Config<MatchConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<MatchConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/MatchConfig.json?dl=1");
            AppConfig.General = Config<GeneralConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<GeneralConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/GeneralConfig.json?dl=1");
            AppConfig.Fans = Config<FansConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<FansConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/FansConfig.json?dl=1");
            AppConfig.Leagues = Config<LeaguesConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<LeaguesConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/LeaguesConfig.json?dl=1");
            AppConfig.Cup = Config<CupConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<CupConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/CupConfig.json?dl=1");
            AppConfig.StadiumFacilities = Config<StadiumFacilitiesConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<StadiumFacilitiesConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/StadiumFacilitiesConfig.json?dl=1");
            AppConfig.Practice = Config<PracticeConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<PracticeConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/PracticeConfig.json?dl=1");
            AppConfig.FundRaiser = Config<FundRaiserConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<FundRaiserConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/FundRaiserConfig.json?dl=1");
            AppConfig.Flurry = Config<FlurryConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<FlurryConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/FlurryConfig.json?dl=1");
            AppConfig.Review = Config<ReviewConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<ReviewConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/ReviewConfig.json?dl=1");
            AppConfig.Luxury = Config<LuxuryConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<LuxuryConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/LuxuryConfig.json?dl=1");
            AppConfig.Offers = Config<OffersConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<OffersConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/SponsorsConfig.json?dl=1");
            AppConfig.Loans = Config<LoansConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<LoansConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/SponsorsConfig.json?dl=1");
            AppConfig.Investments = Config<InvestmentsConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<InvestmentsConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/StadiumFacilitiesConfig.json?dl=1");
            AppConfig.UnexpectedExpenses = Config<UnexpectedExpensesConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<UnexpectedExpensesConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/SponsorsConfig.json?dl=1");
            AppConfig.TransferMarket = Config<TransferMarketConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(UnityConfig<TransferMarketConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/SponsorsConfig.json?dl=1");
        }

        /// <summary>
        /// Marks every config type as pending, then starts one StreamingAssets load per type. Each
        /// callback stores its config on AppConfig and removes its type from the list. All types
        /// are added before any load starts, so a load that calls back immediately still finds its
        /// entry to remove. Adding after starting could leave an entry that nothing removes, and
        /// the state would never advance.
        /// </summary>
        private void LoadStreamingAssetsConfigs()
        {
            // Each type listed here must have a matching load below that removes it. A type added
            // without one keeps the list non-empty, and InitializeInApp would never run.
            _configLoadingList.Add(typeof(AdConfig));
            _configLoadingList.Add(typeof(NotificationsConfig));
            _configLoadingList.Add(typeof(TextsConfig));
            _configLoadingList.Add(typeof(FundRaiserConfig));
            _configLoadingList.Add(typeof(PracticeConfig));
            _configLoadingList.Add(typeof(StadiumFacilitiesConfig));
            _configLoadingList.Add(typeof(CupConfig));
            _configLoadingList.Add(typeof(LeaguesConfig));
            _configLoadingList.Add(typeof(FansConfig));
            _configLoadingList.Add(typeof(GeneralConfig));
            _configLoadingList.Add(typeof(MatchConfig));
            _configLoadingList.Add(typeof(ColorsConfig));
            _configLoadingList.Add(typeof(TeamConfig));
            _configLoadingList.Add(typeof(PlayersConfig));
            _configLoadingList.Add(typeof(NewsConfig));
            _configLoadingList.Add(typeof(SponsorsConfig));
            _configLoadingList.Add(typeof(InAppConfig));
            _configLoadingList.Add(typeof(FlurryConfig));
            _configLoadingList.Add(typeof(ReviewConfig));
            _configLoadingList.Add(typeof(LuxuryConfig));
            _configLoadingList.Add(typeof(OffersConfig));
            _configLoadingList.Add(typeof(LoansConfig));
            _configLoadingList.Add(typeof(InvestmentsConfig));
            _configLoadingList.Add(typeof(UnexpectedExpensesConfig));
            _configLoadingList.Add(typeof(TransferMarketConfig));

            // Controller is passed to each load along with the default file name of the config
            // type. The callback receives the loaded config.
            UnityConfig<AdConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<AdConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.Ads = c;
                // The type is removed only after the config is stored, so an empty list means
                // every AppConfig section has been replaced.
                _configLoadingList.Remove(typeof(AdConfig));
            });
            UnityConfig<NotificationsConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<NotificationsConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.Notifications = c;
                _configLoadingList.Remove(typeof(NotificationsConfig));
            });
            // Texts use a per-language file name: the language type's name followed by
            // TextsConfig. For example, a language type Xyz reads XyzTextsConfig.
            UnityConfig<TextsConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, $"{MonoSingleton<LocalisationController>.Instance.LocalisationData.LanguageType}TextsConfig", c =>
            {
                AppConfig.Texts = c;
                _configLoadingList.Remove(typeof(TextsConfig));
            });
            UnityConfig<FundRaiserConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<FundRaiserConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.FundRaiser = c;
                _configLoadingList.Remove(typeof(FundRaiserConfig));
            });
            UnityConfig<PracticeConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<PracticeConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.Practice = c;
                _configLoadingList.Remove(typeof(PracticeConfig));
            });
            UnityConfig<StadiumFacilitiesConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<StadiumFacilitiesConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.StadiumFacilities = c;
                _configLoadingList.Remove(typeof(StadiumFacilitiesConfig));
            });
            UnityConfig<CupConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<CupConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.Cup = c;
                _configLoadingList.Remove(typeof(CupConfig));
            });
            UnityConfig<LeaguesConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<LeaguesConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.Leagues = c;
                _configLoadingList.Remove(typeof(LeaguesConfig));
            });
            UnityConfig<FansConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<FansConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.Fans = c;
                _configLoadingList.Remove(typeof(FansConfig));
            });
            UnityConfig<GeneralConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<GeneralConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.General = c;
                _configLoadingList.Remove(typeof(GeneralConfig));
            });
            UnityConfig<MatchConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<MatchConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.Match = c;
                _configLoadingList.Remove(typeof(MatchConfig));
            });
            UnityConfig<ColorsConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<ColorsConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.Colors = c;
                _configLoadingList.Remove(typeof(ColorsConfig));
            });
            UnityConfig<TeamConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<TeamConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.Team = c;
                _configLoadingList.Remove(typeof(TeamConfig));
            });
            UnityConfig<PlayersConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<PlayersConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.Players = c;
                _configLoadingList.Remove(typeof(PlayersConfig));
            });
            UnityConfig<NewsConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<NewsConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.News = c;
                _configLoadingList.Remove(typeof(NewsConfig));
            });
            UnityConfig<SponsorsConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<SponsorsConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.Sponsors = c;
                _configLoadingList.Remove(typeof(SponsorsConfig));
            });
            UnityConfig<InAppConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<InAppConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.InApp = c;
                _configLoadingList.Remove(typeof(InAppConfig));
            });
            UnityConfig<FlurryConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<FlurryConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.Flurry = c;
                _configLoadingList.Remove(typeof(FlurryConfig));
            });
            UnityConfig<ReviewConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<ReviewConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.Review = c;
                _configLoadingList.Remove(typeof(ReviewConfig));
            });
            UnityConfig<LuxuryConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<LuxuryConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.Luxury = c;
                _configLoadingList.Remove(typeof(LuxuryConfig));
            });
            UnityConfig<OffersConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<OffersConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.Offers = c;
                _configLoadingList.Remove(typeof(OffersConfig));
            });
            UnityConfig<LoansConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<LoansConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.Loans = c;
                _configLoadingList.Remove(typeof(LoansConfig));
            });
            UnityConfig<InvestmentsConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<InvestmentsConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.Investments = c;
                _configLoadingList.Remove(typeof(InvestmentsConfig));
            });
            UnityConfig<UnexpectedExpensesConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<UnexpectedExpensesConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.UnexpectedExpenses = c;
                _configLoadingList.Remove(typeof(UnexpectedExpensesConfig));
            });
            UnityConfig<TransferMarketConfig, JSonSerializationPolicy>.LoadFromStreamingAssets(Controller, UnityConfig<TransferMarketConfig, JSonSerializationPolicy>.GetName(), c =>
            {
                AppConfig.TransferMarket = c;
                _configLoadingList.Remove(typeof(TransferMarketConfig));
            });
        }

        /// <summary>
        /// Synchronous variant that reads configs from Documents, using the same per-language texts
        /// name. The last five sections, Offers through TransferMarket, are read from
        /// StreamingAssets instead of Documents.
        /// </summary>
        private void LoadDocumentsConfigs()
        {
            AppConfig.Ads = Config<AdConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<AdConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Notifications = Config<NotificationsConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<NotificationsConfig, JSonSerializationPolicy>.GetName());
            // Same name scheme as the StreamingAssets texts load: the language type's name
            // followed by TextsConfig.
            AppConfig.Texts = Config<TextsConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, $"{MonoSingleton<LocalisationController>.Instance.LocalisationData.LanguageType}TextsConfig");
            AppConfig.InApp = Config<InAppConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<InAppConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Sponsors = Config<SponsorsConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<SponsorsConfig, JSonSerializationPolicy>.GetName());
            AppConfig.News = Config<NewsConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<NewsConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Players = Config<PlayersConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<PlayersConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Team = Config<TeamConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<TeamConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Colors = Config<ColorsConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<ColorsConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Match = Config<MatchConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<MatchConfig, JSonSerializationPolicy>.GetName());
            AppConfig.General = Config<GeneralConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<GeneralConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Fans = Config<FansConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<FansConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Leagues = Config<LeaguesConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<LeaguesConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Cup = Config<CupConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<CupConfig, JSonSerializationPolicy>.GetName());
            AppConfig.StadiumFacilities = Config<StadiumFacilitiesConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<StadiumFacilitiesConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Practice = Config<PracticeConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<PracticeConfig, JSonSerializationPolicy>.GetName());
            AppConfig.FundRaiser = Config<FundRaiserConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<FundRaiserConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Flurry = Config<FlurryConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<FlurryConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Review = Config<ReviewConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<ReviewConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Luxury = Config<LuxuryConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<LuxuryConfig, JSonSerializationPolicy>.GetName());
            // From here on the source switches to StreamingAssets, unlike the sections above.
            AppConfig.Offers = Config<OffersConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.StreamingAssets, UnityConfig<OffersConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Loans = Config<LoansConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.StreamingAssets, UnityConfig<LoansConfig, JSonSerializationPolicy>.GetName());
            AppConfig.Investments = Config<InvestmentsConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.StreamingAssets, UnityConfig<InvestmentsConfig, JSonSerializationPolicy>.GetName());
            AppConfig.UnexpectedExpenses = Config<UnexpectedExpensesConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.StreamingAssets, UnityConfig<UnexpectedExpensesConfig, JSonSerializationPolicy>.GetName());
            AppConfig.TransferMarket = Config<TransferMarketConfig, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.StreamingAssets, UnityConfig<TransferMarketConfig, JSonSerializationPolicy>.GetName());
        }

        /// <summary>
        /// Creates a fresh model stamped with the current data version, so comparing it against
        /// ClienDataVersion finds nothing to migrate. SetChangedAndCommit runs right after the
        /// model is applied, so the new model is committed through Controller.Model.
        /// </summary>
        private void InitModel()
        {
            UpdatedAppModel updatedAppModel = new UpdatedAppModel();
            updatedAppModel.DataVersion = AppConfig.ClienDataVersion;
            Controller.ApplyModel(updatedAppModel);
            Controller.Model.SetChangedAndCommit();
        }

        /// <summary>
        /// Reapplies the loaded model, stamps the current data version on it and commits it. No
        /// fields are transformed here. Any per-version data conversion would have to run before
        /// the stamp, because after the commit the save counts as current.
        /// </summary>
        private void MigrationModel(UpdatedAppModel updatedAppModel)
        {
            Controller.ApplyModel(updatedAppModel);
            Controller.Model.DataVersion = AppConfig.ClienDataVersion;
            Controller.Model.SetChangedAndCommit();
        }

        /// <summary>
        /// Overlays each part of UpdatedAppModel.Instance with its own Documents file when that
        /// file exists. A missing file leaves the part already on the model. A file that fails to
        /// load is replaced by a new default object, which drops that part's saved data without
        /// touching the others. The method ends by relinking sponsors to fans and fans to
        /// facilities.
        /// </summary>
        private void LoadSubModels()
        {
            // Every block below follows the same pattern: check that the file exists, load it, and
            // on any exception fall back to a new default instance of that part.
            if (Config<GameSettings, JSonSerializationPolicy, UnityPathResolver, StorageType>.IsExists(StorageType.Documents, UnityConfig<GameSettings, JSonSerializationPolicy>.GetName()))
            {
                try
                {
                    UpdatedAppModel.Instance.Settings = Config<GameSettings, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<GameSettings, JSonSerializationPolicy>.GetName());
                }
                catch (Exception)
                {
                    // A failed settings load resets all settings to their defaults, including the
                    // sound and music switches read in OnStart.
                    UpdatedAppModel.Instance.Settings = new GameSettings();
                }
            }

            if (Config<UserProfile, JSonSerializationPolicy, UnityPathResolver, StorageType>.IsExists(StorageType.Documents, UnityConfig<UserProfile, JSonSerializationPolicy>.GetName()))
            {
                try
                {
                    UpdatedAppModel.Instance.User = Config<UserProfile, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<UserProfile, JSonSerializationPolicy>.GetName());
                }
                catch (Exception)
                {
                    // A failed profile load gives an empty UserProfile, so money, names and clock
                    // times start from defaults.
                    UpdatedAppModel.Instance.User = new UserProfile();
                }
            }

            if (Config<StadiumFacilities, JSonSerializationPolicy, UnityPathResolver, StorageType>.IsExists(StorageType.Documents, UnityConfig<StadiumFacilities, JSonSerializationPolicy>.GetName()))
            {
                try
                {
                    UpdatedAppModel.Instance.StadiumFacilities = Config<StadiumFacilities, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<StadiumFacilities, JSonSerializationPolicy>.GetName());
                }
                catch (Exception)
                {
                    UpdatedAppModel.Instance.StadiumFacilities = new StadiumFacilities();
                }
            }

            if (Config<UserChampionships, JSonSerializationPolicy, UnityPathResolver, StorageType>.IsExists(StorageType.Documents, UnityConfig<UserChampionships, JSonSerializationPolicy>.GetName()))
            {
                try
                {
                    UpdatedAppModel.Instance.Championships = Config<UserChampionships, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<UserChampionships, JSonSerializationPolicy>.GetName());
                }
                catch (Exception)
                {
                    // A failed championships load leaves a default UserChampionships in place of
                    // the saved league or cup.
                    UpdatedAppModel.Instance.Championships = new UserChampionships();
                }
            }

            if (Config<UserSponsors, JSonSerializationPolicy, UnityPathResolver, StorageType>.IsExists(StorageType.Documents, UnityConfig<UserSponsors, JSonSerializationPolicy>.GetName()))
            {
                try
                {
                    UpdatedAppModel.Instance.Sponsors = Config<UserSponsors, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<UserSponsors, JSonSerializationPolicy>.GetName());
                }
                catch (Exception)
                {
                    UpdatedAppModel.Instance.Sponsors = new UserSponsors();
                }
            }

            if (Config<UserNews, JSonSerializationPolicy, UnityPathResolver, StorageType>.IsExists(StorageType.Documents, UnityConfig<UserNews, JSonSerializationPolicy>.GetName()))
            {
                try
                {
                    UpdatedAppModel.Instance.UserNews = Config<UserNews, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<UserNews, JSonSerializationPolicy>.GetName());
                }
                catch (Exception)
                {
                    UpdatedAppModel.Instance.UserNews = new UserNews();
                }
            }

            if (Config<Team, JSonSerializationPolicy, UnityPathResolver, StorageType>.IsExists(StorageType.Documents, UnityConfig<Team, JSonSerializationPolicy>.GetName()))
            {
                try
                {
                    UpdatedAppModel.Instance.Team = Config<Team, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<Team, JSonSerializationPolicy>.GetName());
                }
                catch (Exception)
                {
                    // A failed team load gives a new Team. The Id, name and players restored
                    // during legacy conversion are not kept in this case.
                    UpdatedAppModel.Instance.Team = new Team();
                }
            }

            if (Config<Fans, JSonSerializationPolicy, UnityPathResolver, StorageType>.IsExists(StorageType.Documents, UnityConfig<Fans, JSonSerializationPolicy>.GetName()))
            {
                try
                {
                    UpdatedAppModel.Instance.Fans = Config<Fans, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<Fans, JSonSerializationPolicy>.GetName());
                }
                catch (Exception)
                {
                    // A failed fans load gives a new Fans object. The link to stadium facilities
                    // is set again at the end of this method.
                    UpdatedAppModel.Instance.Fans = new Fans();
                }
            }

            if (Config<UserTrophies, JSonSerializationPolicy, UnityPathResolver, StorageType>.IsExists(StorageType.Documents, UnityConfig<UserTrophies, JSonSerializationPolicy>.GetName()))
            {
                try
                {
                    UpdatedAppModel.Instance.Trophies = Config<UserTrophies, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<UserTrophies, JSonSerializationPolicy>.GetName());
                }
                catch (Exception)
                {
                    UpdatedAppModel.Instance.Trophies = new UserTrophies();
                }
            }

            if (Config<FlurryData, JSonSerializationPolicy, UnityPathResolver, StorageType>.IsExists(StorageType.Documents, UnityConfig<FlurryData, JSonSerializationPolicy>.GetName()))
            {
                try
                {
                    UpdatedAppModel.Instance.Flurry = Config<FlurryData, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<FlurryData, JSonSerializationPolicy>.GetName());
                }
                catch (Exception)
                {
                    UpdatedAppModel.Instance.Flurry = new FlurryData();
                }
            }

            if (Config<AppReviewData, JSonSerializationPolicy, UnityPathResolver, StorageType>.IsExists(StorageType.Documents, UnityConfig<AppReviewData, JSonSerializationPolicy>.GetName()))
            {
                try
                {
                    UpdatedAppModel.Instance.AppReviewData = Config<AppReviewData, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<AppReviewData, JSonSerializationPolicy>.GetName());
                }
                catch (Exception)
                {
                    UpdatedAppModel.Instance.AppReviewData = new AppReviewData();
                }
            }

            // In-app data follows the same pattern: a failed load gives a new InAppData.
            if (Config<InAppData, JSonSerializationPolicy, UnityPathResolver, StorageType>.IsExists(StorageType.Documents, UnityConfig<InAppData, JSonSerializationPolicy>.GetName()))
            {
                try
                {
                    UpdatedAppModel.Instance.InAppData = Config<InAppData, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<InAppData, JSonSerializationPolicy>.GetName());
                }
                catch (Exception)
                {
                    UpdatedAppModel.Instance.InAppData = new InAppData();
                }
            }

            if (Config<UserOffers, JSonSerializationPolicy, UnityPathResolver, StorageType>.IsExists(StorageType.Documents, UnityConfig<UserOffers, JSonSerializationPolicy>.GetName()))
            {
                try
                {
                    UpdatedAppModel.Instance.Offers = Config<UserOffers, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<UserOffers, JSonSerializationPolicy>.GetName());
                }
                catch (Exception)
                {
                    UpdatedAppModel.Instance.Offers = new UserOffers();
                }
            }

            if (Config<UserLoans, JSonSerializationPolicy, UnityPathResolver, StorageType>.IsExists(StorageType.Documents, UnityConfig<UserLoans, JSonSerializationPolicy>.GetName()))
            {
                try
                {
                    UpdatedAppModel.Instance.Loans = Config<UserLoans, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<UserLoans, JSonSerializationPolicy>.GetName());
                }
                catch (Exception)
                {
                    UpdatedAppModel.Instance.Loans = new UserLoans();
                }
            }

            if (Config<UserInvestments, JSonSerializationPolicy, UnityPathResolver, StorageType>.IsExists(StorageType.Documents, UnityConfig<UserInvestments, JSonSerializationPolicy>.GetName()))
            {
                try
                {
                    UpdatedAppModel.Instance.Investments = Config<UserInvestments, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<UserInvestments, JSonSerializationPolicy>.GetName());
                }
                catch (Exception)
                {
                    UpdatedAppModel.Instance.Investments = new UserInvestments();
                }
            }

            if (Config<UserTransferMarket, JSonSerializationPolicy, UnityPathResolver, StorageType>.IsExists(StorageType.Documents, UnityConfig<UserTransferMarket, JSonSerializationPolicy>.GetName()))
            {
                try
                {
                    // The transfer market part is loaded here, although OnStart's conversion path
                    // saves no transfer market file.
                    UpdatedAppModel.Instance.TransferMarket = Config<UserTransferMarket, JSonSerializationPolicy, UnityPathResolver, StorageType>.Load(StorageType.Documents, UnityConfig<UserTransferMarket, JSonSerializationPolicy>.GetName());
                }
                catch (Exception)
                {
                    UpdatedAppModel.Instance.TransferMarket = new UserTransferMarket();
                }
            }

            // Loaded parts are separate objects, so both links are set again after all loads.
            // Sponsors take the current Fans, and Fans takes the current StadiumFacilities.
            // Without this, sponsors could still point at a Fans object the model no longer holds.
            UpdatedAppModel.Instance.Sponsors.Fans = UpdatedAppModel.Instance.Fans;
            // Facilities moved out of Fans during conversion and are stored in their own file, so
            // Fans only reaches them through this link.
            UpdatedAppModel.Instance.Fans.StadiumFacilities = UpdatedAppModel.Instance.StadiumFacilities;
        }

        #endregion
    }
}
