/*
 * A persisted JSON config listing trophies, which is empty on a new instance.
 */
using System.Collections.Generic;
using MeliorGames.Data;
using MeliorGames.Data.Serialization;

namespace FootbalTycoon.Domain
{
	public sealed class UserTrophies : UnityConfig<UserTrophies, JSonSerializationPolicy>
	{
		public List<Trophy> Trophies = new List<Trophy>();
	}
}
