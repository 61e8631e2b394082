using System.Collections.Generic;
using MeliorGames.Data;
using MeliorGames.Data.Serialization;
using MeliorGames.InApp;

namespace FootbalTycoon.Configs
{
	public sealed class InAppConfig : UnityConfig<InAppConfig, JSonSerializationPolicy>
	{
		/// <summary>
		/// The store catalog: each product with its kind. Empty until a loaded config lists products.
		/// </summary>
		public Dictionary<InAppProductType, InAppInfo> InAppInfoMap = new Dictionary<InAppProductType, InAppInfo>();
	}
}
