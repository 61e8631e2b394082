
namespace FootbalTycoon.Domain
{
	public sealed class Cup : Championship
	{
		/// <summary>
		/// The league the cup's teams come from.
		/// </summary>
		public League OriginLeague;
	}
}
