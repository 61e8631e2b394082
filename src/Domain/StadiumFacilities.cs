/*
 * A persisted JSON config holding the list of stadium facilities, which is empty on a new
 * instance.
 */
using System.Collections.Generic;
using MeliorGames.Data;
using MeliorGames.Data.Serialization;

namespace FootbalTycoon.Domain
{
	public sealed class StadiumFacilities : UnityConfig<StadiumFacilities, JSonSerializationPolicy>
	{
		public List<StadiumFacility> Facilities = new List<StadiumFacility>();
	}
}
