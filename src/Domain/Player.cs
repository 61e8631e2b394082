/*
 * Player record derived from Model. Its Team field and Team.TeamPlayers both tie a player to a
 * team, and neither updates the other. FitnessByMonths starts empty, and each DateTime starts at
 * DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using FootbalTycoon.Enums;
using MeliorGames.Data;

namespace FootbalTycoon.Domain
{
	public sealed class Player : Model
	{
		public string FirstName;
		public string LastName;
		public PlayerRole Role;
		public Team Team;
		public PlayerAvatar Avatar;
		public DateTime BirthDate;
		public DateTime NextCoachModifierUpdate;
		public DateTime NextFitnessUpdate;
		public int BirthdayYear;
		public int InitialAge;
		public int CurrentAge;
		public int RetireAge;
		public int Rating;
		public float MoraleModifier;
		public float CoachModifier;
		public float CurrentFitness;
		public List<float> FitnessByMonths = new List<float>();
	}
}
