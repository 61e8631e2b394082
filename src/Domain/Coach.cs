
/*
 * Plain data for a coach: a name, a games-played count and an avatar index.
 */
namespace FootbalTycoon.Domain
{
	public sealed class Coach
	{
		public string Name;
		public int GamesPlayed;
		public int AvatarIndex;
	}
}
