using System;
using MeliorGames.Data;
using MeliorGames.Data.Serialization;

namespace FootbalTycoon.Configs
{
	public sealed class AdConfig : UnityConfig<AdConfig, JSonSerializationPolicy>
	{
		/// <summary>
		/// How long practice stays free of interstitial ads; the model's grace period starts from it.
		/// </summary>
		public TimeSpan PracticeAdFreeTime;
	}
}
