/*
 * Defines sponsor tuning. ConfigSponsor bundles one sponsor level with its fan requirement and its
 * payment amounts keyed by payment type. SponsorsConfig sets every default in its constructor: the
 * roll count per category, a random value modifier, a cancellation threshold, a weekly table
 * refresh, payment period lengths and a twenty-level sponsor list.
 */
using FootbalTycoon.Enums;
using MeliorGames.Data;
using MeliorGames.Data.Serialization;
using System;
using System.Collections.Generic;

namespace FootbalTycoon.Configs
{
	public sealed class
		ConfigSponsor
	{
		public int Level;
		public int FansRequirement;
		public Dictionary<PaymentType, int> PaymentMap = new Dictionary<PaymentType, int>();
		
		/// <summary>
		/// Arguments arrive as level, seasonal, monthly, fans, so season comes before month; Add
		/// throws on a duplicate key, but the two keys added here differ.
		/// </summary>
		public ConfigSponsor(int level, int paymentPerSeason, int paymentPerMonth, int fansRequirement)
		{
			Level = level;
			FansRequirement = fansRequirement;
			PaymentMap.Add(PaymentType.Monthly, paymentPerMonth);
			PaymentMap.Add(PaymentType.Seasonal, paymentPerSeason);
		}
	}

	public sealed class
		SponsorsConfig :
		UnityConfig<SponsorsConfig, JSonSerializationPolicy>
	{
		public const string FILE_URL = "https://configs.example/s/SponsorsConfig.json?dl=1";
		
		public int RolledSponsorsQuantityPerCategory;
		public float SponsorValuesRandomModifier;
		public float SponsorCancellationThreshold;
		public TimeSpan SponsorsTableUpdateFrequency;
		public Dictionary<PaymentType, TimeSpan> TimeSpanForPaymentMap;
		
		public List<ConfigSponsor> SponsorsList;
		
		public SponsorsConfig()
		{
			RolledSponsorsQuantityPerCategory = 3;
			SponsorValuesRandomModifier = 0.15f;
			SponsorCancellationThreshold = 0.9f;
			SponsorsTableUpdateFrequency = new TimeSpan(7, 0, 0, 0);
			// Spans are measured from the current UTC time at construction, so the monthly span is
			// 28 to 31 days depending on the date, e.g. 31 from mid-January, and the ten-month
			// seasonal span varies the same way.
			TimeSpanForPaymentMap = new Dictionary<PaymentType, TimeSpan>
			{
				[PaymentType.Seasonal] = DateTime.UtcNow.AddMonths(10).Subtract(DateTime.UtcNow),
				[PaymentType.Monthly] = DateTime.UtcNow.AddMonths(1).Subtract(DateTime.UtcNow)
			};
            
			// In every row the monthly payment is 8% and the fan requirement 10% of the seasonal
			// payment, e.g. 2000 gives 160 and 200; seasonal grows about 1.64 to 1.7 times per
			// level.
			SponsorsList = new List<ConfigSponsor>
			{
				new ConfigSponsor(1, 	2000,   160,   200),
				new ConfigSponsor(2, 	3400,   272,   340),
				new ConfigSponsor(3, 	5600,   448,   560),
				new ConfigSponsor(4, 	9200,   736,   920),
				new ConfigSponsor(5, 	15200,  1216,  1520),
				new ConfigSponsor(6, 	25000,  2000,  2500),
				new ConfigSponsor(7, 	41200,  3296,  4120),
				new ConfigSponsor(8, 	68000,  5440,  6800),
				new ConfigSponsor(9, 	112200, 8976,  11220),
				new ConfigSponsor(10, 	185200, 14816, 18520),
				new ConfigSponsor(11, 	305600, 24448, 30560),
				new ConfigSponsor(12, 	504200, 40336, 50420),
				new ConfigSponsor(13, 	832000, 66560, 83200),
				new ConfigSponsor(14, 	1372800,109824,137280),
				new ConfigSponsor(15, 	2265200,181216,226520),
				new ConfigSponsor(16, 	3737600,299008,373760),
				new ConfigSponsor(17, 	6167000,493360,616700),
				new ConfigSponsor(18, 	10175600,814048,1017560),
				new ConfigSponsor(19, 	16789800,1343184,1678980),
				new ConfigSponsor(20, 	27703200,2216256,2770320),
			};
		}
	}
}
