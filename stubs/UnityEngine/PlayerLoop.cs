// Stand-in for Unity's player loop and input: the host (stubs/UnityPlayer, or a test) drives frames,
// taps and typing through this class, and reads what each frame drew.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public sealed class DrawnControl
	{
		public string Kind;
		public string Text;
		public Rect Position;
		public Color? TextColor;
		/// <summary>The n-th text field of the frame, as `type n` names it; -1 for other controls.</summary>
		public int FieldIndex = -1;

		public override string ToString()
		{
			string field = FieldIndex >= 0 ? " #" + FieldIndex : string.Empty;
			string color = TextColor.HasValue ? " color " + TextColor.Value : string.Empty;
			return $"{Kind}{field} \"{Text}\" at ({Position.x:0.#}, {Position.y:0.#}, {Position.width:0.#}, {Position.height:0.#}){color}";
		}
	}

	public static class PlayerLoop
	{
		private static readonly List<GameObject> _objects = new List<GameObject>();
		private static readonly HashSet<Component> _started = new HashSet<Component>();
		private static readonly Dictionary<(Type, string), MethodInfo> _messages = new Dictionary<(Type, string), MethodInfo>();
		private static readonly List<string> _taps = new List<string>();
		private static readonly Dictionary<int, string> _typed = new Dictionary<int, string>();
		private static int _textFieldCount;

		/// <summary>The controls the last frame drew, in drawing order.</summary>
		public static readonly List<DrawnControl> Drawn = new List<DrawnControl>();

		/// <summary>Taps queued for the last frame that no drawn button took.</summary>
		public static readonly List<string> MissedTaps = new List<string>();

		/// <summary>The last address Application.OpenURL was given: there is no browser or mail client.</summary>
		public static string OpenedUrl { get; internal set; }

		public static string PersistentDataPath;
		public static string StreamingAssetsPath = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");

		public static int FrameCount { get; private set; }

		public static T Find<T>() where T : class
		{
			foreach (GameObject gameObject in _objects)
			{
				T found = gameObject.GetComponent<T>();
				if (found != null)
				{
					return found;
				}
			}

			return null;
		}

		/// <summary>The next frame's button labelled so returns true once.</summary>
		public static void Tap(string label)
		{
			_taps.Add(label);
		}

		/// <summary>The next frame's n-th text field returns this text.</summary>
		public static void TypeText(int field, string text)
		{
			_typed[field] = text;
		}

		public static void RunFrame(float deltaTime = 1f / 60f)
		{
			Time.deltaTime = deltaTime;
			Drawn.Clear();
			MissedTaps.Clear();
			_textFieldCount = 0;

			List<Component> components = LiveComponents();
			foreach (Component component in components)
			{
				if (IsLive(component) && _started.Add(component))
				{
					Send(component, "Start");
				}
			}

			foreach (string message in new[] {"Update", "LateUpdate", "OnGUI"})
			{
				foreach (Component component in components)
				{
					if (IsLive(component))
					{
						Send(component, message);
					}
				}
			}

			MissedTaps.AddRange(_taps);
			_taps.Clear();
			_typed.Clear();
			FrameCount++;
		}

		public static void Quit()
		{
			foreach (Component component in LiveComponents())
			{
				Send(component, "OnApplicationQuit");
			}
		}

		/// <summary>Destroys every object and forgets all input, for tests.</summary>
		public static void Reset()
		{
			foreach (GameObject gameObject in _objects.ToArray())
			{
				Destroy(gameObject);
			}

			_started.Clear();
			_taps.Clear();
			_typed.Clear();
			Drawn.Clear();
			MissedTaps.Clear();
			OpenedUrl = null;
		}

		internal static void Register(GameObject gameObject)
		{
			_objects.Add(gameObject);
		}

		internal static void Destroy(Object obj)
		{
			if (obj == null || obj.destroyed)
			{
				return;
			}

			if (obj is GameObject gameObject)
			{
				foreach (Component component in gameObject.components.ToArray())
				{
					Destroy(component);
				}

				_objects.Remove(gameObject);
			}
			else if (obj is Component component)
			{
				Send(component, "OnDestroy");
				component.gameObject.components.Remove(component);
				_started.Remove(component);
			}

			obj.destroyed = true;
		}

		/// <summary>
		/// Calls a message method, public or not, found by reflection as Unity does. An exception is
		/// logged and the loop goes on.
		/// </summary>
		internal static void Send(Component component, string message)
		{
			MethodInfo method = FindMessage(component.GetType(), message);
			if (method == null)
			{
				return;
			}

			try
			{
				method.Invoke(component, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
		}

		internal static bool DrawButton(string text, Rect position, GUIStyle style)
		{
			Drawn.Add(new DrawnControl {Kind = "Button", Text = text, Position = position, TextColor = style?.normal.textColor});
			return _taps.Remove(text);
		}

		internal static string DrawTextField(string text, Rect position)
		{
			int index = _textFieldCount++;
			if (_typed.TryGetValue(index, out string typed))
			{
				text = typed;
			}

			Drawn.Add(new DrawnControl {Kind = "TextField", Text = text, Position = position, FieldIndex = index});
			return text;
		}

		internal static void Draw(string kind, string text, Rect position)
		{
			Drawn.Add(new DrawnControl {Kind = kind, Text = text, Position = position});
		}

		private static List<Component> LiveComponents()
		{
			var components = new List<Component>();
			foreach (GameObject gameObject in _objects)
			{
				components.AddRange(gameObject.components);
			}

			return components;
		}

		private static bool IsLive(Component component)
		{
			return !component.destroyed && component.gameObject.activeSelf && (!(component is Behaviour behaviour) || behaviour.enabled);
		}

		private static MethodInfo FindMessage(Type type, string message)
		{
			if (_messages.TryGetValue((type, message), out MethodInfo method))
			{
				return method;
			}

			for (Type t = type; method == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			}

			_messages[(type, message)] = method;
			return method;
		}
	}
}
