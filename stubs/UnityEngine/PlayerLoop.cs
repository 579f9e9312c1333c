// Stand-in for the Unity engine (UnityEngine): the player loop, for the host and the tests only.
// A frame calls Start once on new behaviours, then Update, then resumes the due coroutines, then
// OnGUI, at a fixed step of game time; a LoadLevel is carried out at the end of the frame. Press,
// Click, Hover, Drag and Type set the input of the next frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		public const float step = 0.02f;
		public static int frameCount { get; private set; }
		public static double time { get { return frameCount * (double)step; } }
		public static List<Control> controls { get; private set; } = new List<Control>();
		public static readonly List<string> errors = new List<string>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static string pendinglevel;
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		static readonly Queue<Touch> touches = new Queue<Touch>();
		static Vector2? click;
		static bool mousedown;
		static string typed;

		public static void RegisterLevel(string name, Action loader)
		{
			levels[name] = loader;
		}

		// Empties the scene and the input, as at a fresh start of the player.
		public static void Reset()
		{
			DestroyAll();
			frameCount = 0;
			errors.Clear();
			controls = new List<Control>();
			touches.Clear();
			click = null;
			mousedown = false;
			typed = null;
			pendinglevel = null;
			Input.mousePosition = new Vector3(-1, -1, 0);
		}

		public static void Run(double seconds)
		{
			for (int i = (int)Math.Round(seconds / step); i > 0; i--) Frame();
		}

		public static void Frame()
		{
			frameCount++;
			Input.mousedown = mousedown;
			mousedown = false;
			Input.touches = touches.Count > 0 ? new[] { touches.Dequeue() } : new Touch[0];
			GUI.click = click;
			click = null;
			GUI.typed = typed;
			typed = null;

			foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
				if (!b.started && b.enabled && !b.destroyed)
				{
					b.started = true;
					object result = Call(b, "Start");
					if (result is IEnumerator routine) StartCoroutine(b, routine);
				}
			foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
				if (b.started && b.enabled && !b.destroyed) Call(b, "Update");

			foreach (Coroutine c in coroutines.ToArray())
				if (c.owner.destroyed) coroutines.Remove(c);
				else if (Due(c)) Step(c);

			GUI.BeginFrame();
			foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
				if (b.enabled && !b.destroyed) Call(b, "OnGUI");
			controls = GUI.drawn;

			if (pendinglevel != null) LoadPendingLevel();
		}

		public static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		// Clicks the first control with this label (a line break may be typed as a space) that was
		// drawn inside the screen in the last frame; false when there is none.
		public static bool Press(string label)
		{
			foreach (Control control in controls)
				if (control.kind == "button" && control.onscreen && control.label.Replace("\n", " ") == label)
				{
					click = control.rect.center;
					return true;
				}
			return false;
		}

		public static void Click(GameObject target)
		{
			Hover(target);
			mousedown = true;
		}

		public static void Hover(GameObject target)
		{
			Vector2 center = target.collider.screenRect.center;
			Input.mousePosition = new Vector3(center.x, center.y, 0);
		}

		// One frame of a finger moving dx pixels, then a frame where it lifts.
		public static void Drag(float dx)
		{
			touches.Enqueue(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(dx, 0) });
			touches.Enqueue(new Touch { phase = TouchPhase.Ended, deltaPosition = new Vector2(0, 0) });
		}

		// Replaces the text of the first text field drawn inside the screen in the next frame.
		public static void Type(string text)
		{
			typed = text;
		}

		static bool Due(Coroutine c)
		{
			if (c.frame >= frameCount) return false;
			object current = c.routine.Current;
			if (current is WaitForSeconds) return time >= c.due - 1e-6;
			if (current is Coroutine other) return other.done;
			if (current is WWW www) www.Finish();
			return true;
		}

		static void Step(Coroutine c)
		{
			bool running;
			try
			{
				running = c.routine.MoveNext();
			}
			catch (Exception e)
			{
				Report(c.owner, e);
				running = false;
			}
			if (!running)
			{
				c.done = true;
				coroutines.Remove(c);
				return;
			}
			c.frame = frameCount;
			if (c.routine.Current is WaitForSeconds wait) c.due = time + wait.seconds;
		}

		static object Call(MonoBehaviour b, string message)
		{
			MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			if (method == null) return null;
			try
			{
				return method.Invoke(b, null);
			}
			catch (TargetInvocationException e)
			{
				Report(b, e.InnerException);
				return null;
			}
		}

		static void Report(MonoBehaviour b, Exception e)
		{
			string message = b.GetType().Name + ": " + e.GetType().Name + ": " + e.Message;
			errors.Add(message);
			Console.Error.WriteLine(message);
		}

		static void DestroyAll()
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			objects.Clear();
			coroutines.Clear();
		}

		static void LoadPendingLevel()
		{
			string name = pendinglevel;
			pendinglevel = null;
			if (!levels.TryGetValue(name, out Action loader))
			{
				string message = "Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.";
				errors.Add(message);
				Console.Error.WriteLine(message);
				return;
			}
			DestroyAll();
			loader();
		}
	}
}
