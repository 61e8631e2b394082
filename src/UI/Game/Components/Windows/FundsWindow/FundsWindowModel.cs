/*
 * Carries what the funds window reads. The static factory copies its eight arguments, in order,
 * into the fields of the same names and checks none of them, so a null argument reaches the window
 * as a null field.
 */
using FootbalTycoon.Domain;

namespace FootbalTycoon.UI.Game.Components.Windows.FundsWindow
{
	public sealed class FundsWindowModel
	{
		public UserProfile User;
		public Fans Fans;
		public UserSponsors Sponsors;
		public Team Team;
		public UserOffers Offers;
		public UserLoans Loans;
		public UserInvestments Investments;
		public Championship Championship;

		public static FundsWindowModel CreateFundsWindowModel(UserProfile user, Fans fans, UserSponsors sponsors, Team team, UserOffers offers, UserLoans loans, UserInvestments investments, Championship championship)
		{
			return new FundsWindowModel {User = user, Fans = fans, Sponsors = sponsors, Team = team, Offers = offers, Loans = loans, Investments = investments, Championship = championship};
		}
	}
}
