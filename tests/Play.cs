using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example's scene afresh, as a new run of the game would: the game's statics back to
/// their first values, PlayerPrefs emptied (in a file of the tests' own), the player loop reset.
/// </summary>
static class Play
{
	static readonly Dictionary<FieldInfo, object> firstvalues = new Dictionary<FieldInfo, object>();

	static Play()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", Path.Combine(Path.GetTempPath(), "gameflat-tests-" + Environment.ProcessId + ".json"));
		foreach (Type t in typeof(GameInit).Assembly.GetTypes())
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly) firstvalues[f] = f.GetValue(null);
	}

	// keepprefs starts the next run of the game on what the last one saved.
	public static void Start(int seed = 1, string scoreurl = "http://127.0.0.1:9/", bool keepprefs = false)
	{
		foreach (KeyValuePair<FieldInfo, object> first in firstvalues) first.Key.SetValue(null, first.Value);
		if (!keepprefs) PlayerPrefs.DeleteAll();
		PlayerLoop.Reset();
		UnityEngine.Random.seed = seed;
		Scene.scoreurl = scoreurl;
		PlayerLoop.RegisterLevel("gameflat", Scene.Build);
		Scene.Build();
	}

	/// <summary>
	/// Start, then name the player and begin a round from the menu.
	/// </summary>
	public static void Round(string mode, int seed = 1, string name = "Ann", string scoreurl = "http://127.0.0.1:9/")
	{
		Start(seed, scoreurl);
		Wait(4);
		PlayerLoop.Type(name);
		Press(mode);
		Wait(4);
	}

	// Any exception the game's code threw fails the test.
	public static void Wait(double seconds)
	{
		PlayerLoop.Run(seconds);
		Assert.Empty(PlayerLoop.errors);
	}

	public static void Press(string label)
	{
		Assert.True(PlayerLoop.Press(label), "no button " + label + " on screen");
		PlayerLoop.Frame();
	}

	public static void Click(string name)
	{
		PlayerLoop.Click(GameObject.Find(name));
		PlayerLoop.Frame();
	}

	public static void Spins(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Press("Play");
			Wait(0.5);
		}
	}

	public static bool OnScreen(string label)
	{
		return PlayerLoop.controls.Exists(c => c.onscreen && c.label == label);
	}

	public static T Get<T>() where T : Object
	{
		return Object.FindObjectOfType<T>();
	}

	// The alphas a text mesh shows over that many seconds.
	public static HashSet<float> AlphasOver(Component text, double seconds)
	{
		var seen = new HashSet<float>();
		for (int i = 0; i * PlayerLoop.step < seconds; i++)
		{
			PlayerLoop.Frame();
			seen.Add(text.renderer.sharedMaterial.color.a);
		}
		return seen;
	}

	public static void WallOfFame(string scoreurl = "http://127.0.0.1:9/")
	{
		Start(scoreurl: scoreurl);
		Wait(4);
		Press("Wall of Fame");
		Wait(4);
	}
}
