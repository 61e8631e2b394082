/*
 * A mutable pair of float bounds, stored by the constructor exactly as given.
 */
namespace FootbalTycoon.Configs
{
	public sealed class MinMaxInfo
	{
		public float Min;
		public float Max;

		public MinMaxInfo(float min, float max)
		{
			Min = min;
			Max = max;
		}
	}
}
