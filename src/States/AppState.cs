using MeliorGames;
using MeliorGames.Core;

namespace FootbalTycoon.States
{
	/// <summary>
	/// Base of the application states, which run on AppController's state machine.
	/// </summary>
	public abstract class AppState : State
	{
		protected AppController Controller
		{
			get { return MonoSingleton<AppController>.Instance; }
		}
	}
}
