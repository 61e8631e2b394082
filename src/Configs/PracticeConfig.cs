/*
 * Holds default practice tuning: fitness session length, a move timing window of 0.3 to 1, fitness
 * drop and floor, training boost and click-time ranges, and a practice-to-fitness table.
 */
using MeliorGames.Data;
using MeliorGames.Data.Serialization;
using System.Collections.Generic;

namespace FootbalTycoon.Configs
{
	public sealed class
		PracticeConfig :
		UnityConfig<PracticeConfig, JSonSerializationPolicy>
	{
		public const string FILE_URL = "https://configs.example/s/PracticeConfig.json?dl=1";

		public float FitnessDuration = 6f;
		public float FitnessMoveMaxTime = 1f;
		public float FitnessMoveMinTime = 0.3f;
		public float FitnessDrop = 0.2f;
		public float MinFitness = 0.4f;
		public MinMaxInfo TrainingBoost = new MinMaxInfo(5f, 10f);
		public MinMaxInfo TrainingClickTime = new MinMaxInfo(0.6f, 1.2f);
		public int TrainingRepeatTime = 3;
		public int TrainingStartTime = 1;


		/// <summary>
		/// Keys 350, 300 and 0 give 1, 0.95 and 0.9; dictionary order isn't guaranteed, so a band
		/// lookup must sort or scan the keys.
		/// </summary>
		public Dictionary<float, float> FitnessByPractice = new Dictionary<float, float>
		{
			{350f, 1f},
			{300f, 0.95f},
			{0f, 0.9f}
		};
	}
}
