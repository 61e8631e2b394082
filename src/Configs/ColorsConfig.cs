/*
 * A config persisted through UnityConfig with the JSON policy that holds one Color32 value.
 */
using MeliorGames.Data;
using MeliorGames.Data.Serialization;
using UnityEngine;

namespace FootbalTycoon.Configs
{
	public sealed class ColorsConfig : UnityConfig<ColorsConfig, JSonSerializationPolicy>
	{
		public Color32 NormalTeamInfoColor;
	}
}
