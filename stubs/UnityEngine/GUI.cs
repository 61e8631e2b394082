// Stand-in for Unity's IMGUI (GUI, GUILayout, GUIStyle, GUIUtility, TextEditor): nothing is drawn;
// each control is recorded in PlayerLoop.Drawn, and taps and typing queued there are answered.
namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin { get; } = new GUISkin();

		public static bool Button(Rect position, string text)
		{
			return Button(position, text, skin.button);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return PlayerLoop.DrawButton(text, position, style);
		}

		public static void Box(Rect position, string text)
		{
			PlayerLoop.Draw("Box", text, position);
		}

		public static string TextField(Rect position, string text)
		{
			return PlayerLoop.DrawTextField(text, position);
		}
	}

	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect)
		{
		}

		public static void EndArea()
		{
		}

		public static void BeginHorizontal()
		{
		}

		public static void EndHorizontal()
		{
		}

		public static bool Button(string text)
		{
			return PlayerLoop.DrawButton(text, default(Rect), null);
		}

		public static void Label(string text)
		{
			PlayerLoop.Draw("Label", text, default(Rect));
		}

		/// <summary>
		/// Returns the position unchanged in this stub, whereas Unity returns it updated by the
		/// user's scrolling.
		/// </summary>
		public static Vector2 BeginScrollView(Vector2 scrollPosition)
		{
			return scrollPosition;
		}

		public static void EndScrollView()
		{
		}
	}

	public sealed class GUISkin
	{
		public GUIStyle button = new GUIStyle();
	}

	public sealed class GUIStyleState
	{
		public Color textColor = Color.white;
	}

	public sealed class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
		public GUIStyleState focused = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
		public int fontSize;

		public GUIStyle()
		{
		}

		public GUIStyle(GUIStyle other)
		{
			normal.textColor = other.normal.textColor;
			active.textColor = other.active.textColor;
			focused.textColor = other.focused.textColor;
			hover.textColor = other.hover.textColor;
			fontSize = other.fontSize;
		}
	}

	public static class GUIUtility
	{
		/// <summary>
		/// Held in memory here, whereas in Unity it reads and writes the system clipboard.
		/// </summary>
		public static string systemCopyBuffer { get; set; }
	}

	public sealed class TextEditor
	{
		public string text = string.Empty;
		private string _selection = string.Empty;

		public void SelectAll()
		{
			_selection = text;
		}

		public void Copy()
		{
			GUIUtility.systemCopyBuffer = _selection;
		}
	}
}
