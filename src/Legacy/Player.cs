using System;
using System.Collections.Generic;
using FootbalTycoon.Domain;
using FootbalTycoon.Enums;

namespace FootbalTycoon.Legacy
{
	/// <summary>
	/// A player in an older save.
	/// </summary>
	public sealed class Player
	{
		public string FirstName;
		public string LastName;
		public PlayerRole Role;
		public PlayerAvatar Avatar;
		public DateTime BirthDate;
		public DateTime NextCoachModifierUpdate;
		public DateTime NextFitnessUpdate;
		public int InitialAge;
		public int CurrentAge;
		public int RetireAge;
		public int Rating;
		public float MoraleModifier;
		public float CoachModifier;
		public float CurrentFitness;
		public List<float> FitnessByMonths;

		/// <summary>
		/// The first name's initial and the last name, as a rival team lists its players: "J. Smith".
		/// </summary>
		public string ShortenedFullName
		{
			get { return FirstName[0] + ". " + LastName; }
		}
	}
}
