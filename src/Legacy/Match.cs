namespace FootbalTycoon.Legacy
{
	/// <summary>
	/// A match in an older save.
	/// </summary>
	public sealed class Match
	{
		public Team HomeTeam;
		public Team AwayTeam;
		public MatchResult MatchResult;

		/// <summary>
		/// The home team, then the away team.
		/// </summary>
		public Team[] Participants
		{
			get { return new[] {HomeTeam, AwayTeam}; }
		}
	}
}
