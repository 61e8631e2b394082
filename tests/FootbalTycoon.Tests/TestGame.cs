using System;
using System.Collections.Generic;
using System.IO;
using FootbalTycoon.Domain;
using FootbalTycoon.UI.Debugs;
using FootbalTycoon.UI.Game;
using MeliorGames;
using MeliorGames.UI;
using Newtonsoft.Json;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FootbalTycoon.Tests
{
	/// <summary>
	/// The game as the host starts it, in Documents and StreamingAssets folders of its own.
	/// </summary>
	internal static class TestGame
	{
		private static readonly string Root = Path.Combine(Path.GetTempPath(), "FootbalTycoon.Tests");

		public static string Documents
		{
			get { return PlayerLoop.PersistentDataPath; }
		}

		public static string StreamingAssets
		{
			get { return PlayerLoop.StreamingAssetsPath; }
		}

		public static UpdatedAppModel Model
		{
			get { return MonoSingleton<AppController>.Instance.Model; }
		}

		/// <summary>
		/// Nothing running, empty Documents and a fresh copy of the shipped StreamingAssets.
		/// </summary>
		public static void Reset()
		{
			PlayerLoop.Reset();
			if (Directory.Exists(Root))
			{
				Directory.Delete(Root, true);
			}

			PlayerLoop.PersistentDataPath = Path.Combine(Root, "Documents");
			PlayerLoop.StreamingAssetsPath = Path.Combine(Root, "StreamingAssets");
			Directory.CreateDirectory(Documents);
			Directory.CreateDirectory(StreamingAssets);
			foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "StreamingAssets")))
			{
				File.Copy(file, Path.Combine(StreamingAssets, Path.GetFileName(file)));
			}
		}

		/// <summary>
		/// The startup scene, then frames until the game scene is loaded.
		/// </summary>
		public static void Start()
		{
			new GameObject("AppController").AddComponent<AppController>();
			new GameObject("DebugPanel").AddComponent<DebugPanel>();
			RunUntilGameScene();
		}

		public static void ResetAndStart()
		{
			Reset();
			Start();
		}

		public static void RunUntilGameScene()
		{
			PlayerLoop.RunFrame();
			for (int i = 0; i < 10 && !(UIManager.CurrentScene is GameSceneController); i++)
			{
				PlayerLoop.RunFrame();
			}

			Assert.IsType<GameSceneController>(UIManager.CurrentScene);
		}

		public static void Write(string folder, string name, object content)
		{
			File.WriteAllText(Path.Combine(folder, name + ".json"), content as string ?? JsonConvert.SerializeObject(content));
		}

		public static T Read<T>(string name)
		{
			return JsonConvert.DeserializeObject<T>(File.ReadAllText(Path.Combine(Documents, name + ".json")));
		}

		/// <summary>
		/// Taps a button in the next frame; fails when that frame drew no such button.
		/// </summary>
		public static void Tap(string label)
		{
			PlayerLoop.Tap(label);
			PlayerLoop.RunFrame();
			Assert.Empty(PlayerLoop.MissedTaps);
		}

		/// <summary>
		/// Types into the n-th text field of the next frame.
		/// </summary>
		public static void Type(int field, string text)
		{
			PlayerLoop.TypeText(field, text);
			PlayerLoop.RunFrame();
		}

		public static bool IsDrawn(string kind, string text)
		{
			return PlayerLoop.Drawn.Exists(c => c.Kind == kind && c.Text == text);
		}

		/// <summary>
		/// Runs the action and returns every log message it wrote.
		/// </summary>
		public static List<(string Message, LogType Type)> CaptureLogs(Action action)
		{
			var logs = new List<(string, LogType)>();
			Application.LogCallback callback = (condition, stackTrace, type) => logs.Add((condition, type));
			Application.logMessageReceived += callback;
			try
			{
				action();
			}
			finally
			{
				Application.logMessageReceived -= callback;
			}

			return logs;
		}
	}
}
