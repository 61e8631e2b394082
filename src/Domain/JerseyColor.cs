
/*
 * A class wrapping a single color index, which the constructor sets.
 */
namespace FootbalTycoon.Domain
{
	public sealed class JerseyColor
	{
		public int ColorIndex;

		public JerseyColor(int colorIndex)
		{
			ColorIndex = colorIndex;
		}
	}
}
