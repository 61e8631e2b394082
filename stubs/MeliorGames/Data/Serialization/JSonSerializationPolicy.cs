// Replacement for the MeliorGames framework's serialization policies; the JSON one hands on to Newtonsoft.Json.
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MeliorGames.Data.Serialization
{
	public interface ISerializationPolicy
	{
		string Serialize(object value);

		T Deserialize<T>(string text);
	}

	public sealed class JSonSerializationPolicy : ISerializationPolicy
	{
		/// <summary>
		/// Championships and teams are held by base types, players point back to their team and a
		/// cup shares its league, and field initializers must be replaced, not added to.
		/// </summary>
		private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
		{
			TypeNameHandling = TypeNameHandling.Auto,
			PreserveReferencesHandling = PreserveReferencesHandling.Objects,
			ObjectCreationHandling = ObjectCreationHandling.Replace,
			Formatting = Formatting.Indented,
			Converters = {new StackConverter()}
		};

		public string Serialize(object value)
		{
			return JsonConvert.SerializeObject(value, Settings);
		}

		public T Deserialize<T>(string text)
		{
			return JsonConvert.DeserializeObject<T>(text, Settings);
		}

		/// <summary>
		/// A stack is written top first; Newtonsoft alone would read it back upside down.
		/// </summary>
		private sealed class StackConverter : JsonConverter
		{
			public override bool CanWrite
			{
				get { return false; }
			}

			public override bool CanConvert(Type objectType)
			{
				return objectType.IsGenericType && objectType.GetGenericTypeDefinition() == typeof(Stack<>);
			}

			public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
			{
				if (reader.TokenType == JsonToken.Null)
				{
					return null;
				}

				var items = (IList)serializer.Deserialize(reader, typeof(List<>).MakeGenericType(objectType.GetGenericArguments()));
				object stack = Activator.CreateInstance(objectType);
				for (int i = items.Count - 1; i >= 0; i--)
				{
					objectType.GetMethod("Push").Invoke(stack, new[] {items[i]});
				}

				return stack;
			}

			public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
			{
				throw new NotSupportedException();
			}
		}
	}
}
