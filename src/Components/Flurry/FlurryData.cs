using MeliorGames.Data;
using MeliorGames.Data.Serialization;

namespace FootbalTycoon.Components.Flurry
{
	/// <summary>
	/// The analytics part of the saved model. No code in these sources fills it yet.
	/// </summary>
	public sealed class FlurryData : UnityConfig<FlurryData, JSonSerializationPolicy>
	{
	}
}
