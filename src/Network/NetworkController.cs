/*
 * Sends the model in play as UTF-8 JSON to a progress address built from the device's unique
 * identifier, and fetches it back to replace the model through AppController. It also turns the
 * server's timestamp text into a UTC time. Each request passes through Succeeded before its
 * response is used.
 */
using System;
using System.Text;
using FootbalTycoon.Domain;
using MeliorGames;
using MeliorGames.Data.Serialization;
using UnityEngine;

namespace FootbalTycoon.Network
{
	/// <summary>
	/// Talks to the game's backend: keeps the player's progress there and reads its clock. A failed
	/// request logs a warning and changes nothing.
	/// </summary>
	public class NetworkController : MonoSingleton<NetworkController>
	{
		private const string SERVER_URL = "https://server.example/";

		/// <summary>
		/// The server's clock (UTC) from the last TimeStamp request.
		/// </summary>
		public DateTime ServerTime;

		private static string ProgressUrl
		{
			get { return SERVER_URL + "progress/" + SystemInfo.deviceUniqueIdentifier; }
		}

		public void UploadProgress()
		{
			var www = new WWW(ProgressUrl, Encoding.UTF8.GetBytes(new JSonSerializationPolicy().Serialize(UpdatedAppModel.Instance)));
			if (Succeeded(www, "Upload"))
			{
				MonoLog.Log(MonoLogChannel.Configs, "Progress uploaded");
			}
		}

		public void DownloadProgress()
		{
			var www = new WWW(ProgressUrl);
			if (!Succeeded(www, "Download"))
			{
				return;
			}

			UpdatedAppModel model = new JSonSerializationPolicy().Deserialize<UpdatedAppModel>(www.text);
			MonoSingleton<AppController>.Instance.ApplyModel(model);
			// The downloaded parts are linked again so Sponsors and Fans point at this model's own
			// Fans and StadiumFacilities, as the constructor links its own.
			model.Sponsors.Fans = model.Fans;
			model.Fans.StadiumFacilities = model.StadiumFacilities;
			// Marking the model changed makes the commit write the downloaded model and its part
			// files.
			model.SetChangedAndCommit();
			MonoLog.Log(MonoLogChannel.Configs, "Progress downloaded");
		}

		public void GetTimeStamp()
		{
			var www = new WWW(SERVER_URL + "timestamp");
			if (Succeeded(www, "TimeStamp"))
			{
				// The text is whole seconds since the Unix epoch; 86400 gives one day after it.
				ServerTime = DateTimeOffset.FromUnixTimeSeconds(long.Parse(www.text)).UtcDateTime;
				MonoLog.Log(MonoLogChannel.Configs, "Server time " + ServerTime.ToString("u"));
			}
		}

		/// <summary>
		/// Any non-null error counts as a failure and is logged under the request's label.
		/// </summary>
		private static bool Succeeded(WWW www, string request)
		{
			if (www.error != null)
			{
				MonoLog.LogWarning(MonoLogChannel.Configs, request + " failed: " + www.error);
			}

			return www.error == null;
		}
	}
}
