/*
 * A facility entry holding a type, a level and a ticket price, all set by its one constructor.
 */
using FootbalTycoon.Enums;

namespace FootbalTycoon.Domain
{
	public sealed class StadiumFacility
	{
		public FacilityType Type;
		public int Level;
		public float TicketPrice;

		public StadiumFacility(FacilityType type, int level, float ticketPrice)
		{
			Type = type;
			Level = level;
			TicketPrice = ticketPrice;
		}
	}
}
