// The start: builds the scene "gameflat", starts the score server stand-in on a free 127.0.0.1 port
// (or uses the one given with --scores URL) and plays the game on commands typed or piped in.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program
{
	const string help = @"commands:
  wait SECONDS   let the game run
  press LABEL    click the GUI button with that label (a line break is typed as a space)
  click NAME     click the object (scarab1..scarab7, w1p1..w3p1, submit)
  hover NAME     move the pointer onto the object
  drag DX        drag a finger DX pixels across the screen, then lift it
  type TEXT      put TEXT in the text field on screen (the name entry)
  show           the game's state, the buttons on screen and the text meshes that hold text
  help           this list
  quit           save and leave
options: --seed N (random numbers), --scores URL (score server)";

	public static int Main(string[] args)
	{
		string scores = Option(args, "--scores");
		string seed = Option(args, "--seed");
		if (seed != null) UnityEngine.Random.seed = int.Parse(seed);
		using var server = scores == null ? new ScoreServer.Server() : null;
		Scene.scoreurl = scores ?? server.url;
		PlayerLoop.RegisterLevel("gameflat", Scene.Build);
		Scene.Build();

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Only the first space splits, so a label with spaces, such as "Wall of Fame", reaches
			// press whole.
			string[] words = line.Trim().Split(' ', 2);
			string arg = words.Length > 1 ? words[1].Trim() : "";
			switch (words[0])
			{
				case "": break;
				// Invariant culture reads "0.5" the same in every locale. Text that is not a
				// number throws and ends the program.
				case "wait": PlayerLoop.Run(double.Parse(arg, CultureInfo.InvariantCulture)); break;
				case "press":
					// The click Press leaves pending is taken only by a Button drawn in a later
					// GUI pass, hence the frame.
					if (PlayerLoop.Press(arg)) PlayerLoop.Frame();
					else Console.WriteLine("no button \"" + arg + "\" on screen");
					break;
				case "click":
				case "hover":
					GameObject target = GameObject.Find(arg);
					if (target == null || target.collider == null) Console.WriteLine("nothing to " + words[0] + " called \"" + arg + "\"");
					else
					{
						if (words[0] == "click") PlayerLoop.Click(target);
						else PlayerLoop.Hover(target);
						PlayerLoop.Frame();
					}
					break;
				case "drag":
					PlayerLoop.Drag(float.Parse(arg, CultureInfo.InvariantCulture));
					PlayerLoop.Run(2 * PlayerLoop.step);
					break;
				case "type":
					PlayerLoop.Type(arg);
					PlayerLoop.Frame();
					break;
				case "show": Show(); break;
				case "help": Console.WriteLine(help); break;
				case "quit": PlayerPrefs.Save(); return 0;
				default: Console.WriteLine("unknown command \"" + words[0] + "\"; type help"); break;
			}
		}
		// Prefs are saved here too, so input that ends without quit still keeps its scores.
		PlayerPrefs.Save();
		return 0;
	}

	static string Option(string[] args, string name)
	{
		int i = Array.IndexOf(args, name);
		// A flag given last, with no value after it, counts as absent.
		return i >= 0 && i + 1 < args.Length ? args[i + 1] : null;
	}

	static void Show()
	{
		GameObject overlay = Object.FindObjectOfType<transition>().transbg;
		Console.WriteLine("level " + GameInit.level + ", mode " + GameInit.gamemode + ", credit " + GameInit.credit + ", games " + GameInit.gamesleft + ", free games " + GameInit.freegames);
		Console.WriteLine("cameras on: " + string.Join(" ", Object.FindObjectsOfType<Camera>().Where(c => c.enabled).Select(c => c.name)));
		// Adding 0.0 turns a rounded -0 into 0, so a faded overlay prints "0", not "-0".
		Console.WriteLine("overlay alpha: " + (Math.Round(overlay.renderer.sharedMaterial.color.a, 2) + 0.0).ToString(CultureInfo.InvariantCulture));
		Console.WriteLine("wall of fame turned: " + Object.FindObjectOfType<walloffame>().center.transform.eulerAngles.y.ToString("0.#", CultureInfo.InvariantCulture) + " degrees");
		guibasegame reels = Object.FindObjectOfType<guibasegame>();
		// A piece with no material prints as "name="; the GameInit. prefix is cut from material
		// names.
		Console.WriteLine("reels: " + string.Join(" ", new[] { reels.w1p1, reels.w1p2, reels.w1p3, reels.w2p1, reels.w2p2, reels.w2p3, reels.w3p1 }.Select(p => p.name + "=" + p.renderer.sharedMaterial?.name.Replace("GameInit.", ""))));
		Console.WriteLine("on screen: " + string.Join("; ", PlayerLoop.controls.Where(c => c.onscreen)));
		foreach (TextMesh text in Object.FindObjectsOfType<TextMesh>().Where(t => t.text != ""))
			Console.WriteLine("  " + text.name + " \"" + text.text.Replace("\n", " ") + "\" alpha " + text.renderer.sharedMaterial.color.a.ToString("0.##", CultureInfo.InvariantCulture));
	}
}
