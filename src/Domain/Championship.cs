/*
 * Abstract base holding the state that championships share: a rounds list, a current round number,
 * a finished flag and two dates.
 */
using System;
using System.Collections.Generic;

namespace FootbalTycoon.Domain
{
	public abstract class Championship
	{
		public int CurrentRound;
		public bool IsFinished;
		public DateTime LeagueStartDate;
		public DateTime NextRoundTime;
		public List<Round> Rounds = new List<Round>();
	}
}
