using System;
using System.Collections.Generic;
using FootbalTycoon.Configs;
using FootbalTycoon.Domain;
using FootbalTycoon.Enums;
using LinqTools;

namespace FootbalTycoon.Services
{
	public static class SponsorsService
	{
		/// <summary>
		/// Rolls the sponsor offers: RolledSponsorsQuantityPerCategory for each sponsor type that has
		/// no active sponsor, at the highest level the fans reach (level 1 when they reach none), each
		/// from a company that is neither active nor already offered, paying the level's amount for a
		/// random payment type within ±SponsorValuesRandomModifier.
		/// </summary>
		public static List<Sponsor> GetSponsorsTable(List<Sponsor> activeSponsors, Fans fans)
		{
			SponsorsConfig config = AppConfig.Sponsors;
			ConfigSponsor level = config.SponsorsList.FirstOrDefault(s => s.Level == 1);
			foreach (ConfigSponsor configSponsor in config.SponsorsList)
			{
				if (configSponsor.FansRequirement <= fans.Amount && configSponsor.Level > level.Level)
				{
					level = configSponsor;
				}
			}

			var paymentTypes = (PaymentType[])Enum.GetValues(typeof(PaymentType));
			var table = new List<Sponsor>();
			foreach (SponsorType type in Enum.GetValues(typeof(SponsorType)))
			{
				if (activeSponsors.FirstOrDefault(s => s.Type == type) != null)
				{
					continue;
				}

				for (int i = 0; i < config.RolledSponsorsQuantityPerCategory; i++)
				{
					List<SponsorCompany> companies = ((SponsorCompany[])Enum.GetValues(typeof(SponsorCompany))).Where(c => activeSponsors.FirstOrDefault(s => s.Company == c) == null && table.FirstOrDefault(s => s.Company == c) == null).ToList();
					PaymentType paymentType = paymentTypes[Random.Shared.Next(paymentTypes.Length)];
					double modifier = 1d + (Random.Shared.NextDouble() * 2d - 1d) * config.SponsorValuesRandomModifier;
					table.Add(new Sponsor
					{
						Level = level.Level,
						Type = type,
						Company = companies[Random.Shared.Next(companies.Count)],
						FansRequirement = level.FansRequirement,
						PaymentType = paymentType,
						PaymentAmount = (int)Math.Round(level.PaymentMap[paymentType] * modifier),
						Fans = fans
					});
				}
			}

			return table;
		}
	}
}
