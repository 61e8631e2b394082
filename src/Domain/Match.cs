
/*
 * One fixture: the home and away teams and its result, which is null on a new instance.
 */
namespace FootbalTycoon.Domain
{
	public sealed class Match
	{
		public IChampionshipTeam HomeTeam;
		public IChampionshipTeam AwayTeam;
		public MatchResult MatchResult;
	}
}
