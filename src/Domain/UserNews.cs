/*
 * A persisted JSON config with two stacks of news events, so the event pushed last is the first
 * one popped.
 */
using System.Collections.Generic;
using MeliorGames.Data;
using MeliorGames.Data.Serialization;

namespace FootbalTycoon.Domain
{
	public sealed class UserNews : UnityConfig<UserNews, JSonSerializationPolicy>
	{
		public Stack<NewsEvent> NewsEvents = new Stack<NewsEvent>();
		public Stack<NewsEvent> UnreadNews = new Stack<NewsEvent>();
	}
}
