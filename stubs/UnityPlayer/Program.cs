// Stand-in for the Unity player: creates the startup scene, runs its frames and turns each line of
// standard input into a tap, typing, frames, a window's button or quitting. Log lines reach the
// console as they are written; after each frame it prints what the frame drew and what it played.
using System;
using System.Collections.Generic;
using System.Reflection;
using FootbalTycoon;
using FootbalTycoon.Domain;
using FootbalTycoon.UI.Components;
using FootbalTycoon.UI.Debugs;
using FootbalTycoon.UI.Game;
using MeliorGames;
using MeliorGames.UI;
using UnityEngine;

namespace UnityPlayer
{
	public static class Program
	{
		private static string _lastDrawn;
		private static string _lastAudio;
		private static SceneController _lastScene;
		private static bool _wasBlockerShown;

		public static void Main()
		{
			// The two objects are made in code here, where the Unity player would create them from
			// the first scene in its build.
			new GameObject("AppController").AddComponent<AppController>();
			new GameObject("DebugPanel").AddComponent<DebugPanel>();
			// The start runs over the first frames; commands are read once it has reached the game scene.
			for (int i = 0; i < 60 && !(UIManager.CurrentScene is GameSceneController); i++)
			{
				Frame();
			}

			string line;
			// Time moves only when a line is read: each accepted command is followed by one frame,
			// whereas the Unity player runs frames continuously on its own.
			while ((line = Console.ReadLine()) != null)
			{
				string[] words = line.Trim().Split(' ', 2);
				string argument = words.Length > 1 ? words[1] : string.Empty;
				switch (words[0])
				{
					case "tap":
						PlayerLoop.Tap(argument);
						break;
					case "type":
						string[] field = argument.Split(' ', 2);
						PlayerLoop.TypeText(int.Parse(field[0]), field.Length > 1 ? field[1] : string.Empty);
						break;
					case "frames":
						for (int i = int.Parse(argument); i > 1; i--)
						{
							Frame();
						}

						break;
					case "windows":
						PrintWindows();
						break;
					case "press":
						Press(argument);
						break;
					case "quit":
						Quit();
						return;
					case "":
						continue;
					default:
						Console.WriteLine("commands: tap <label>, type <n> <text>, frames <n>, windows, press <method>, quit");
						continue;
				}

				Frame();
			}

			// Here the end of standard input also quits the player, which the Unity player does
			// not tie to its input.
			Quit();
		}

		private static void Frame()
		{
			PlayerLoop.RunFrame();
			var drawn = new List<string>();
			foreach (DrawnControl control in PlayerLoop.Drawn)
			{
				drawn.Add("  " + control);
			}

			string text = string.Join(Environment.NewLine, drawn);
			Console.WriteLine(text == _lastDrawn ? $"frame {PlayerLoop.FrameCount}: drew the same {drawn.Count} controls" : $"frame {PlayerLoop.FrameCount} drew:{Environment.NewLine}{text}");
			_lastDrawn = text;

			foreach (string tap in PlayerLoop.MissedTaps)
			{
				Console.WriteLine($"no button labelled \"{tap}\" was drawn to tap");
			}

			if (UIManager.CurrentScene != _lastScene)
			{
				_lastScene = UIManager.CurrentScene;
				Console.WriteLine("scene: " + _lastScene.GetType().Name);
			}

			if (UIManager.IsBlockerShown != _wasBlockerShown)
			{
				_wasBlockerShown = UIManager.IsBlockerShown;
				Console.WriteLine(_wasBlockerShown ? "blocker: shown" : "blocker: hidden");
			}

			AudioSource source = PlayerLoop.Find<AudioSource>();
			string audio = source?.clip == null ? null : $"audio: {source.clip.name} {(source.isPlaying ? "playing" : "stopped")}";
			if (audio != _lastAudio && audio != null)
			{
				Console.WriteLine(audio);
			}

			_lastAudio = audio;
		}

		private static void PrintWindows()
		{
			List<PopUpWindowController> windows = MonoSingleton<PopUpController>.Instance.Windows;
			Console.WriteLine(windows.Count == 0 ? "no window is open" : windows.Count + " open windows, the top one last:");
			foreach (PopUpWindowController window in windows)
			{
				Console.WriteLine("  " + window.GetType().Name + Describe(window, typeof(PopUpWindowController)));
				if (window.Model != null)
				{
					Console.WriteLine("    " + window.Model.GetType().Name + Describe(window.Model, typeof(object)));
				}
			}
		}

		private static string Describe(object value, Type baseType)
		{
			var fields = new List<string>();
			foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (field.DeclaringType != baseType && field.DeclaringType != typeof(UnityEngine.Object))
				{
					fields.Add(field.Name + " = " + Show(field.GetValue(value)));
				}
			}

			return fields.Count == 0 ? string.Empty : " { " + string.Join(", ", fields) + " }";
		}

		private static string Show(object value)
		{
			switch (value)
			{
				case null:
					return "null";
				case string text:
					return "\"" + text.Replace("\n", "\\n") + "\"";
				case Player player:
					return $"Player {player.FirstName} {player.LastName} (fitness {player.CurrentFitness})";
				case Team team:
					return $"Team {team.Name} ({team.TeamPlayers.Count} players)";
				default:
					return value.GetType().IsPrimitive || value.GetType().IsEnum ? value.ToString() : value.GetType().Name;
			}
		}

		private static void Press(string method)
		{
			List<PopUpWindowController> windows = MonoSingleton<PopUpController>.Instance.Windows;
			MethodInfo button = windows.Count == 0 ? null : windows[windows.Count - 1].GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null);
			if (button == null)
			{
				Console.WriteLine(windows.Count == 0 ? "no window is open" : $"the top window has no button method {method}");
				return;
			}

			button.Invoke(windows[windows.Count - 1], null);
		}

		private static void Quit()
		{
			PlayerLoop.Quit();
			Console.WriteLine("quit");
		}
	}
}
