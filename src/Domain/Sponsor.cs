/*
 * A sponsor deal's state: its requirements, payment terms and schedule, a count of pending
 * payments and a retired flag.
 */
using System;
using FootbalTycoon.Enums;

namespace FootbalTycoon.Domain
{
	public sealed class Sponsor
	{
		public int Level;
		public SponsorType Type;
		public SponsorCompany Company;
		public int FansRequirement;
		public PaymentType PaymentType;
		public int PaymentAmount;
		public Fans Fans;
		public DateTime NextPaymentTime;
		public int PendingPayments;
		public bool IsRetired;
	}
}
