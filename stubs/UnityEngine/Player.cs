// A plain stand-in for the Unity engine, so that the game's scripts run outside Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	//The Unity player's part that the scripts never see: the scenes, the frames and the taps fed to them
	public static class Player {
		internal const float frameTime = 0.02f;
		public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action> ();
		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static string level;
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		internal static string levelToLoad;
		static readonly List<(double due, MonoBehaviour behaviour, string methodName)> invokes = new List<(double, MonoBehaviour, string)> ();
		static double time;

		//Unloads the current scene and builds the one registered under that name
		public static void Load (string name) {
			objects.Clear ();
			behaviours.Clear ();
			invokes.Clear ();
			Physics2D.contacts.Clear ();
			level = name;
			levels [name] ();
		}

		//Input sees the tap during the next frame
		public static void Tap (float x, float y) {
			Input.mousePosition = new Vector3 (x, y, 0);
			Input.tapped = true;
		}

		public static void Frame () {
			time += frameTime;
			foreach (MonoBehaviour behaviour in behaviours) {
				if (!behaviour.started) {
					behaviour.started = true;
					behaviour.Call ("Start");
				}
			}
			Physics2D.Step (frameTime);
			foreach (MonoBehaviour behaviour in behaviours)
				behaviour.Call ("Update");
			foreach (var invoke in invokes.ToArray ()) {
				if (invoke.due <= time + 0.001) {
					invokes.Remove (invoke);
					invoke.behaviour.Call (invoke.methodName);
				}
			}
			Input.tapped = false;
			if (levelToLoad != null) {
				string name = levelToLoad;
				levelToLoad = null;
				Load (name);
			}
		}

		internal static void Invoke (MonoBehaviour behaviour, string methodName, float seconds) {
			invokes.Add ((time + seconds, behaviour, methodName));
		}
	}

	public static class Application {
		//The scene goes at the end of this frame
		public static void LoadLevel (string name) {
			Player.levelToLoad = name;
		}
	}

	public static class Input {
		internal static bool tapped;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && tapped;
		}
	}

	//Kept while the process runs
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			return ints.TryGetValue (key, out int value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			ints [key] = value;
		}

		public static void DeleteAll () {
			ints.Clear ();
		}
	}

	public static class Random {
		static System.Random random = new System.Random ();

		public static void InitState (int seed) {
			random = new System.Random (seed);
		}

		//The maximum is excluded
		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}

	public static class SystemInfo {
		//Set by the host
		public static string deviceModel = "PC";
	}

	public enum ScreenOrientation {
		Portrait,
		LandscapeLeft
	}

	public static class Screen {
		public static readonly int width = 320;
		public static readonly int height = 320;
		public static ScreenOrientation orientation;
	}
}
