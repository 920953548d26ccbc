// Stand-in for the Unity player's loop (the host's part): the loaded scene's objects, the scenes
// registered by name, scene loading, Awake, Start, Update, coroutines, LateUpdate and OnDestroy,
// frames simulated at 60 per second on scaled time, and the text screen that shows each visible
// change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		public const float frameTime = 1f / 60;

		/// <summary>
		/// Builders of the scenes, by name: each makes the scene's objects and scripts.
		/// </summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static string pending;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double until;
			public int frame;
		}

		static readonly List<Routine> routines = new List<Routine> ();
		static double time;
		static int frame;

		public static void Print (string line)
		{
			Console.WriteLine (line);
		}

		public static GameObject Find (string name)
		{
			return objects.Find (o => string.Equals (o.name, name, StringComparison.OrdinalIgnoreCase));
		}

		public static MonoBehaviour Script (string typeName)
		{
			return Scripts ().Find (s => s.GetType ().Name == typeName);
		}

		static List<MonoBehaviour> Scripts ()
		{
			return objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
		}

		static bool Runs (MonoBehaviour script)
		{
			return script.enabled && script.gameObject.activeSelf;
		}

		/// <summary>
		/// Runs the routine to its next yield, as Unity does at once when it is started.
		/// </summary>
		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body)
		{
			var routine = new Routine { owner = owner, body = body };
			if (Step (routine))
				routines.Add (routine);
		}

		static bool Step (Routine routine)
		{
			try {
				if (!routine.body.MoveNext ())
					return false;
			} catch (Exception e) {
				Debug.LogError (e.GetType ().Name + " in a coroutine of " + routine.owner.GetType ().Name + ": " + e.Message);
				return false;
			}
			var wait = routine.body.Current as WaitForSeconds;
			routine.until = time + (wait == null ? 0 : wait.seconds);
			routine.frame = frame;
			return true;
		}

		/// <summary>
		/// One frame: the pending scene load (OnDestroy for the old scene's scripts), Start once per
		/// new script, Update, the coroutines whose wait has ended (those of a hidden object stop),
		/// then LateUpdate.
		/// </summary>
		public static void Frame ()
		{
			time += Time.deltaTime;
			frame++;
			if (pending != null) {
				var name = pending;
				pending = null;
				foreach (var script in Scripts ())
					GameObject.Call (script, "OnDestroy");
				objects.Clear ();
				routines.Clear ();
				scenes [name] ();
				Print ("scene " + name + " loaded");
				foreach (var script in Scripts ())
					GameObject.Call (script, "Awake");
			}
			var scripts = Scripts ();
			foreach (var script in scripts.Where (s => Runs (s) && !s.started)) {
				script.started = true;
				GameObject.Call (script, "Start");
			}
			foreach (var script in scripts.Where (Runs))
				GameObject.Call (script, "Update");
			foreach (var routine in routines.ToArray ()) {
				if (!routine.owner.gameObject.activeSelf)
					routines.Remove (routine);
				else if (routine.frame < frame && time >= routine.until - 1e-6 && !Step (routine))
					routines.Remove (routine);
			}
			foreach (var script in scripts.Where (Runs))
				GameObject.Call (script, "LateUpdate");
		}

		public static void Wait (double seconds)
		{
			for (var n = (int) Math.Round (seconds / frameTime); n > 0; n--)
				Frame ();
		}
	}
}
