
/*
 * A jersey's look: a pattern number, two colors and a sponsor index.
 */
namespace FootbalTycoon.Domain
{
	public sealed class Jersey
	{
		public int Pattern;
		public JerseyColor PatternColor;
		public JerseyColor BackColor;
		public int SponsorIndex;
	}
}
