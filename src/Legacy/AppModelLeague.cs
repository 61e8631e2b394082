using FootbalTycoon.Components.Flurry;
using FootbalTycoon.Domain;

namespace FootbalTycoon.Legacy
{
	/// <summary>
	/// An older save (Documents/AppModel.json) whose championship is a league.
	/// </summary>
	public sealed class AppModelLeague
	{
		public FlurryData Flurry;
		public GameSettings Settings;
		public User<League> User;
	}
}
