using FootbalTycoon.Components.Flurry;
using FootbalTycoon.Domain;

namespace FootbalTycoon.Legacy
{
	/// <summary>
	/// An older save (Documents/AppModel.json) whose championship is a cup.
	/// </summary>
	public sealed class AppModelCup
	{
		public FlurryData Flurry;
		public GameSettings Settings;
		public User<Cup> User;
	}
}
