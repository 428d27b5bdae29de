// Stands in for the Unity engine, which can't run here: only what the scripts in src/ call,
// and the little that the example host sets to play the engine's part.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class MonoBehaviour {
		public AudioSource audio = new AudioSource ();

		public static void print (object message) { Console.WriteLine (message); }

		// calls the script's own method of that name, as the engine calls Start and Update
		public void SendMessage (string methodName)
		{
			// A missing method is skipped silently in this stub, while Unity by default logs an
			// error when a message finds no receiver.
			var method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (this, null);
		}
	}

	public class Texture2D { public string name; }

	public class AudioClip { public string name; }

	public struct Vector3 { public float x, y, z; }

	public struct Rect { public float x, y, width, height; }

	public enum KeyCode { None, Escape }

	public class GUITexture {
		public Texture2D texture;
		public bool active = true;
		public Rect rect;

		public bool HitTest (Vector3 screenPosition)
		{
			return screenPosition.x >= rect.x && screenPosition.x < rect.x + rect.width
				&& screenPosition.y >= rect.y && screenPosition.y < rect.y + rect.height;
		}
	}

	public class AudioSource {
		public void PlayOneShot (AudioClip clip)
		{
			if (!AudioListener.pause)
				Console.WriteLine ("sound " + clip.name);
		}
	}

	public static class AudioListener { public static bool pause; }

	public static class Time { public static float timeScale = 1; }

	// state that the host sets for a frame
	public static class Input {
		public static Vector3 mousePosition;
		public static bool leftButton;
		public static KeyCode keyDown;

		public static bool GetMouseButton (int button) { return button == 0 && leftButton; }

		public static bool GetKeyDown (KeyCode key) { return key == keyDown; }
	}

	// the saved ints, kept for the run
	public static class PlayerPrefs {
		static Dictionary<string, int> saved = new Dictionary<string, int> ();

		public static int GetInt (string key) { return saved.GetValueOrDefault (key); }

		public static void SetInt (string key, int value) { saved[key] = value; }

		public static void DeleteAll () { saved.Clear (); }
	}

	public static class Application {
		// the build's scene list, and the host that builds each loaded scene
		public static string[] levels = new string[0];
		public static Action<string> host;
		public static string loadedLevelName;
		public static bool quit;

		public static int loadedLevel { get { return Array.IndexOf (levels, loadedLevelName); } }

		public static void LoadLevel (int index) { LoadLevel (levels[index]); }

		public static void LoadLevel (string name)
		{
			loadedLevelName = name;
			host (name);
		}

		public static void OpenURL (string url) { Console.WriteLine ("open " + url); }

		// the host ends the run after the frame
		public static void Quit () { quit = true; }
	}
}
