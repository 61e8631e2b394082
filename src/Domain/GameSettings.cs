/*
 * A persisted JSON config of three on/off switches, each true on a new instance.
 */
using MeliorGames.Data;
using MeliorGames.Data.Serialization;

namespace FootbalTycoon.Domain
{
	public sealed class GameSettings : UnityConfig<GameSettings, JSonSerializationPolicy>
	{
		public bool SoundEffectsEnabled = true;
		public bool MusicEnabled = true;
		public bool NotificationsEnabled = true;
	}
}
