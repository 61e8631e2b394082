using FootbalTycoon.UI.Game;
using MeliorGames;
using MeliorGames.Data;
using MeliorGames.UI;

namespace FootbalTycoon.UI.Tutorial
{
	/// <summary>
	/// Starts the tutorial in the game scene at the saved step until it is completed.
	/// </summary>
	public class TutorialManager : MonoSingleton<TutorialManager>, IUIHandler
	{
		private TutorialData _data;

		public bool IsRunning { get; private set; }

		public TutorialData Data
		{
			get
			{
				if (_data == null)
				{
					_data = TutorialData.IsExists(StorageType.Documents, TutorialData.GetName()) ? TutorialData.Load(StorageType.Documents, TutorialData.GetName()) : new TutorialData();
				}

				return _data;
			}
		}

		public void OnSceneLoaded(SceneController scene)
		{
			IsRunning = scene is GameSceneController && !Data.IsCompleted;
			if (IsRunning)
			{
				MonoLog.Log(MonoLogChannel.Configs, "Tutorial starts at step " + Data.Step);
			}
		}

		/// <summary>
		/// Back to the first step, not completed, and saved.
		/// </summary>
		public void ResetTutorial()
		{
			Data.Step = 0;
			Data.IsCompleted = false;
			Data.Save();
		}
	}
}
