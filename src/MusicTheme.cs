/*
 * Two music themes, where Game is 0 and so is the default value.
 */
namespace FootbalTycoon
{
	public enum MusicTheme
	{
		Game,
		Slide
	}
}
