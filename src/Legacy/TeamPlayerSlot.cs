namespace FootbalTycoon.Legacy
{
	/// <summary>
	/// A place in an older save's team; it may be empty.
	/// </summary>
	public sealed class TeamPlayerSlot
	{
		public Player Player;
	}
}
