/*
 * Holds default team-management settings as public fields with initializers, covering
 * transfer-offer timing and pricing, coach prices and bonuses, scouting roll weights, squad-size
 * and name limits, fitness bonuses, and a per-formation table of player counts by role. The class
 * declares no methods of its own. It passes itself and a serialization policy type to the generic
 * base, so any loading or saving comes from that base.
 */
using System;
using System.Collections.Generic;
using FootbalTycoon.Enums;
using MeliorGames.Data;
using MeliorGames.Data.Serialization;

namespace FootbalTycoon.Configs
{
	public sealed class TeamConfig : UnityConfig<TeamConfig, JSonSerializationPolicy>
	{
		public const string FILE_URL = "https://files.example/s/placeholder/TeamConfig.json?dl=1";

		/// <summary>
		/// Round indexes, in a list initialized to 17 and 34; order and duplicates are kept exactly
		/// as listed.
		/// </summary>
		public List<int> TransferOfferByRoundIndexes = new List<int>() {17, 34};
		/// <summary>
		/// Fractions from 0 to 1; 0.5 is an even split.
		/// </summary>
		public float TransferOfferDoubleChance = 0.5f;
		public float TransferOfferTwoPlayersChance = 0.5f;
		
		public float ReofferChance = 0.25f;

		/// <summary>
		/// The price delta and the min and max modifiers are fractions, not percentages. As set,
		/// the min (0.2) is below the max (0.4); keep that order when editing.
		/// </summary>
		public float ReofferPriceDelta = 0.15f;
		public float MinPriceModifier = 0.2f;
		public float MaxPriceModifier = 0.4f;

		/// <summary>
		/// Integer cap on repeat offers, used together with ReofferChance above.
		/// </summary>
		public int MaxReoffers = 3;

		public int MaxStoredMatchResults = 5;
		
		public int InitialPlayerRating = 1;
		public int MaxWinRecord = 10;

		/// <summary>
		/// As set, this 11 plus SubsCount (4) equals MaxPlayersCount (15), and every formation
		/// below also totals 11 players.
		/// </summary>
		public int MinimalTeamPlayersBeforeDisqualification = 11;

		public int CoachAvatarPresetsQuantity = 15;

		public int BaseCoachBonus = 1;
		/// <summary>
		/// The only negative modifier here; its sign is part of the value.
		/// </summary>
		public float CoachBonusModifier = -0.2f;
		public float CoachGameMod = 0.2f;

		/// <summary>
		/// TimeSpan(days, hours, minutes, seconds), so this is 6 days. The two spans below are 2
		/// and 7 days.
		/// </summary>
		public TimeSpan TransferOfferTimeDelta = new TimeSpan(6, 0, 0, 0);

		public TimeSpan PlayerQuantityCheckTimeDelta = new TimeSpan(2, 0, 0, 0);

		public TimeSpan ScoutingTableUpdateFrequency = new TimeSpan(7, 0, 0, 0);
		public int RandomRolledScoutedPlayersCount = 5;
		/// <summary>
		/// The five roll weights, for equal, one or two higher, and one or two lower rating, are 50
		/// + 15 + 10 + 15 + 10 = 100, so each reads as a percent. Keep the sum at 100 if you change
		/// one.
		/// </summary>
		public int EqualRatingRollChance = 50;
		public int OneHigherRatingRollChance = 15;
		public int TwoHigherRatingRollChance = 10;
		public int OneLowerRatingRollChance = 15;
		public int TwoLowerRatingRollChance = 10;

		/// <summary>
		/// Keys run only from 1 to 5, matching InitialPlayerRating of 1 as the lowest. A Dictionary
		/// indexer read of any other rating throws KeyNotFoundException.
		/// </summary>
		public Dictionary<int, int> CoachPricePerRating = new Dictionary<int, int>()
		{
			{1, 20000},
			{2, 2000000},
			{3, 7000000},
			{4, 16000000},
			{5, 29000000}
		};

		public int MaxPlayersCount = 15;
		/// <summary>
		/// Character bounds for a name, 3 to 12 as set.
		/// </summary>
		public int MinNameCharacters = 3;
		public int MaxNameCharacters = 12;

		/// <summary>
		/// Bonuses are fractions: 0.25 is a quarter, and 0.01 for tactics is one hundredth.
		/// </summary>
		public float RarePlayerFitnessBonus = 0.25f;
		public float MaxChemistryFitnessBonus = 0.1f;
		public float FormationFitnessBonus = 0.1f;
		public float TacticsFitnessBonus = 0.01f;

		public int SubsCount = 4;
		
