using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: does what the Unity player does. It registers the scenes, loads the main menu and
/// reads commands, one a line, until the input ends or the game quits.
/// </summary>
public static class Player
{
	static bool quit;

	static void Main ()
	{
		Scenes.Register ();
		Application.quitting += () => quit = true;
		SceneManager.LoadScene ("MainMenuBikeRide");
		PlayerLoop.Frame ();
		string line;
		while (!quit && (line = Console.ReadLine ()) != null)
			Run (line);
	}

	/// <summary>
	/// click Script.Method: calls that public method, as a UI button's OnClick does;
	/// wait SECONDS: runs frames for that long;
	/// hit Script TAG: the physics touching that script's object with one tagged TAG;
	/// show NAME: prints that object's state, position and facing.
	/// </summary>
	public static void Run (string line)
	{
		var words = line.Split (new [] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		var command = words.Length > 0 ? words [0] : "";
		double seconds;
		if (command == "click" && words.Length == 2) {
			var parts = words [1].Split ('.');
			var script = parts.Length == 2 ? PlayerLoop.Script (parts [0]) : null;
			if (script == null)
				Console.WriteLine ("no script " + parts [0] + " in this scene");
			else if (script.GetType ().GetMethod (parts [1], BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null) == null)
				Console.WriteLine ("no public method " + words [1]);
			else
				script.gameObject.SendMessage (parts [1]);
		} else if (command == "wait" && words.Length == 2 && double.TryParse (words [1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
			PlayerLoop.Wait (seconds);
		} else if (command == "hit" && words.Length == 3) {
			var script = PlayerLoop.Script (words [1]);
			if (script == null) {
				Console.WriteLine ("no script " + words [1] + " in this scene");
				return;
			}
			var other = new GameObject (words [2]) { tag = words [2] };
			script.gameObject.SendMessage ("OnTriggerEnter", other.AddComponent<Collider> ());
			script.gameObject.SendMessage ("OnCollisionEnter", new Collision (other));
		} else if (command == "show" && words.Length == 2) {
			var obj = PlayerLoop.Find (words [1]);
			Console.WriteLine (obj == null ? "no object " + words [1] + " in this scene" : obj.name + (obj.activeSelf ? " on" : " off") + " at " + obj.transform.position + " facing " + obj.transform.forward);
		} else if (command != "") {
			Console.WriteLine ("unknown command: " + line);
		}
	}
}
