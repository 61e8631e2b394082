using System;
using FootbalTycoon.Configs;
using FootbalTycoon.Domain;
using FootbalTycoon.Enums;

namespace FootbalTycoon.UI.Game.Components.Windows.SlidesWindow
{
	public sealed class SlidesWindowModel
	{
		public NonFunctioningSlide Slide;
		public UserProfile User;
		public Team Team;
		public Player Player;
		public DivisionType Division;
		public FiveSlideActivation Activation;

		/// <summary>
		/// One of the slide's texts, with the player's name in every {0}; empty for a slide with no
		/// texts or when there is no player.
		/// </summary>
		public string Text;

		public static SlidesWindowModel CreateSlidesWindowModel(NonFunctioningSlide slide, UserProfile user, Team team, Player player, DivisionType division, FiveSlideActivation activation)
		{
			return new SlidesWindowModel {Slide = slide, User = user, Team = team, Player = player, Division = division, Activation = activation, Text = GetText(slide, player)};
		}

		private static string GetText(NonFunctioningSlide slide, Player player)
		{
			string[] variants;
			if (player == null || !AppConfig.Texts.NonFunctioningSlidesText.TryGetValue(slide, out variants))
			{
				return string.Empty;
			}

			return string.Format(variants[Random.Shared.Next(variants.Length)], player.FirstName + " " + player.LastName);
		}
	}
}
