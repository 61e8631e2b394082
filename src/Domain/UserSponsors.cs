using System;
using System.Collections.Generic;
using MeliorGames.Data;
using MeliorGames.Data.Serialization;

namespace FootbalTycoon.Domain
{
	public sealed class UserSponsors : UnityConfig<UserSponsors, JSonSerializationPolicy>
	{
		public DateTime NextSponsorsTableUpdate;
		public List<Sponsor> ActiveSponsors = new List<Sponsor>();
		public List<Sponsor> RetiredSponsors = new List<Sponsor>();
		public List<Sponsor> PendingPayments = new List<Sponsor>();
		public List<Sponsor> SponsorsTable = new List<Sponsor>();

		/// <summary>
		/// The model's own Fans; parts loaded from separate files are linked again at start.
		/// </summary>
		public Fans Fans;
	}
}
