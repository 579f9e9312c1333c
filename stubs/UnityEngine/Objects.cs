// Stand-in for the Unity engine (UnityEngine): the scene objects and components that the game's
// scripts call, written from those calls. Coroutines, Start, Update and OnGUI are run by PlayerLoop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectname = "";
		internal bool destroyed;

		public virtual string name { get { return objectname; } set { objectname = value; } }

		public static T FindObjectOfType<T>() where T : Object
		{
			T[] found = FindObjectsOfType<T>();
			return found.Length > 0 ? found[0] : null;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			var found = new List<T>();
			foreach (GameObject go in PlayerLoop.objects)
				foreach (Component c in go.components)
					if (c is T t) found.Add(t);
			return found.ToArray();
		}

		public override string ToString()
		{
			return name;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			PlayerLoop.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T t) return t;
			return default(T);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public static GameObject Find(string name)
		{
			foreach (GameObject go in PlayerLoop.objects)
				if (go.name == name) return go;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return PlayerLoop.StartCoroutine(this, routine);
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine)
		{
			return PlayerLoop.StartCoroutine(this, routine);
		}

		/// <summary>
		/// This stub writes the message to standard error, unlike Unity, which sends it to its log
		/// as Debug.Log does.
		/// </summary>
		public static void print(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int frame;
		internal double due;
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public readonly string header;

		public HeaderAttribute(string header)
		{
			this.header = header;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		// Turns the forward axis (z) towards the target: yaw about y, then pitch about x.
		public void LookAt(Transform target)
		{
			float dx = target.position.x - position.x;
			float dy = target.position.y - position.y;
			float dz = target.position.z - position.z;
			float yaw = (float)(Math.Atan2(dx, dz) * 180 / Math.PI);
			float pitch = (float)(-Math.Atan2(dy, Math.Sqrt(dx * dx + dz * dz)) * 180 / Math.PI);
			eulerAngles = new Vector3(Wrap(pitch), Wrap(yaw), 0);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			eulerAngles = new Vector3(Wrap(eulerAngles.x + xAngle), Wrap(eulerAngles.y + yAngle), Wrap(eulerAngles.z + zAngle));
		}

		static float Wrap(float angle)
		{
			angle %= 360;
			return angle < 0 ? angle + 360 : angle;
		}
	}

	// As in Unity, reading material gives this renderer its own copy of the material it was given,
	// made on the first read after each assignment; sharedMaterial is the one it uses, unchanged.
	public class Renderer : Component
	{
		Material current;
		bool owned;

		public Material sharedMaterial { get { return current; } set { current = value; owned = false; } }

		public Material material
		{
			get
			{
				if (!owned && current != null)
				{
					current = new Material(current) { name = current.name + " (Instance)" };
					owned = true;
				}
				return current;
			}
			set { sharedMaterial = value; }
		}
	}

	// The stand-in has no geometry: a collider is hit where its screen rectangle (Input.mousePosition
	// coordinates), set by the scene, holds the point.
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public Rect screenRect;
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Font font;
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// In this stub every ray starts at the screen point and points along +z, unlike Unity,
		/// which projects the point through the camera.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(position, new Vector3(0, 0, 1));
		}

		/// <summary>
		/// This stub ignores tags and gives the first enabled camera, or else the first one found,
		/// unlike Unity, which gives the first enabled camera tagged MainCamera, or null.
		/// </summary>
		public static Camera main
		{
			get
			{
				Camera[] cameras = FindObjectsOfType<Camera>();
				foreach (Camera c in cameras)
					if (c.enabled) return c;
				return cameras.Length > 0 ? cameras[0] : null;
			}
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		/// <summary>
		/// In this stub isPlaying stays true until Stop, unlike Unity, where it turns false once
		/// the clip ends.
		/// </summary>
		public void Play()
		{
			isPlaying = clip != null;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		// There is no sound device: a one-shot clip is not heard.
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
		}
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1;
	}
}
