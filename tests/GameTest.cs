using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts afresh: no PlayerPrefs, ads online, time running, and the screen read from here.
/// It loads scenes through the player's own scene table and drives them with the player's commands.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter screen = new StringWriter ();

	protected GameTest ()
	{
		Scenes.Register ();
		PlayerPrefs.DeleteAll ();
		Environment.SetEnvironmentVariable ("ADS_OFFLINE", null);
		Time.timeScale = 1;
		Console.SetOut (screen);
	}

	public void Dispose ()
	{
		Console.SetOut (console);
		Environment.SetEnvironmentVariable ("ADS_OFFLINE", null);
	}

	/// <summary>
	/// No network has an ad ready, or with "UnityAds" only Unity Ads has none.
	/// </summary>
	protected static void Offline (string networks = "1")
	{
		Environment.SetEnvironmentVariable ("ADS_OFFLINE", networks);
	}

	protected void Load (string scene)
	{
		SceneManager.LoadScene (scene);
		PlayerLoop.Frame ();
	}

	/// <summary>
	/// Player commands, one a line, as typed at the start.
	/// </summary>
	protected void Run (params string[] lines)
	{
		foreach (var line in lines)
			Player.Run (line);
	}

	protected static GameObject Find (string name)
	{
		return PlayerLoop.Find (name);
	}

	protected static bool On (string name)
	{
		return Find (name).activeSelf;
	}

	protected static Vector3 At (string name)
	{
		return Find (name).transform.position;
	}

	/// <summary>
	/// The lines printed since the last call.
	/// </summary>
	protected string[] Printed ()
	{
		var lines = screen.ToString ().Split ('\n', StringSplitOptions.RemoveEmptyEntries).Select (l => l.TrimEnd ('\r')).ToArray ();
		screen.GetStringBuilder ().Clear ();
		return lines;
	}

	protected int Count (string[] lines, string text)
	{
		return lines.Count (l => l.Contains (text));
	}

	protected static void Near (Vector3 expected, Vector3 actual)
	{
		Assert.True ((expected - actual).magnitude < 0.01f, "expected " + expected + ", was " + actual);
	}
}