		/// <summary>
		/// Maps each formation to the count of players per role. Every entry totals 11 with exactly
		/// one GoalKeeper; for example, Defence1 is 1 + 3 + 4 + 1 + 1 + 1 = 11. Roles with no
		/// players are left out instead of set to 0, so read inner entries with TryGetValue. Adding
		/// a formation key twice makes the collection initializer throw ArgumentException when the
		/// object is constructed.
		/// </summary>
		public Dictionary<FormationType, Dictionary<PlayerRole, int>> Formations = new Dictionary
			<FormationType, Dictionary<PlayerRole, int>>()
		{
			{
				FormationType.Defence1, new Dictionary<PlayerRole, int>()
				{
					{PlayerRole.GoalKeeper, 1},
					{PlayerRole.DefenderCenter, 3},
					{PlayerRole.MiddlefieldCenter, 4},
					{PlayerRole.MiddlefieldLeft, 1},
					{PlayerRole.MiddlefieldRight, 1},
					{PlayerRole.Striker, 1}
				}
			},
			{
				// Offence1, Offence2 and Defence3 have identical role counts, as do Defence2,
				// Offence4 and Defence5, so the counts alone do not tell these formations apart.
				FormationType.Offence1, new Dictionary<PlayerRole, int>()
				{
					{PlayerRole.GoalKeeper, 1},
					{PlayerRole.DefenderCenter, 2},
					{PlayerRole.DefenderLeft, 1},
					{PlayerRole.DefenderRight, 1},
					{PlayerRole.MiddlefieldCenter, 2},
					{PlayerRole.MiddlefieldLeft, 1},
					{PlayerRole.MiddlefieldRight, 1},
					{PlayerRole.Striker, 2}
				}
			},
			{
				FormationType.Offence2, new Dictionary<PlayerRole, int>()
				{
					{PlayerRole.GoalKeeper, 1},
					{PlayerRole.DefenderCenter, 2},
					{PlayerRole.DefenderLeft, 1},
					{PlayerRole.DefenderRight, 1},
					{PlayerRole.MiddlefieldCenter, 2},
					{PlayerRole.MiddlefieldLeft, 1},
					{PlayerRole.MiddlefieldRight, 1},
					{PlayerRole.Striker, 2}
				}
			},
			{
				FormationType.Offence3, new Dictionary<PlayerRole, int>()
				{
					{PlayerRole.GoalKeeper, 1},
					{PlayerRole.DefenderCenter, 2},
					{PlayerRole.DefenderLeft, 1},
					{PlayerRole.DefenderRight, 1},
					{PlayerRole.MiddlefieldCenter, 1},
					{PlayerRole.MiddlefieldLeft, 1},
					{PlayerRole.MiddlefieldRight, 1},
					{PlayerRole.Striker, 3}
				}
			},
			{
				FormationType.Defence2, new Dictionary<PlayerRole, int>()
				{
					{PlayerRole.GoalKeeper, 1},
					{PlayerRole.DefenderCenter, 2},
					{PlayerRole.DefenderLeft, 1},
					{PlayerRole.DefenderRight, 1},
					{PlayerRole.MiddlefieldCenter, 3},
					{PlayerRole.MiddlefieldLeft, 1},
					{PlayerRole.MiddlefieldRight, 1},
					{PlayerRole.Striker, 1}
				}
			},
			{
				FormationType.Defence3, new Dictionary<PlayerRole, int>()
				{
					{PlayerRole.GoalKeeper, 1},
					{PlayerRole.DefenderCenter, 2},
					{PlayerRole.DefenderLeft, 1},
					{PlayerRole.DefenderRight, 1},
					{PlayerRole.MiddlefieldCenter, 2},
					{PlayerRole.MiddlefieldLeft, 1},
					{PlayerRole.MiddlefieldRight, 1},
					{PlayerRole.Striker, 2}
				}
			},
			{
				FormationType.Offence4, new Dictionary<PlayerRole, int>()
				{
					{PlayerRole.GoalKeeper, 1},
					{PlayerRole.DefenderCenter, 2},
					{PlayerRole.DefenderLeft, 1},
					{PlayerRole.DefenderRight, 1},
					{PlayerRole.MiddlefieldCenter, 3},
					{PlayerRole.MiddlefieldLeft, 1},
					{PlayerRole.MiddlefieldRight, 1},
					{PlayerRole.Striker, 1}
				}
			},
			{
				FormationType.Defence4, new Dictionary<PlayerRole, int>()
				{
					{PlayerRole.GoalKeeper, 1},
					{PlayerRole.DefenderCenter, 2},
					{PlayerRole.DefenderLeft, 1},
					{PlayerRole.DefenderRight, 1},
					{PlayerRole.MiddlefieldCenter, 1},
					{PlayerRole.MiddlefieldLeft, 2},
					{PlayerRole.MiddlefieldRight, 2},
					{PlayerRole.Striker, 1}
				}
			},
			{
				FormationType.Defence5, new Dictionary<PlayerRole, int>()
				{
					{PlayerRole.GoalKeeper, 1},
					{PlayerRole.DefenderCenter, 2},
					{PlayerRole.DefenderLeft, 1},
					{PlayerRole.DefenderRight, 1},
					{PlayerRole.MiddlefieldCenter, 3},
					{PlayerRole.MiddlefieldLeft, 1},
					{PlayerRole.MiddlefieldRight, 1},
					{PlayerRole.Striker, 1}
				}
			},
			{
				FormationType.Offence5, new Dictionary<PlayerRole, int>()
				{
					{PlayerRole.GoalKeeper, 1},
					{PlayerRole.DefenderCenter, 1},
					{PlayerRole.DefenderLeft, 1},
					{PlayerRole.DefenderRight, 1},
					{PlayerRole.MiddlefieldCenter, 3},
					{PlayerRole.MiddlefieldLeft, 1},
					{PlayerRole.MiddlefieldRight, 1},
					{PlayerRole.Striker, 2}
				}
			},
			{
				// Has no DefenderLeft or DefenderRight entries; its three DefenderCenter take the
				// whole back line.
				FormationType.Offence6, new Dictionary<PlayerRole, int>()
				{
					{PlayerRole.GoalKeeper, 1},
					{PlayerRole.DefenderCenter, 3},
					{PlayerRole.MiddlefieldCenter, 3},
					{PlayerRole.MiddlefieldLeft, 1},
					{PlayerRole.MiddlefieldRight, 1},
					{PlayerRole.Striker, 2}
				}
			},
			{
				FormationType.Defence6, new Dictionary<PlayerRole, int>()
				{
					{PlayerRole.GoalKeeper, 1},
					{PlayerRole.DefenderCenter, 3},
					{PlayerRole.DefenderLeft, 1},
					{PlayerRole.DefenderRight, 1},
					{PlayerRole.MiddlefieldCenter, 1},
					{PlayerRole.MiddlefieldLeft, 1},
					{PlayerRole.MiddlefieldRight, 1},
					{PlayerRole.Striker, 2}
				}
			},
			{
				// Has no MiddlefieldLeft or MiddlefieldRight entries; the midfield is three
				// MiddlefieldCenter.
				FormationType.Defence7, new Dictionary<PlayerRole, int>()
				{
					{PlayerRole.GoalKeeper, 1},
					{PlayerRole.DefenderCenter, 3},
					{PlayerRole.DefenderLeft, 1},
					{PlayerRole.DefenderRight, 1},
					{PlayerRole.MiddlefieldCenter, 3},
					{PlayerRole.Striker, 2}
				}
			},
			{
				FormationType.Offence7, new Dictionary<PlayerRole, int>()
				{
					{PlayerRole.GoalKeeper, 1},
					{PlayerRole.DefenderCenter, 1},
					{PlayerRole.DefenderLeft, 1},
					{PlayerRole.DefenderRight, 1},
					{PlayerRole.MiddlefieldCenter, 2},
					{PlayerRole.MiddlefieldLeft, 1},
					{PlayerRole.MiddlefieldRight, 1},
					{PlayerRole.Striker, 3}
				}
			},
			{
				// Like Offence6, it leaves out both wide defender roles, moving a midfielder up to
				// three Striker: 1 + 3 + 2 + 1 + 1 + 3 = 11.
				FormationType.Offence8, new Dictionary<PlayerRole, int>()
				{
					{PlayerRole.GoalKeeper, 1},
					{PlayerRole.DefenderCenter, 3},
					{PlayerRole.MiddlefieldCenter, 2},
					{PlayerRole.MiddlefieldLeft, 1},
					{PlayerRole.MiddlefieldRight, 1},
					{PlayerRole.Striker, 3}
				}
			},
			{
				// Keeps the trailing comma after this last entry, which the C# collection
				// initializer allows.
				FormationType.Defence8, new Dictionary<PlayerRole, int>()
				{
					{PlayerRole.GoalKeeper, 1},
					{PlayerRole.DefenderCenter, 3},
					{PlayerRole.DefenderLeft, 1},
					{PlayerRole.DefenderRight, 1},
					{PlayerRole.MiddlefieldCenter, 2},
					{PlayerRole.MiddlefieldLeft, 1},
					{PlayerRole.MiddlefieldRight, 1},
					{PlayerRole.Striker, 1}
				}
			},
		};
	}
}
