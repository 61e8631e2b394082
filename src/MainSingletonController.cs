using FootbalTycoon.Domain;
using MeliorGames;

namespace FootbalTycoon
{
	public class MainSingletonController : MonoSingleton<MainSingletonController>
	{
		private UpdatedAppModel _model;

		/// <summary>
		/// The model in play. Once set to null, the next read takes UpdatedAppModel.Instance again.
		/// </summary>
		public UpdatedAppModel Model
		{
			get { return _model ?? (_model = UpdatedAppModel.Instance); }
			set { _model = value; }
		}
	}
}
