// The example host: it does the engine's part and no more. It builds the scene that the scripts expect,
// runs their Awake and Start, then follows standard input a line at a time (see the README).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static GameObject ui;
	public static Component menuListener;
	static GameObject game, menu;

	static void Main ()
	{
		BuildScene ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			if (line.Trim () != string.Empty)
				Run (line.Trim ());
	}

	public static void BuildScene ()
	{
		ui = new GameObject ("UI") { tag = "UI" };
		foreach (var type in new[] { typeof (AdManager), typeof (AdController), typeof (AdUIHandling), typeof (AdmobAdListener),
				typeof (AdcolonyAdListener), typeof (UnityAdListener), typeof (VungleAdListener), typeof (FacebookAdListener) })
			ui.AddComponent (type);
		var sounds = new GameObject ("SoundEffectManager");
		sounds.AddComponent<AudioSource> ();
		var soundEffects = sounds.AddComponent<SoundEffectManager> ();
		soundEffects.levelFailedSound = new AudioClip { name = "levelFailed" };
		soundEffects.levelSuccessSound = new AudioClip { name = "levelSuccess" };
		ui.SendMessage ("Start");
		BuildGamePlayScene ();
	}

	// Follows one typed line and reports what it can't follow.
	public static void Run (string line)
	{
		Console.WriteLine ("> " + line);
		try {
			Follow (line);
		} catch (Exception e) {
			Console.WriteLine ("error: " + (e.InnerException ?? e).Message);
		}
		// The engine loads a scene's own objects with it.
		if (!game && Application.loadedLevelName == "GamePlay")
			BuildGamePlayScene ();
	}

	static void BuildGamePlayScene ()
	{
		new GameObject ("controller") { tag = "controller" };
		game = new GameObject ("Game") { tag = "Game" };
		game.AddComponent<QuaneTro.GameScript> ();
	}

	static void Follow (string line)
	{
		var words = line.Split (' ');
		string rest = line.Substring (words[0].Length).Trim ();
		if (words[0] == "open" && words.Length == 2 && words[1].EndsWith ("MenuListener")) {
			var type = typeof (AdManager).Assembly.GetTypes ().FirstOrDefault (t => t.Name == words[1]);
			if (type == null)
				throw new ArgumentException ("no menu " + words[1]);
			menu = new GameObject (words[1]);
			menuListener = menu.AddComponent (type);
			if (menuListener is QuaneTro.WinMenuListener win) {
				// As the win menu's prefab has them: three unlit stars and two labels.
				win.Stars = Enumerable.Range (1, 3).Select (i => NewObject ("Star" + i).AddComponent<Image> ()).ToArray ();
				win.coinsRewardLabel = new GameObject ("coinsRewardLabel").AddComponent<Text> ();
				win.DiamondsRewardLabel = new GameObject ("DiamondsRewardLabel").AddComponent<Text> ();
			}
			menu.SendMessage ("Start");
		} else if (words[0] == "click" && words.Length == 2) {
			if (!menu)
				throw new InvalidOperationException ("no menu is open");
			Press (menuListener, words[1], null);
		} else if (words[0] == "ui" && (words.Length == 3 || words.Length == 4)) {
			var component = ui.GetComponent (words[1]);
			if (component == null)
				throw new ArgumentException ("no component " + words[1] + " on UI");
			Press (component, words[2], words.Length == 4 ? words[3] : null);
		} else if (words[0] == "gui" && rest != string.Empty) {
			// One OnGUI pass: AdUIHandling's panel, then AdController's test panel, drawn as a caller's OnGUI would.
			GUI.pressed = rest;
			ui.SendMessage ("OnGUI");
			ui.GetComponent<AdController> ().OnGUIdd ();
			GUI.pressed = null;
		} else {
			Console.WriteLine ("can't follow: " + line);
		}
	}

	static GameObject NewObject (string name)
	{
		var gameObject = new GameObject (name);
		gameObject.activeSelf = false;
		return gameObject;
	}

	static void Press (Component component, string method, string number)
	{
		var m = component.GetType ().GetMethod (method);
		if (m == null || m.GetParameters ().Length != (number == null ? 0 : 1))
			throw new ArgumentException ("no button " + method + " on " + component.GetType ().Name);
		m.Invoke (component, number == null ? null : new object[] { int.Parse (number) });
	}
}
