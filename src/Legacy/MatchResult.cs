namespace FootbalTycoon.Legacy
{
	/// <summary>
	/// A match result in an older save: only its two teams are read.
	/// </summary>
	public sealed class MatchResult
	{
		public Team[] Teams;
	}
}
