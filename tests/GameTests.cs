using System;
using System.IO;
using UnityEngine;
using Xunit;

// one class, since the engine's state is static
public class GameTests {

	/// <summary>
	/// Each press is followed by release, because the scene changes on release: the screen after
	/// "press play" still shows Menu.
	/// </summary>
	const string worlds = "press play\nrelease\n";
	const string levels = worlds + "press world1\nrelease\n";
	const string w11 = levels + "press level1\nrelease\n";

	public GameTests ()
	{
		PlayerPrefs.DeleteAll ();
		AudioListener.pause = false;
		Time.timeScale = 1;
		// WorldUnlock.num is static too and must start each test at 1.
		WorldUnlock.num = 1;
		Application.quit = false;
	}

	// what the game wrote, a line each
	static string[] Run (string input)
	{
		var output = new StringWriter ();
		Console.SetIn (new StringReader (input));
		Console.SetOut (output);
		Host.Main ();
		// Empty entries are removed so the trailing newline adds no blank line.
		return output.ToString ().Split ('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void MenuButtonsOpenTheirScenesAndAddresses ()
	{
		var lines = Run (worlds);
		// lines[1] is the click from the press, printed before the screen shown after it.
		Assert.Equal ("sound click", lines[1]);
		Assert.Equal ("[Menu] time 1 | play=PLAY_DOWN credits=CREDITS more=MORE rate=RATE sound=SPEAKER", lines[2]);
		Assert.Equal ("[WorldSelection] time 1 | world1=WORLD1 world2=LOCKED2 world3=LOCKED3 back=BACK", lines[^1]);

		lines = Run ("press credits\nrelease\npress home\nrelease\n");
		Assert.Equal ("[Credits] time 1 | home=HOME", lines[3]);
		Assert.Equal ("[Menu] time 1 | play=PLAY credits=CREDITS more=MORE rate=RATE sound=SPEAKER", lines[^1]);

		lines = Run ("press rate\nrelease\npress more\nrelease\n");
		Assert.Equal ("open https://play.google.com/store/apps/details?id=com.example.ballgame&hl=en", lines[3]);
		Assert.Equal ("open            ", lines[7]);
	}

	[Fact]
	public void SoundMutesAndUnmutes ()
	{
		// The second sound press mutes again, so no click is printed anywhere in the run.
		var lines = Run ("press sound\n" + worlds + "press back\nrelease\npress sound\n");
		Assert.Equal ("[Menu] time 1 muted | play=PLAY credits=CREDITS more=MORE rate=RATE sound=MUTE", lines[1]);
		Assert.DoesNotContain ("sound click", lines);
		// Menu starts again muted
		Assert.Equal (lines[1], lines[^2]);
		Assert.Equal ("[Menu] time 1 | play=PLAY credits=CREDITS more=MORE rate=RATE sound=SPEAKER", lines[^1]);
	}

	[Fact]
	public void EscapeQuits ()
	{
		// Only the first screen and the one after escape: the loop stops before "press play" is
		// read.
		Assert.Equal (2, Run ("escape\npress play\n").Length);
		Assert.True (Application.quit);
	}

	[Fact]
	public void LockedWorldsAndLevelsAreIgnored ()
	{
		Assert.StartsWith ("[WorldSelection]", Run (worlds + "press world2\nrelease\n")[^1]);
		Assert.Equal ("[LevelSelection] time 1 | level1=LEVEL1 level2=LOCKED level3=LOCKED level4=LOCKED level5=LOCKED "
			+ "level6=LOCKED level7=LOCKED level8=LOCKED level9=LOCKED level10=LOCKED back=BACK", Run (levels)[^1]);
		Assert.StartsWith ("[LevelSelection]", Run (levels + "press level2\nrelease\n")[^1]);
		Assert.StartsWith ("[w11]", Run (w11)[^1]);
	}

	[Fact]
	public void BackButtonsGoBack ()
	{
		Assert.StartsWith ("[Menu]", Run (worlds + "press back\nrelease\n")[^1]);
		Assert.StartsWith ("[WorldSelection]", Run (levels + "press back\nrelease\n")[^1]);
	}

	[Fact]
	public void WonLevelSavesProgressAndNextGoesOn ()
	{
		// Winning w11 and then w12 leaves 2 saved under w1.
		Assert.StartsWith ("[w12]", Run (w11 + "complete\npress next\nrelease\ncomplete\n")[^1]);
		Assert.Equal (2, PlayerPrefs.GetInt ("w1"));
		// replayed, level 1 keeps level 3 open
		Run (w11 + "complete\n");
		Assert.Contains (" level3=LEVEL3 level4=LOCKED ", Run (levels)[^1]);
	}

	[Fact]
	public void WinningTheTenthLevelUnlocksTheNextWorld ()
	{
		// 9 saved under w1 opens level 10 without playing the first nine.
		PlayerPrefs.SetInt ("w1", 9);
		var lines = Run (levels + "press level10\nrelease\ncomplete\npress next\nrelease\n");
		Assert.Equal ("[WorldSelection] time 1 | world1=WORLD1 world2=WORLD2 world3=LOCKED3 back=BACK", lines[^1]);

		// world 2 keeps its own progress
		Run (worlds + "press world2\nrelease\npress level1\nrelease\ncomplete\n");
		Assert.Equal (1, PlayerPrefs.GetInt ("w2"));
		// Winning world 2's first level leaves world 1's count at 10.
		Assert.Equal (10, PlayerPrefs.GetInt ("w1"));

		// and world 3 stays open
		PlayerPrefs.SetInt ("world", 2);
		Run (levels + "press level10\nrelease\ncomplete\n");
		Assert.Equal (2, PlayerPrefs.GetInt ("world"));
	}

	[Fact]
	public void PauseStopsTimeAndResumeStartsIt ()
	{
		var lines = Run (w11 + "press pause\nrelease\npress resume\nrelease\n");
		// lines[^4] is the screen right after the pause press, where time is already 0 and the
		// menu shows; after releasing resume the menu is hidden and time is 1.
		Assert.Equal ("[w11] time 0 | pause=PAUSE pausemenu=PAUSEMENU resume=RESUME replay=REPLAY home=HOME next=NEXT", lines[^4]);
		Assert.Equal ("[w11] time 1 | pause=PAUSE resume=RESUME replay=REPLAY home=HOME next=NEXT", lines[^1]);
	}

	[Fact]
	public void ReplayAndHomeRunTimeAgain ()
	{
		var lines = Run (w11 + "complete\npress next\nrelease\npress pause\nrelease\npress replay\nrelease\n");
		// Replay reloads the level it was pressed in, w12, and runs time again.
		Assert.Equal ("[w12] time 1 | pause=PAUSE resume=RESUME replay=REPLAY home=HOME next=NEXT", lines[^1]);
		Assert.StartsWith ("[Menu] time 1 |", Run (w11 + "press pause\nrelease\npress home\nrelease\n")[^1]);
	}
}
