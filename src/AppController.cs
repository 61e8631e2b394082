using FootbalTycoon.Domain;
using FootbalTycoon.UI.Loading;
using MeliorGames;
using MeliorGames.Core;
using MeliorGames.UI;
using UnityEngine;

namespace FootbalTycoon
{
	/// <summary>
	/// The root of the game in the startup scene. It drives the application states, holds the model
	/// in play and saves it on every scene load and on quit.
	/// </summary>
	public class AppController : MonoSingleton<AppController>, IUIHandler
	{
		public StateMachine StateMachine { get; } = new StateMachine();

		public UpdatedAppModel Model { get; set; }

		public void ApplyModel(UpdatedAppModel model)
		{
			Model = model;
		}

		public void OnSceneLoaded(SceneController scene)
		{
			CommitModel();
		}

		protected override void OnStart()
		{
			base.OnStart();

			UIManager.Load(typeof(LoadingScreenSceneController));
		}

		private void Update()
		{
			StateMachine.Update(Time.deltaTime);
		}

		private void OnApplicationQuit()
		{
			CommitModel();
		}

		private void CommitModel()
		{
			if (Model != null)
			{
				Model.Commit();
			}
		}
	}
}
