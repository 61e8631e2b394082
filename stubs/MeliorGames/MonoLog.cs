// Replacement for the MeliorGames framework's channel logger.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MeliorGames
{
	public enum MonoLogChannel
	{
		Configs,
		Exceptions
	}

	public static class MonoLog
	{
		public static string Header = string.Empty;
		public static bool IsUseTimeFormat;

		/// <summary>Only messages on these channels are written.</summary>
		public static readonly HashSet<MonoLogChannel> Channels = new HashSet<MonoLogChannel> {MonoLogChannel.Configs};

		public static void Log(MonoLogChannel channel, string message)
		{
			if (Channels.Contains(channel))
			{
				Debug.Log(Format(channel, message));
			}
		}

		public static void LogWarning(MonoLogChannel channel, string message)
		{
			if (Channels.Contains(channel))
			{
				Debug.LogWarning(Format(channel, message));
			}
		}

		private static string Format(MonoLogChannel channel, string message)
		{
			string time = IsUseTimeFormat ? "[" + DateTime.Now.ToString("HH:mm:ss.fff") + "]" : string.Empty;
			return Header + time + "[" + channel + "] " + message;
		}
	}
}
