using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the engine's static state.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Runs the example's own scenes through the engine's loop, as the example does.
public abstract class GameTest {
	static GameTest (){ Scenes.Register (); }
	protected GameTest (){
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Input.SetAxis ("Horizontal", 0);
	}
	protected static void Load (string scene){
		Engine.Load (Engine.Scenes.FindIndex (s => s.name == scene));
		Run ("wait 0");
	}
	protected static void Run (params string[] commands){
		foreach (string command in commands) Assert.Null (Program.Run (command));
	}
	protected static GameObject Find (string name){ return Engine.Objects.First (o => o.name == name); }
	protected static T Get<T> (string name){ return Find (name).GetComponent<T> (); }
}
