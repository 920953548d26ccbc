/*
 * Plays the Touch ride scene through crashes, rewarded videos, the finish and the pause menu,
 * timing each panel with waits. Ride chooses a level and loads the scene. Crash hits the bike with
 * Fail, waits past the two-second delay to the watch-ad offer, then drops the printed lines so
 * each test counts only what follows.
 */
using UnityEngine;
using Xunit;

public class RideTests : GameTest
{
	void Ride (int level)
	{
		PlayerPrefs.SetInt ("level", level);
		Load ("Touch");
	}

	void Crash ()
	{
		Run ("hit BikeScript Fail", "wait 2.1");
		Printed ();
	}

	[Fact]
	public void ACrashShowsWastedThenTheWatchAdOfferThenTheFailPanel ()
	{
		Ride (1);
		// A hit by Player is not a crash and shows no panel.
		Run ("hit BikeScript Player");
		Assert.False (On ("WastedPanel"));
		Run ("hit BikeScript Fail");
		Assert.True (On ("WastedPanel") && On ("StreamBike") && On ("StreamBike4"));
		Run ("wait 1.9");
		Assert.False (On ("WatchAdPanel"));
		Run ("wait 0.2");
		Assert.True (On ("WatchAdPanel") && !On ("WastedPanel") && !On ("StreamBike"));

		Printed ();
		Run ("click BikeScript.NoToWatchAd");
		Assert.True (On ("FailPanel") && !On ("WatchAdPanel"));
		// The first NoToWatchAd opens the fail panel; a second one prints exactly one
		// interstitial.
		Run ("click BikeScript.NoToWatchAd");
		Assert.Equal (1, Count (Printed (), "interstitial"));
	}

	[Theory]
	[InlineData ("BikeGameManager.RwardedVideoButton", "")]
	[InlineData ("BikeGameManager.ShowRewardedAd1", "")]
	[InlineData ("BikeGameManager.RwardedVideoButton", "UnityAds")]
	[InlineData ("BikeGameManager.ShowRewardedAd1", "UnityAds")]
	public void AFinishedVideoContinuesFromTheCheckpointOnce (string button, string offline)
	{
		Ride (4);
		Crash ();
		// The video finishes both with the empty argument and with Unity Ads offline, unlike a
		// plain Offline call with no argument.
		Offline (offline);
		Run ("click " + button);
		// Car1 snaps to the checkpoint at once, and Car2 reaches the second marker one frame
		// later.
		Assert.Equal (At ("Level4position"), At ("Car1"));
		Run ("wait 0.02");
		Assert.Equal (At ("Level4Addposition"), At ("Car2"));
		Assert.False (On ("WatchAdPanel"));
		// Moving Car2 away and waiting shows that the second-marker move does not repeat.
		Find ("Car2").transform.position = new Vector3 ();
		Run ("wait 0.1");
		Assert.Equal (new Vector3 (), At ("Car2"));
	}

	[Fact]
	public void PositionContinuesWithoutAVideo ()
	{
		Ride (4);
		Crash ();
		Run ("click BikeGameManager.Position");
		Assert.Equal (At ("Level4Addposition"), At ("Car4"));
		Assert.False (On ("WatchAdPanel"));
		Assert.Equal (0, Count (Printed (), "Unity Ads"));
	}

	[Fact]
	public void OfflineTheVideoShowsTheNetworkErrorAndCancelEndsOnTheFailPanel ()
	{
		Ride (4);
		Crash ();
		Offline ();
		Run ("click BikeGameManager.RwardedVideoButton", "wait 0.1");
		Assert.True (On ("NetWorkErrorPanal"));
		// Car1 remains on the level marker.
		Assert.Equal (At ("Level4position"), At ("Car1"));
		Run ("click BikeGameManager.OKToNetWork");
		Assert.False (On ("NetWorkErrorPanal"));
		Run ("click BikeGameManager.CancelWatchAdPanel");
		Assert.True (On ("FailPanel") && !On ("WatchAdPanel"));
	}

	[Theory]
	[InlineData (1, 3)]
	[InlineData (5, 5)]
	public void TheFinishFreezesTheBikeAndPaysOneHundredCoinsOnce (int lvl, int expected)
	{
		PlayerPrefs.SetInt ("lvl", lvl);
		// Coins start at 7, so the 100-coin reward gives 107. lvl rises from 1 to the finished
		// level 3 but stays at 5 when it is already higher.
		PlayerPrefs.SetInt ("coins", 7);
		Ride (3);
		Run ("hit CompleteScript Player2");
		Assert.True (Find ("Bike2").GetComponent<Rigidbody> ().isKinematic && Find ("Player2").GetComponent<Rigidbody> ().isKinematic);
		Assert.True (On ("FireWork2") && On ("FireWork4") && !On ("FireWork1"));
		// The complete panel opens after six seconds, and the coin text appears three seconds
		// later.
		Run ("wait 5.9");
		Assert.False (On ("CompletePanel"));
		Run ("wait 0.2");
		Assert.True (On ("CompletePanel"));
		Assert.Equal (expected, PlayerPrefs.GetInt ("lvl"));
		Run ("wait 3");
		Assert.Contains ("coins text 100", Printed ());
		Assert.Equal (107, PlayerPrefs.GetInt ("coins"));
		Assert.True (On ("Next"));
	}

	[Fact]
	public void PauseAndResumeToggleSoundAndTime ()
	{
		Ride (1);
		Run ("click GamePlayScript.Pause");
		Assert.True (On ("pausePanel"));
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal (0, Time.timeScale);
		Run ("click GamePlayScript.Resume");
		Assert.False (On ("pausePanel"));
		Assert.Equal (1, AudioListener.volume);
		Assert.Equal (1, Time.timeScale);
		// Resume toggles time, so a second click stops it again.
		Run ("click GamePlayScript.Resume");
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void NextMainMenuAndRestartLoadTheirScenes ()
	{
		Ride (1);
		Printed ();
		// Next stores level 2 at once but loads the scene only after two seconds.
		Run ("click GamePlayScript.Next", "wait 1.9");
		Assert.Equal (2, PlayerPrefs.GetInt ("level"));
		Assert.DoesNotContain ("scene Touch loaded", Printed ());
		Run ("wait 0.2");
		Assert.True (On ("Level2"));

		Run ("click GamePlayScript.Pause", "click GamePlayScript.MainMenu", "wait 4.9");
		Assert.NotNull (PlayerLoop.Script ("GamePlayScript"));
		Run ("wait 0.2");
		Assert.NotNull (PlayerLoop.Script ("BikeMainMenu"));

		Ride (6);
		// Restart reloads Touch within a frame and keeps level 6.
		Run ("click GamePlayScript.Restart", "wait 0.02");
		Assert.Contains ("scene Touch loaded", Printed ());
		Assert.True (On ("Level6"));
	}
}
