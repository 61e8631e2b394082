using MeliorGames.Data;
using MeliorGames.Data.Serialization;

namespace FootbalTycoon.Configs
{
	/// <summary>
	/// No code in these sources reads this config yet; it is loaded with the others.
	/// </summary>
	public sealed class LuxuryConfig : UnityConfig<LuxuryConfig, JSonSerializationPolicy>
	{
	}
}
