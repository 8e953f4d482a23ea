// Stand-in for the Unity engine, which can't be had here: its frame loop, level loading, time,
// saved prefs, input and the few device settings that the scripts touch.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Engine {
		// The build's scenes in build order, each with the host's code that builds it.
		public static readonly List<(string name, Action build)> Scenes = new List<(string name, Action build)> ();
		// The live objects of the loaded scene, in the order they were made.
		public static readonly List<GameObject> Objects = new List<GameObject> ();
		// Frames run since the level loaded: a host draws the screen after the first.
		public static int FramesInLevel;
		internal static int asked = -1;
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)> ();

		public static void Load (int index){
			Objects.Clear ();
			touching.Clear ();
			asked = -1;
			FramesInLevel = 0;
			Application.loadedLevel = index;
			Application.loadedLevelName = Scenes[index].name;
			Scenes[index].build ();
		}
		// Takes a finished object out of the scene, to be Instantiated from as a prefab.
		public static GameObject Asset (GameObject prefab){
			Object.Destroy (prefab);
			return prefab;
		}
		public static void Frame (float seconds){
			FramesInLevel++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> all = Objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (MonoBehaviour b in all) if (!b.started && b.isActiveAndEnabled) { b.started = true; b.Call ("Start"); }
			if (Time.timeScale > 0) foreach (MonoBehaviour b in all) if (b.started && b.isActiveAndEnabled) b.Call ("FixedUpdate");
			foreach (MonoBehaviour b in all) if (b.started && b.isActiveAndEnabled) b.Call ("Update");
			// Each pair of colliders that has just come to overlap tells the scripts of both.
			List<BoxCollider> colliders = Objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<BoxCollider> ()).ToList ();
			HashSet<(BoxCollider, BoxCollider)> now = new HashSet<(BoxCollider, BoxCollider)> ();
			for (int i = 0; i < colliders.Count; i++) for (int j = i + 1; j < colliders.Count; j++) {
				BoxCollider a = colliders[i], b = colliders[j];
				if (!a.Overlaps (b)) continue;
				now.Add ((a, b));
				if (touching.Contains ((a, b))) continue;
				foreach (MonoBehaviour s in a.gameObject.components.OfType<MonoBehaviour> ().ToList ()) s.Call ("OnTriggerEnter", b);
				foreach (MonoBehaviour s in b.gameObject.components.OfType<MonoBehaviour> ().ToList ()) s.Call ("OnTriggerEnter", a);
			}
			touching = now;
			if (asked >= 0) Load (asked);
		}
	}
	public static class Application {
		public static int loadedLevel;
		public static string loadedLevelName;
		// The level loads when the current frame ends.
		public static void LoadLevel (string name){ Engine.asked = Engine.Scenes.FindIndex (s => s.name == name); }
		public static void LoadLevel (int index){ Engine.asked = index; }
	}
	public static class Time {
		public static float deltaTime, time, timeScale = 1f;
	}
	// Kept as key=value lines in PlayerPrefs.txt in the current folder, so they last from run to run.
	public static class PlayerPrefs {
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, int> prefs;
		static Dictionary<string, int> Prefs {
			get {
				return prefs ??= File.Exists (FileName)
					? File.ReadAllLines (FileName).Select (l => l.Split ('=')).ToDictionary (p => p[0], p => int.Parse (p[1]))
					: new Dictionary<string, int> ();
			}
		}
		public static int GetInt (string key){ return Prefs.TryGetValue (key, out int value) ? value : 0; }
		public static void SetInt (string key, int value){
			Prefs[key] = value;
			File.WriteAllLines (FileName, Prefs.Select (p => p.Key + "=" + p.Value));
		}
		public static void DeleteAll (){
			Prefs.Clear ();
			File.Delete (FileName);
		}
	}
	public static class Screen {
		public static int sleepTimeout;
	}
	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}
	public static class AudioListener {
		public static float volume = 1f;
	}
	public static class Input {
		static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static float GetAxis (string axisName){ return axes.TryGetValue (axisName, out float value) ? value : 0; }
		// The host's: what the player's controls set.
		public static void SetAxis (string axisName, float value){ axes[axisName] = value; }
	}
}
