
namespace FootbalTycoon.Domain
{
	/// <summary>
	/// Testers' switches set from the debug panel.
	/// </summary>
	public sealed class DebugData
	{
		public bool FreezeFitnessDrop;
		public int TapCoefficient = 1;
	}
}
