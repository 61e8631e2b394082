using FootbalTycoon.States;
using MeliorGames;
using MeliorGames.UI;

namespace FootbalTycoon.UI.Loading
{
	/// <summary>
	/// The loading scene: it runs the start of the game, which ends in the game scene.
	/// </summary>
	public class LoadingScreenSceneController : SceneController
	{
		private void Start()
		{
			MonoSingleton<AppController>.Instance.StateMachine.ApplyState<AppInitializeState>();
		}
	}
}
