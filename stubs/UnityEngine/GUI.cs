// Stand-in for the Unity engine (UnityEngine): the immediate-mode GUI. Every control drawn in a
// frame is recorded (PlayerLoop.controls is the "screen"); a Button is clicked when the click that
// PlayerLoop.Press left pending lies in it, inside the current GUILayout area.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Control
	{
		public string kind, label;
		public Rect rect;
		public bool onscreen;

		public override string ToString()
		{
			return kind + " \"" + label.Replace("\n", " ") + "\" at " + rect.x + "," + rect.y;
		}
	}

	public class GUI
	{
		internal static List<Control> drawn = new List<Control>();
		internal static Vector2? click;
		internal static string typed;
		static readonly Stack<Rect> areas = new Stack<Rect>();

		public static GUISkin skin { get; set; }

		static Control Place(string kind, Rect position, string label)
		{
			Rect area = areas.Count > 0 ? areas.Peek() : new Rect(0, 0, Screen.width, Screen.height);
			var control = new Control { kind = kind, label = label ?? "" };
			control.rect = new Rect(area.x + position.x, area.y + position.y, position.width, position.height);
			Vector2 center = control.rect.center;
			control.onscreen = area.Contains(center) && new Rect(0, 0, Screen.width, Screen.height).Contains(center);
			drawn.Add(control);
			return control;
		}

		public static bool Button(Rect position, string text)
		{
			Control control = Place("button", position, text);
			if (click == null || !control.onscreen || !control.rect.Contains(click.Value)) return false;
			click = null;
			return true;
		}

		public static string TextField(Rect position, string text)
		{
			Control control = Place("field", position, text);
			if (typed == null || !control.onscreen) return text;
			control.label = typed;
			typed = null;
			return control.label;
		}

		/// <summary>
		/// Draws nothing in this stub, unlike Unity, which draws the texture; only Button and
		/// TextField leave a trace in the recorded controls.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
		}

		internal static void BeginFrame()
		{
			drawn = new List<Control>();
			areas.Clear();
		}

		internal static void BeginArea(Rect screenRect)
		{
			Rect outer = areas.Count > 0 ? areas.Peek() : new Rect(0, 0, 0, 0);
			areas.Push(new Rect(outer.x + screenRect.x, outer.y + screenRect.y, screenRect.width, screenRect.height));
		}

		internal static void EndArea()
		{
			if (areas.Count > 0) areas.Pop();
		}
	}

	public class GUILayout
	{
		public static void BeginArea(Rect screenRect)
		{
			GUI.BeginArea(screenRect);
		}

		public static void EndArea()
		{
			GUI.EndArea();
		}
	}
}
