// The host's part, which Unity's player does on a device: it starts the game, runs its frames,
// delivers the player's clicks and steering typed on standard input, and prints the screen.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	const string Usage = "commands: wait SECONDS, click BUTTON, press BUTTON, release BUTTON, steer VALUE";

	public static void Main (){
		Scenes.Register ();
		Engine.Load (0);
		Run ("wait 0");
		Show ();
		for (string line; (line = Console.ReadLine ()) != null; ) {
			string said = Run (line);
			if (said != null) Console.WriteLine (said);
			Show ();
		}
	}
	// Carries out one command; returns what the host has to say of it, or null.
	public static string Run (string command){
		string[] words = command.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length != 2) return Usage;
		bool number = float.TryParse (words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float value);
		if (words[0] == "steer" && number) {
			Input.SetAxis ("Horizontal", Mathf.Clamp (value, -1, 1));
			return null;
		}
		if (words[0] == "wait" && number) {
			for (int frames = (int)Math.Round (value * 60); frames > 0; frames--) Engine.Frame (1 / 60f);
		} else {
			GameObject target = Engine.Objects.FirstOrDefault (o => o.name == words[1] && o.GetComponent<Button> () != null);
			if (target == null) return "there is no button " + words[1];
			if (!target.activeInHierarchy) return words[1] + " is not on the screen";
			Button button = target.GetComponent<Button> ();
			Action action = words[0] == "click" ? button.Click : words[0] == "press" ? button.Press : words[0] == "release" ? button.Release : null;
			if (action == null) return Usage;
			// As in Unity, a press is taken within a frame.
			action ();
			Engine.Frame (1 / 60f);
		}
		// The screen shows a scene once it has had a frame.
		while (Engine.FramesInLevel == 0) Engine.Frame (1 / 60f);
		return null;
	}
	static void Show (){
		Console.WriteLine ("== " + Application.loadedLevelName);
		foreach (GameObject o in Engine.Objects.Where (o => o.activeInHierarchy)) {
			Text text = o.GetComponent<Text> ();
			Image image = o.GetComponent<Image> ();
			Scrollbar bar = o.GetComponent<Scrollbar> ();
			Renderer renderer = o.GetComponent<Renderer> ();
			if (text != null) Console.WriteLine ("  text " + o.name + ": " + text.text);
			if (image != null) Console.WriteLine ("  image " + o.name + ": " + image.sprite?.name);
			if (bar != null) Console.WriteLine ("  bar " + o.name + ": " + bar.size.ToString ("0.###", CultureInfo.InvariantCulture));
			if (renderer != null) Console.WriteLine ("  " + o.name + " at " + o.transform.position + " colour " + renderer.material.color
				+ (renderer.material.mainTextureOffset.Equals (new Vector2 ()) ? "" : " offset " + renderer.material.mainTextureOffset)
				+ (o.transform.eulerAngles.Equals (new Vector3 ()) ? "" : " turned " + o.transform.eulerAngles));
		}
		Console.WriteLine ("  buttons: " + string.Join (" ", Engine.Objects.Where (o => o.activeInHierarchy && o.GetComponent<Button> () != null).Select (o => o.name)));
	}
}
