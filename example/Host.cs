// Plays the Unity engine's part for the scripts in src/: builds each scene's objects, fills
// their fields, calls them, and turns typed lines into mouse and key input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Runs the game scripts from console lines: Main gives Application the scene names and Load as the
/// scene builder, loads Menu, then for each input line calls Step and prints the screen with Show,
/// until input ends or a script sets Application.quit. Load replaces the shared static lists for
/// every scene, makes each button and its script, then sends Start to each script. Step turns words
/// into input state and sends OnMouseDown, Update or OnMouseUp to the scripts. Buttons sit left to
/// right, 100 wide each, so a press aims at the named button's centre.
/// </summary>
public static class Host {

	/// <summary>
	/// Name and texture of each button in layout order; Show prints them in this order.
	/// </summary>
	static List<(string name, GUITexture gui)> buttons;
	static List<MonoBehaviour> scripts;
	/// <summary>
	/// Only buttons made through On have an entry here, so pressing a world or level button sends
	/// no OnMouseDown and only the Update in Frame sees it.
	/// </summary>
	static Dictionary<GUITexture, MonoBehaviour> onButton;
	static MonoBehaviour pressed;
	static AudioClip click = new AudioClip { name = "click" };

	public static void Main ()
	{
		// Index 0 to 3 are the menus and the game levels follow, so w11 has index 4 and w110
		// (world 1, level 10) has index 13.
		var levels = new List<string> { "Menu", "WorldSelection", "LevelSelection", "Credits" };
		for (int w = 1; w <= 3; w++)
			for (int l = 1; l <= 10; l++)
				levels.Add ("w" + w + l);
		Application.levels = levels.ToArray ();
		// Must be set before LoadLevel, which calls host.
		Application.host = Load;
		Application.LoadLevel ("Menu");
		Show ();
		string line;
		// Quit is checked before the next line is read, so after escape the rest of the input is
		// ignored.
		while (!Application.quit && (line = Console.ReadLine ()) != null)
		{
			Step (line.Trim ().Split (' '));
			Show ();
		}
	}

	static void Step (string[] words)
	{
		// Only an active button matches, so the hidden pause menu or an unknown name leaves input
		// untouched and just reprints the screen.
		var button = words[0] == "press" && words.Length == 2 ? buttons.FirstOrDefault (b => b.gui.active && b.name == words[1]).gui : null;
		if (button != null)
		{
			// For example the third button, at x 200, is pressed at (250, 50).
			Input.mousePosition = new Vector3 { x = button.rect.x + button.rect.width / 2, y = button.rect.y + button.rect.height / 2 };
			Input.leftButton = true;
			pressed = onButton.GetValueOrDefault (button);
			pressed?.SendMessage ("OnMouseDown");
			// One Update with the button held, so scripts that poll GetMouseButton see the press.
			Frame ();
		}
		else if (words[0] == "release")
		{
			Input.leftButton = false;
			pressed?.SendMessage ("OnMouseUp");
			pressed = null;
		}
		else if (words[0] == "escape")
		{
			// Held for a single frame and cleared, so GetKeyDown is true in that frame only.
			Input.keyDown = KeyCode.Escape;
			Frame ();
			Input.keyDown = KeyCode.None;
		}
		else if (words[0] == "complete" && Application.loadedLevel >= 4)
		{
			// the level's goal, which is not part of this code
			var goal = new LevelComplete ();
			// Start is sent here since Load's Start pass has already run; adding it to scripts
			// gives it later Updates.
			scripts.Add (goal);
			goal.SendMessage ("Start");
		}
	}

	static void Frame ()
	{
		// A copy, so a script may change the list while Update runs without breaking the loop.
		foreach (var script in scripts.ToArray ())
			script.SendMessage ("Update");
	}

	static void Show ()
	{
		var screen = "[" + Application.loadedLevelName + "] time " + Time.timeScale + (AudioListener.pause ? " muted" : "") + " |";
		foreach (var button in buttons)
			if (button.gui.active)
				screen += " " + button.name + "=" + button.gui.texture.name;
		Console.WriteLine (screen);
	}

