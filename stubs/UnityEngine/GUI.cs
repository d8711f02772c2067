// A plain stand-in for the Unity engine, not the engine: the immediate-mode GUI. Each call records
// what it drew this frame, and a button or toggle is pressed when its text begins with GUI.press.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
	}

	public class GUILayoutOption
	{
	}

	public class GUISkin
	{
		Dictionary<string, GUIStyle> m_Styles = new Dictionary<string, GUIStyle>();

		public GUIStyle button = new GUIStyle();

		public GUIStyle GetStyle(string name)
		{
			GUIStyle style;
			if (!m_Styles.TryGetValue(name, out style))
				m_Styles[name] = style = new GUIStyle();
			return style;
		}
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static GUISkin skin;

		/// <summary>
		/// The stand-in's own: what was drawn this frame, and the start of the text to press next frame.
		/// </summary>
		public static List<string> drawn = new List<string>();
		public static string press;

		internal static bool Pressed(string text)
		{
			if (press == null || !text.StartsWith(press))
				return false;
			press = null;
			return true;
		}
	}

	public static class GUILayout
	{
		public static Rect Window(int id, Rect rect, GUI.WindowFunction func, string title)
		{
			GUI.drawn.Add("window: " + title);
			func(id);
			return rect;
		}

		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options)
		{
			return scrollPosition;
		}

		public static void EndScrollView()
		{
		}

		public static void BeginVertical(GUIStyle style)
		{
		}

		public static void EndVertical()
		{
		}

		public static void Label(string text)
		{
			GUI.drawn.Add("label: " + text);
		}

		public static bool Button(string text)
		{
			GUI.drawn.Add("button: " + text);
			return GUI.Pressed(text);
		}

		public static bool Button(string text, GUIStyle style)
		{
			return Button(text);
		}

		public static bool Toggle(bool value, string text)
		{
			GUI.drawn.Add("toggle: " + text + (value ? " (on)" : " (off)"));
			return GUI.Pressed(text) ? !value : value;
		}

		public static GUILayoutOption Width(float width)
		{
			return new GUILayoutOption();
		}

		public static GUILayoutOption Height(float height)
		{
			return new GUILayoutOption();
		}
	}
}
