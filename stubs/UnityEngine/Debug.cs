// Stand-in for UnityEngine.Debug and LogType: writes to the console and raises Application's log events.
using System;
using System.Diagnostics;

namespace UnityEngine
{
	public enum LogType
	{
		Error,
		Assert,
		Warning,
		Log,
		Exception
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			// Passes an empty stack trace, whereas Unity by default attaches one to Log messages
			// too.
			Write(Convert.ToString(message), string.Empty, LogType.Log);
		}

		public static void LogWarning(object message)
		{
			Write(Convert.ToString(message), new StackTrace(1).ToString(), LogType.Warning);
		}

		public static void LogError(object message)
		{
			Write(Convert.ToString(message), new StackTrace(1).ToString(), LogType.Error);
		}

		public static void LogException(Exception exception)
		{
			Write(exception.GetType().FullName + ": " + exception.Message, exception.StackTrace ?? string.Empty, LogType.Exception);
		}

		private static void Write(string condition, string stackTrace, LogType type)
		{
			Console.WriteLine(type == LogType.Log ? condition : type + ": " + condition);
			Application.RaiseLogMessage(condition, stackTrace, type);
		}
	}
}