	static Texture2D Tex (string name) { return new Texture2D { name = name }; }

	// normal and pressed
	static Texture2D[] Pair (string name) { return new[] { Tex (name), Tex (name + "_DOWN") }; }

	static GUITexture Add (string name, GUITexture gui)
	{
		// x is taken before the append, so the first button gets 0 and the second 100; hidden
		// buttons still take a slot.
		gui.rect = new Rect { x = buttons.Count * 100, width = 100, height = 100 };
		buttons.Add ((name, gui));
		return gui;
	}

	static GUITexture Button (string name, string texture = null)
	{
		// Without a texture name the button's name in upper case is used, so "play" shows PLAY.
		return Add (name, new GUITexture { texture = Tex (texture ?? name.ToUpper ()) });
	}

	static void On (string name, Func<GUITexture, MonoBehaviour> script, string texture = null)
	{
		var button = Button (name, texture);
		scripts.Add (onButton[button] = script (button));
	}

	static void Load (string scene)
	{
		// New collections per scene, so the previous scene's buttons and scripts are dropped.
		buttons = new List<(string, GUITexture)> ();
		scripts = new List<MonoBehaviour> ();
		onButton = new Dictionary<GUITexture, MonoBehaviour> ();
		if (scene == "Menu")
		{
			On ("play", b => new MenuPlay { play = b, play_tex = Pair ("PLAY"), click = click });
			On ("credits", b => new Credits { credits = b, credits_tex = Pair ("CREDITS"), click = click });
			On ("more", b => new More { more = b, more_tex = Pair ("MORE"), click = click });
			On ("rate", b => new Rate { rate = b, rate_tex = Pair ("RATE"), click = click });
			On ("sound", b => new Sound { sound = b, sound_tex = new[] { Tex ("SPEAKER"), Tex ("MUTE") } }, "SPEAKER");
		}
		else if (scene == "WorldSelection")
		{
			var worlds = new[] { 1, 2, 3 };
			scripts.Add (new WorldUnlock {
				worldArray = worlds.Select (w => Button ("world" + w)).ToArray (),
				worldArray_tex = worlds.Select (w => Tex ("WORLD" + w)).ToArray (),
				locked = worlds.Select (w => Tex ("LOCKED" + w)).ToArray () });
			On ("back", b => new WBack { wback = b, wback_tex = Pair ("BACK"), click = click });
		}
		else if (scene == "LevelSelection")
		{
			var levels = Enumerable.Range (1, 10);
			scripts.Add (new LevelUnlock1 {
				levelArray = levels.Select (l => Button ("level" + l)).ToArray (),
				levelArray_tex = levels.Select (l => Tex ("LEVEL" + l)).ToArray (),
				locked = Tex ("LOCKED") });
			On ("back", b => new LBack { wback = b, wback_tex = Pair ("BACK"), click = click });
		}
		else if (scene == "Credits")
			On ("home", b => new home { homeButton = b, home_tex = Pair ("HOME"), click = click });
		else
		{
			// Starts inactive, so it is not printed or pressable until a script shows it; the
			// pause and resume scripts share it.
			var pauseMenu = new GUITexture { texture = Tex ("PAUSEMENU"), active = false };
			On ("pause", b => new pauseButton { pause = b, pauseMenu = pauseMenu, click = click });
			Add ("pausemenu", pauseMenu);
			On ("resume", b => new Resume { resume = b, resume_tex = Pair ("RESUME"), pauseMenu = pauseMenu, click = click });
			On ("replay", b => new Replay { replay = b, replay_tex = Pair ("REPLAY"), click = click });
			On ("home", b => new home { homeButton = b, home_tex = Pair ("HOME"), click = click });
			// after a world's tenth level, next goes to WorldSelection
			On ("next", b => new Next { next = b, next_tex = Pair ("NEXT"), click = click, levelnum = scene.EndsWith ("10") ? 1 : Application.loadedLevel + 1 });
		}
		// Start is sent only once the whole scene exists, so every script can see all buttons.
		foreach (var script in scripts.ToArray ())
			script.SendMessage ("Start");
	}
}
