/*
 * Runs the network buttons that are tapped after "..." against a StandInServer on a free loopback
 * port and checks what each button changes. A load that succeeds must change configs, progress or
 * the clock. A failed one must log and leave the model, configs and scene unchanged. WithServer
 * sets WWW_BASE_URL for the length of one action and always clears it and disposes the server
 * afterwards.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using FootbalTycoon.Configs;
using FootbalTycoon.Domain;
using FootbalTycoon.Network;
using FootbalTycoon.UI.Game;
using FootbalTycoon.UI.Loading;
using MeliorGames;
using MeliorGames.UI;
using Server;
using UnityEngine;
using Xunit;

namespace FootbalTycoon.Tests
{
	/// <summary>
	/// Load configs, Upload, Download and TimeStamp against the stand-in server on a free loopback
	/// port, which WWW_BASE_URL points the game at.
	/// </summary>
	public class WebTests
	{
		/// <summary>
		/// Each of these is served as "{}" so every config request finds a file, and a few are then
		/// overwritten with values the test can recognise.
		/// </summary>
		private static readonly string[] RemoteConfigs =
		{
			"AdConfig", "NotificationsConfig", "EnglishTextsConfig", "InAppConfig", "SponsorsConfig", "NewsConfig", "PlayersConfig", "TeamConfig", "ColorsConfig", "MatchConfig",
			"GeneralConfig", "FansConfig", "LeaguesConfig", "CupConfig", "StadiumFacilitiesConfig", "PracticeConfig", "FundRaiserConfig", "FlurryConfig", "ReviewConfig"
		};

		private static int FreePort()
		{
			// Binding to port 0 makes the system choose a free port, and stopping the listener
			// releases it for the server.
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		/// <summary>
		/// Runs the action with the game pointed at a server on this machine (or at a closed port
		/// when folder is null).
		/// </summary>
		private static void WithServer(string folder, Action action)
		{
			int port = FreePort();
			// With a null folder no server starts, so requests to the port are refused.
			StandInServer server = folder == null ? null : new StandInServer(port, folder);
			Environment.SetEnvironmentVariable("WWW_BASE_URL", "http://127.0.0.1:" + port);
			try
			{
				action();
			}
			finally
			{
				// Clearing the variable keeps later tests from being pointed at a port that is now
				// closed.
				Environment.SetEnvironmentVariable("WWW_BASE_URL", null);
				server?.Dispose();
			}
		}

		[Fact]
		public void LoadConfigsFetchesTheConfigsAndTheReloadPutsThemInPlay()
		{
			TestGame.ResetAndStart();
			string folder = Path.Combine(TestGame.Documents, "..", "remote");
			Directory.CreateDirectory(folder);
			foreach (string name in RemoteConfigs)
			{
				TestGame.Write(folder, name, "{}");
			}

			TestGame.Write(folder, "PlayersConfig", "{\"MaxStarsRating\": 6}");
			TestGame.Write(folder, "SponsorsConfig", "{\"RolledSponsorsQuantityPerCategory\": 2}");
			TestGame.Write(folder, "EnglishTextsConfig", "{\"FundsFormat\": \"EUR {0}\"}");
			TestGame.Tap("...");

			WithServer(folder, () => TestGame.Tap("Load configs"));

			// The new configs only take effect once the loading scene runs on to the game scene.
			Assert.IsType<LoadingScreenSceneController>(UIManager.CurrentScene);
			TestGame.RunUntilGameScene();
			Assert.Equal(6, AppConfig.Players.MaxStarsRating);
			Assert.Equal(2, AppConfig.Sponsors.RolledSponsorsQuantityPerCategory);
			Assert.Equal("EUR {0}", AppConfig.Texts.FundsFormat);
			// ColorsConfig was served as "{}", yet this colour still has a value, so fields
			// missing from the JSON keep their values.
			Assert.Equal(new Color32(212, 200, 175, 255), AppConfig.Colors.NormalTeamInfoColor);
			Assert.True(File.Exists(Path.Combine(TestGame.Documents, "PlayersConfig.json")));

			PlayersConfig players = AppConfig.Players;
			// The same button with no server must log an exception and keep the earlier
			// PlayersConfig instance and the game scene.
			var logs = TestGame.CaptureLogs(() => WithServer(null, () => TestGame.Tap("Load configs")));
			Assert.Contains(logs, log => log.Type == LogType.Exception);
			Assert.Same(players, AppConfig.Players);
			Assert.IsType<GameSceneController>(UIManager.CurrentScene);
		}

		[Fact]
		public void DownloadBringsBackTheUploadedProgressAndAFailedOneChangesNothing()
		{
			TestGame.ResetAndStart();
			TestGame.Tap("...");
			string folder = TestGame.Documents;
			WithServer(folder, () =>
			{
				UpdatedAppModel before = TestGame.Model;
				// Before any Upload, Download must log a warning naming Download and keep the same
				// model instance.
				var logs = TestGame.CaptureLogs(() => TestGame.Tap("Download"));
				Assert.Contains(logs, log => log.Type == LogType.Warning && log.Message.Contains("Download"));
				Assert.Same(before, TestGame.Model);

				// Money is uploaded at 500 and then changed to 1, so a Download that works has to
				// bring back 500.
				TestGame.Model.User.Money = 500;
				TestGame.Tap("Upload");
				TestGame.Model.User.Money = 1;
				TestGame.Tap("Download");
			});

			UpdatedAppModel model = TestGame.Model;
			Assert.Equal(500, model.User.Money);
			// A downloaded model must have its parts linked, and it must also be written to disk.
			Assert.Same(model.Fans, model.Sponsors.Fans);
			Assert.Same(model.StadiumFacilities, model.Fans.StadiumFacilities);
			Assert.Equal(500, TestGame.Read<UpdatedAppModel>("UpdatedAppModel").User.Money);
			Assert.Equal(500, TestGame.Read<UserProfile>("UserProfile").Money);
		}

		[Fact]
		public void TimeStampTakesTheServersClock()
		{
			TestGame.ResetAndStart();
			TestGame.Tap("...");
			// The range allows one second either side for clock resolution, and the server's clock
			// must come back as UTC.
			DateTime before = DateTime.UtcNow.AddSeconds(-1);

			WithServer(TestGame.Documents, () => TestGame.Tap("TimeStamp"));

			DateTime serverTime = MonoSingleton<NetworkController>.Instance.ServerTime;
			Assert.Equal(DateTimeKind.Utc, serverTime.Kind);
			Assert.InRange(serverTime, before, DateTime.UtcNow.AddSeconds(1));
		}
	}
}
