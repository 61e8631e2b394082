// Replacement for the MeliorGames framework's diagnostic command: one log line of device facts.
using System.Runtime.InteropServices;
using MeliorGames.Core;
using UnityEngine;

namespace MeliorGames.UI.Diagnostics
{
	public sealed class DiagnosticCommand : Command
	{
		public override void Execute(params object[] args)
		{
			MonoLog.Log(MonoLogChannel.Configs, $"Device: {RuntimeInformation.OSDescription}, screen {Screen.width}x{Screen.height}, data path {Application.persistentDataPath}");
		}
	}
}
