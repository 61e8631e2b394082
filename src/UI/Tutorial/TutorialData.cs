using MeliorGames.Data;
using MeliorGames.Data.Serialization;

namespace FootbalTycoon.UI.Tutorial
{
	/// <summary>
	/// How far the player has come through the tutorial, kept in Documents.
	/// </summary>
	public sealed class TutorialData : UnityConfig<TutorialData, JSonSerializationPolicy>
	{
		public int Step;
		public bool IsCompleted;
	}
}
