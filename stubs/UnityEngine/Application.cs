// Stand-in for UnityEngine.Application, Screen, SleepTimeout, Input, Time and SystemInfo.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static event LogCallback logMessageReceived;
		public static event LogCallback logMessageReceivedThreaded;

		/// <summary>The setting UNITY_PERSISTENT_DATA_PATH, else ./Documents under the current folder.</summary>
		public static string persistentDataPath
		{
			get { return PlayerLoop.PersistentDataPath ?? Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH") ?? Path.Combine(Directory.GetCurrentDirectory(), "Documents"); }
		}

		public static string streamingAssetsPath
		{
			get { return PlayerLoop.StreamingAssetsPath; }
		}

		public static int targetFrameRate { get; set; }

		public static bool runInBackground { get; set; }

		/// <summary>
		/// In this stub it only records and logs the URL, whereas Unity opens it in the system
		/// browser or handling app.
		/// </summary>
		public static void OpenURL(string url)
		{
			PlayerLoop.OpenedUrl = url;
			Debug.Log("OpenURL: " + url);
		}

		internal static void RaiseLogMessage(string condition, string stackTrace, LogType type)
		{
			logMessageReceived?.Invoke(condition, stackTrace, type);
			logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Always 1920 by 1080 here, unlike Unity, which reports the actual screen size.
		/// </summary>
		public static int width
		{
			get { return 1920; }
		}

		public static int height
		{
			get { return 1080; }
		}

		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Input
	{
		public static bool multiTouchEnabled { get; set; } = true;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class SystemInfo
	{
		/// <summary>Stable for one machine and user.</summary>
		public static string deviceUniqueIdentifier
		{
			get
			{
				byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
				return Convert.ToHexString(hash).ToLowerInvariant();
			}
		}
	}
}
