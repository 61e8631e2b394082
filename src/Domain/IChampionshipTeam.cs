
/*
 * Lets matches and results hold teams of either kind through Name alone.
 */
namespace FootbalTycoon.Domain
{
	public interface IChampionshipTeam
	{
		string Name { get; }
	}
}
