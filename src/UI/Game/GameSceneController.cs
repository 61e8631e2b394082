using MeliorGames.UI;

namespace FootbalTycoon.UI.Game
{
	/// <summary>
	/// The game scene. Its content is made of engine scenes, which are not part of these sources.
	/// </summary>
	public class GameSceneController : SceneController
	{
	}
}
