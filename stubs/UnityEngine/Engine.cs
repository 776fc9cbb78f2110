// A stand-in for Unity's engine, not Unity: values, input, saved settings, levels, sound and the Social leaderboard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3 (), up = new Vector3 (0, 1, 0), down = new Vector3 (0, -1, 0);
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		/// <summary>
		/// Drops trailing zeros, as in (0, 5, 0), where Unity prints a fixed number of decimals.
		/// </summary>
		public override string ToString () { return string.Format ("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Vector2
	{
		public float x, y;
		public static readonly Vector2 up = new Vector2 { y = 1 };
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 { x = a.x * d, y = a.y * d }; }
	}

	public struct Ray {}

	public enum KeyCode { None, Escape }

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max) { return Math.Min (Math.Max (value, min), max); }
	}

	public static class Time
	{
		public static float deltaTime, time, timeScale = 1;
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Input
	{
		public static Vector3 acceleration;
		public static bool GetKeyDown (KeyCode key) { return PlayerLoop.key == key; }
	}

	// Kept in memory.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();
		public static bool HasKey (string key) { return prefs.ContainsKey (key); }
		public static int GetInt (string key) { return HasKey (key) ? (int)prefs[key] : 0; }
		public static string GetString (string key) { return HasKey (key) ? (string)prefs[key] : ""; }
		public static void SetInt (string key, int value) { prefs[key] = value; }
		public static void SetString (string key, string value) { prefs[key] = value; }
		public static void DeleteAll () { prefs.Clear (); }
	}

	// The game's art is missing: a blank placeholder named after the path.
	public static class Resources
	{
		public static Object Load (string path, Type type) { return new Texture { name = path }; }
	}

	public static class Application
	{
		public static string loadedLevelName;
		// The levels that the host builds, by name.
		public static Dictionary<string, Action> levels = new Dictionary<string, Action> ();

		public static void LoadLevel (string name)
		{
			// A name with no builder still clears the scene, whereas Unity reports an error and
			// loads nothing.
			foreach (GameObject g in GameObject.all.ToArray ())
				if (g)
					Object.Destroy (g);
			loadedLevelName = name;
			if (levels.ContainsKey (name))
				levels[name] ();
		}
	}

	public class AddComponentMenuAttribute : Attribute
	{
		public AddComponentMenuAttribute (string menuName) {}
	}

	public class RPCAttribute : Attribute {}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Texture : Object {}

	public class AudioClip : Object {}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying never turns false here; in Unity it does when the clip ends.
		/// </summary>
		public void Play () { isPlaying = true; }
	}

	// The platform's leaderboard: it only logs the score.
	public static class Social
	{
		public static void ReportScore (long score, string board) { Debug.Log ("Score " + score + " reported to " + board); }
	}
}
