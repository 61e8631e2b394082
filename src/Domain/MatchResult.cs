
/*
 * A result stored as an array of teams, which is null on a new instance.
 */
namespace FootbalTycoon.Domain
{
	public sealed class MatchResult
	{
		public IChampionshipTeam[] Teams;
	}
}
