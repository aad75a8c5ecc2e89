// Stand-in for Unity's input and immediate-mode GUI (the device): the host sets the touches, the
// mouse, the axes and a click point; each OnGUI pass records what it draws so the host can show it.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static float GetAxis (string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class GUIStyle
	{
		public TextAnchor alignment;
	}

	public static class GUI
	{
		public class Drawn
		{
			public string kind, text;
			public Rect rect;
		}

		static List<Drawn> pass = new List<Drawn>();
		static Vector2? clickNow;
		// What the last OnGUI pass drew.
		public static List<Drawn> drawn = new List<Drawn>();
		// GUI coordinates (top-left origin); used by the next OnGUI pass.
		public static Vector2? click;

		internal static void Reset ()
		{
			pass = new List<Drawn>();
			drawn = new List<Drawn>();
			click = clickNow = null;
		}

		internal static void BeginPass ()
		{
			pass = new List<Drawn>();
			clickNow = click;
			click = null;
		}

		internal static void EndPass () { drawn = pass; }

		// True for the one button that holds the click point.
		public static bool Button (Rect position, string text)
		{
			pass.Add(new Drawn { kind = "Button", rect = position, text = text });
			if (clickNow == null || !position.Contains(clickNow.Value)) return false;
			clickNow = null;
			return true;
		}

		public static void Label (Rect position, string text) { pass.Add(new Drawn { kind = "Label", rect = position, text = text }); }
		public static void Label (Rect position, string text, GUIStyle style) { Label(position, text); }
	}
}
