using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The host's part of the scene "gameflat", built in code: a GameObject per script, each script
/// field wired to the scene's instance of its type, blank placeholders for the art, and screen
/// rectangles for the colliders the player clicks or hovers (scarabs, reel pieces, Submit).
/// </summary>
public static class Scene
{
	/// <summary>
	/// Where walloffame and globalhighscore reach the score server.
	/// </summary>
	public static string scoreurl = "http://127.0.0.1:1/";

	static readonly string[] numbers = { "One", "Two", "Three", "Four", "Five", "Six" };

	public static void Build()
	{
		Type[] scripts = typeof(GameInit).Assembly.GetTypes()
			.Where(t => t.IsSubclassOf(typeof(MonoBehaviour)) && !t.IsNested && t != typeof(guihicas) && t != typeof(guihimagic))
			.OrderBy(t => t.Name).ToArray();
		foreach (Type t in scripts.Where(t => t != typeof(scarabpick) && !t.Name.StartsWith("World")))
			Add(t, t.Name);
		GameInit init = Object.FindObjectOfType<GameInit>();
		foreach (FieldInfo f in typeof(GameInit).GetFields().Where(f => f.FieldType == typeof(Camera)))
		{
			Camera cam = new GameObject(f.Name).AddComponent<Camera>();
			cam.enabled = f.Name == "maincamera" || f.Name == "transitioncam";
			f.SetValue(init, cam);
		}
		transition transscript = Object.FindObjectOfType<transition>();
		guibasegame reels = Object.FindObjectOfType<guibasegame>();
		transscript.gameObject.AddComponent<AudioSource>();

		// The thirteen reel pieces; p1 to p3 of each reel can be clicked in magic pick mode.
		foreach (Type t in scripts.Where(t => t.Name.StartsWith("World")))
		{
			string[] words = t.Name.Substring(5).Split("Piece");
			int reel = Array.IndexOf(numbers, words[0]) + 1, piece = Array.IndexOf(numbers, words[1]) + 1;
			MonoBehaviour script = Add(t, "w" + reel + "p" + piece);
			if (piece <= 3) Clickable(script.gameObject, new Rect(150 + (reel - 1) * 150, 500 - piece * 100, 140, 95));
			else script.gameObject.AddComponent<Renderer>();
			Set(script, "PieceObject", script.gameObject);
			Set(script, "symbolpick", script.gameObject);
			Set(script, "maincamera", init.maincamera);
			Set(reels, script.name, script.gameObject);
		}
		// Seven scarabs; each scarabpick shares its scarab object with pickscreen.
		pickscreen picks = Object.FindObjectOfType<pickscreen>();
		for (int nr = 1; nr <= 7; nr++)
		{
			scarabpick scarab = (scarabpick)Add(typeof(scarabpick), "scarab" + nr);
			Clickable(scarab.gameObject, new Rect(20 + (nr - 1) * 90, 50, 80, 80));
			scarab.scarabnr = nr;
			scarab.scarab = scarab.fluegel = scarab.gameObject;
			scarab.featurecam = init.featurecam;
			Set(picks, "scarab" + nr, scarab.gameObject);
			Set(picks, "scarabpickscr" + nr, scarab);
			Set(transscript, "scrscab" + nr, scarab);
		}
		submit submitter = Object.FindObjectOfType<submit>();
		submitter.buttonsub = Clickable(submitter.gameObject, new Rect(680, 50, 110, 60));
		submitter.submitcam = init.globscorecam;
		Object.FindObjectOfType<walloffame>().highscoreUrl = scoreurl;
		Object.FindObjectOfType<globalhighscore>().highscoreUrl = scoreurl;

		init.GuiGamesleft = transscript.gameleft = (TextMesh)Placeholder(typeof(transition).GetField("gameleft"), "transition.gameleft");
		foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>())
			foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.GetValue(script) == null) f.SetValue(script, Placeholder(f, script.GetType().Name + "." + f.Name));
		Object.FindObjectOfType<woftables>().target = Object.FindObjectOfType<walloffame>().center.transform;
	}

	static MonoBehaviour Add(Type script, string name)
	{
		var go = new GameObject(name);
		MethodInfo add = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script);
		return (MonoBehaviour)add.Invoke(go, null);
	}

	static GameObject Clickable(GameObject go, Rect screenRect)
	{
		if (go.renderer == null) go.AddComponent<Renderer>().material = new Material(go.name);
		go.AddComponent<Collider>().screenRect = screenRect;
		return go;
	}

	static void Set(object script, string field, object value)
	{
		script.GetType().GetField(field)?.SetValue(script, value);
	}

	// The scene's own instance for a script type; for art, a blank one named after the field.
	static object Placeholder(FieldInfo f, string name)
	{
		Type t = f.FieldType;
		if (t.IsSubclassOf(typeof(MonoBehaviour))) return Object.FindObjectsOfType<MonoBehaviour>().FirstOrDefault(t.IsInstanceOfType);
		if (t == typeof(GameObject) || t == typeof(TextMesh))
		{
			var go = new GameObject(name);
			go.AddComponent<Renderer>().material = new Material(name);
			return t == typeof(TextMesh) ? go.AddComponent<TextMesh>() : go;
		}
		if (t == typeof(Material)) return new Material(name);
		if (t == typeof(Texture2D)) return new Texture2D(1, 1) { name = name };
		if (t == typeof(AudioClip) || t == typeof(Font) || t == typeof(GUISkin))
		{
			var asset = (Object)Activator.CreateInstance(t);
			asset.name = name;
			return asset;
		}
		return null;
	}
}
