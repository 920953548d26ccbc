// Stand-in for the Unity engine's static services: Time, WaitForSeconds, PlayerPrefs, AudioListener,
// Debug, Application and SceneManager, with only the members that the game's scripts, the player
// loop and the start use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;

		/// <summary>
		/// Scaled, as in Unity: 0 while the game is paused.
		/// </summary>
		public static float deltaTime { get { return PlayerLoop.frameTime * timeScale; } }
	}

	/// <summary>
	/// Counts scaled time: it does not end while Time.timeScale is 0.
	/// </summary>
	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// Kept in a plain text file in the working folder, a "key value" line each, so that coins and
	/// progress survive a restart, as on a phone. A missing key reads 0.
	/// </summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values {
			get {
				if (values == null)
					values = File.Exists (file) ? File.ReadLines (file).Select (line => line.Split ('\t')).ToDictionary (p => p [0], p => int.Parse (p [1])) : new Dictionary<string, int> ();
				return values;
			}
		}

		public static int GetInt (string key)
		{
			int value;
			Values.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			Values [key] = value;
			Save ();
		}

		public static void DeleteAll ()
		{
			Values.Clear ();
			Save ();
		}

		static void Save ()
		{
			File.WriteAllLines (file, values.Select (p => p.Key + "\t" + p.Value));
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			PlayerLoop.Print ("log: " + message);
		}

		public static void LogError (object message)
		{
			PlayerLoop.Print ("error: " + message);
		}
	}

	public static class Application
	{
		/// <summary>
		/// Raised by Quit; the player ends on it.
		/// </summary>
		public static event Action quitting;

		public static void Quit ()
		{
			PlayerLoop.Print ("quit");
			if (quitting != null)
				quitting ();
		}

		public static void OpenURL (string url)
		{
			PlayerLoop.Print ("open " + url);
		}

		public static void LoadLevel (string name)
		{
			SceneManagement.SceneManager.LoadScene (name);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// Loads the scene registered under that name at the end of the frame; an unknown name is
		/// logged as an error and changes nothing.
		/// </summary>
		public static void LoadScene (string sceneName)
		{
			if (PlayerLoop.scenes.ContainsKey (sceneName))
				PlayerLoop.pending = sceneName;
			else
				Debug.LogError ("Scene '" + sceneName + "' is not registered");
		}
	}
}
