/*
 * Sets default stadium facility economics: each facility type maps to a base cost, a base price
 * per fan and a starting level, alongside satisfaction cut-offs, price and level multipliers, fan
 * reaction bounds and a level cap.
 */
using FootbalTycoon.Enums;
using MeliorGames.Data;
using MeliorGames.Data.Serialization;
using System.Collections.Generic;
using UnityEngine;

namespace FootbalTycoon.Configs
{
	public sealed class
		ConfigStadiumFacilityInfo
	{
		public int InitialLevel;
		public int BaseCost;
		public float BasePricePerFan;
		/// <summary>
		/// Parameters run cost, price per fan, initial level, which is not the order the fields are
		/// declared in.
		/// </summary>
		public ConfigStadiumFacilityInfo(int baseCost, float basePricePerFan, int initialLevel)
		{
			BaseCost = baseCost;
			BasePricePerFan = basePricePerFan;
			InitialLevel = initialLevel;
		}
	}

	public sealed class
		StadiumFacilitiesConfig :
		UnityConfig<StadiumFacilitiesConfig, JSonSerializationPolicy>
	{
		public const string FILE_URL = "https://configs.example/s/StadiumFacilitiesConfig.json?dl=1";
		/// <summary>
		/// Stadium is the only entry starting at level 1 and has the highest cost, 200000; every
		/// other facility starts at level 0.
		/// </summary>
		public Dictionary<FacilityType, ConfigStadiumFacilityInfo> FacilityInfoByType =
		new Dictionary<FacilityType, ConfigStadiumFacilityInfo>
		{
			{FacilityType.Pizza,            new ConfigStadiumFacilityInfo(500, 0.001f, 0)},
			{FacilityType.IceCreamStand,    new ConfigStadiumFacilityInfo(100, 0.002f, 0)},
			{FacilityType.BeerStand,        new ConfigStadiumFacilityInfo(500, 0.004f, 0)},
			{FacilityType.Cafe,             new ConfigStadiumFacilityInfo(3000, 0.01f, 0)},
			{FacilityType.BurgerVan,        new ConfigStadiumFacilityInfo(10000, 0.04f, 0)},
			{FacilityType.HotDogStand,      new ConfigStadiumFacilityInfo(20000, 0.06f, 0)},
			{FacilityType.GiftShop,         new ConfigStadiumFacilityInfo(40000, 1.0f, 0)},
			{FacilityType.Museum,           new ConfigStadiumFacilityInfo(100000, 2.5f, 0)},
			{FacilityType.Stadium,          new ConfigStadiumFacilityInfo(200000, 4f, 1)}
		};
		
		/// <summary>
		/// The two cut-offs, -0.4 below 0.05, divide satisfaction into three ranges.
		/// </summary>
		public float LowSatisfactionLevelCutOff = -0.4f;
		public float MediumSatisfactionLevelCutOff = 0.05f;
		
		public float FacilityPriceMultiplier = 1.4f;
		public float FacilityLevelMultiplier = 0.5f;
		/// <summary>
		/// Fan reaction bounds are symmetric around zero, running from -0.5 to 0.5.
		/// </summary>
		public float MinFanReaction = -0.5f;
		public float MaxFanReaction = 0.5f;
		public int MaxLevel = 60;
	}
}
