using FootbalTycoon.UI.Game;
using MeliorGames.UI;

namespace FootbalTycoon.States
{
	/// <summary>
	/// The start has finished: the game scene is loaded.
	/// </summary>
	public sealed class AppReadyState : AppState
	{
		protected override void OnStart(params object[] args)
		{
			base.OnStart(args);

			UIManager.Load(typeof(GameSceneController));
		}
	}
}
