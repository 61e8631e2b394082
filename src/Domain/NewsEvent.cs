/*
 * One news item: its type, an integer SubIndex and a date.
 */
using System;
using FootbalTycoon.Enums;

namespace FootbalTycoon.Domain
{
	public sealed class NewsEvent
	{
		public NewsEventType Type;
		public int SubIndex;
		public DateTime Date;
	}
}
