// Stand-in for Unity's immediate-mode GUI (UnityEngine), not the engine: layout calls are
// accepted and draw nothing; Box and Button are kept for the host's screen print, and a Button
// is clicked by the host through Engine.click, by its control name, else by its style's name.
namespace UnityEngine
{
	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class RectOffset
	{
		public int top;
	}

	public class GUIStyle
	{
		public string name = "";
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState(), focused = new GUIStyleState();
		public RectOffset margin = new RectOffset();
	}

	public class GUILayoutOption { }

	public static class GUI
	{
		static string nextName, focusedName;

		public static void SetNextControlName(string name) { nextName = name; }
		public static void FocusControl(string name) { focusedName = name; }
		public static string GetNameOfFocusedControl() { return focusedName; }

		internal static string TakeName(GUIStyle style)
		{
			string name = nextName ?? style.name;
			nextName = null;
			return name;
		}
	}

	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect) { }
		public static void BeginArea(Rect screenRect, GUIStyle style) { }
		public static void EndArea() { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void BeginHorizontal(string text, GUIStyle style, params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void FlexibleSpace() { }
		public static void Space(float pixels) { }
		public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }

		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options)
		{
			string name = GUI.TakeName(style);
			Engine.drawn.Add("button " + name + (name == style.name ? "" : " (" + style.name + ")"));
			if (Engine.click != name) return false;
			Engine.click = null;
			return true;
		}

		public static void Box(Texture image, GUIStyle style, params GUILayoutOption[] options)
		{
			GUI.TakeName(style);
			Engine.drawn.Add("box " + image.name);
		}

		public static void Box(string text, GUIStyle style, params GUILayoutOption[] options)
		{
			Engine.drawn.Add("box " + GUI.TakeName(style));
		}
	}
}
