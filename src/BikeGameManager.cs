/*
 * Drives one play session of a level. On scene start it reads the saved level number, activates
 * that level's object, puts all four vehicles on the level's start pose and turns on rain or snow
 * for the first two levels. When a run fails, the watch-ad panel offers a rewarded video through
 * Unity Ads or AdMob, and an error panel opens when neither has one ready. A finished video sets a
 * flag that Update turns into a respawn at the level's continue pose on the next frame. Declining
 * the offer shows a banner and an interstitial tried across Heyzap, Unity Ads, AdMob and StartApp
 * in turn, then opens the fail panel; the level number read in Start is the shared state that
 * Start, Position and Update all branch on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using admob;

/// <summary>
/// Scene component whose inspector references feed every level branch: each branch that runs
/// touches its level object, its pose marker and all four vehicles, so an unassigned reference used
/// by the running branch throws when it is accessed.
/// </summary>
public class BikeGameManager : MonoBehaviour {

	/// <summary>
	/// Car1 to Car4 are always moved together to one pose. CancelWatchAdPanel swaps WatchAdPanel
	/// for FailPanel, and Position and Update hide WatchAdPanel when a continue is applied.
	/// </summary>
	public GameObject Car1, Car2, Car3, Car4, FailPanel, WatchAdPanel;
	/// <summary>
	/// Rain1 to Rain4 are switched on only for level 1, and Snow1 to Snow4 only for level 2.
	/// NetWorkErrorPanal opens when no video is ready or a video fails, and NetWorkError2 opens
	/// when one is skipped; OKToNetWork closes both.
	/// </summary>
	public GameObject Snow1, Snow2, Snow3, Snow4, Rain1, Rain2, Rain3, Rain4, NetWorkErrorPanal, NetWorkError2;
	public static bool Adpa;
	/// <summary>
	/// Start sets this to true, and CancelWatchAdPanel clears it together with whichever
	/// interstitial it shows, so declines after the first one in a scene only get the banner. Being
	/// static, it would otherwise keep its value from an earlier scene.
	/// </summary>
	public static bool AdOnce;

	public GameObject[] LevelsObj;
	/// <summary>
	/// The fifteen level objects. Start, Position and Update activate only the one whose number
	/// matches the saved level.
	/// </summary>
	public GameObject Level1, Level2, Level3, Level4, Level5, Level6, Level7, Level8, Level9, Level10, Level11, Level12, Level13, Level14, Level15;

	/// <summary>
	/// Start poses, one marker per level. Start copies the matching marker's world position and
	/// rotation onto all four vehicles.
	/// </summary>
	public GameObject						Level1position;
	public GameObject						Level2position;
	public GameObject						Level3position;
	public GameObject						Level4position;
	public GameObject						Level5position;
	public GameObject						Level6position;
	public GameObject						Level7position;
	public GameObject						Level8position;
	public GameObject						Level9position;
	public GameObject						Level10position;
	public GameObject						Level11position;
	public GameObject						Level12position;
	public GameObject						Level13position;
	public GameObject						Level14position;
	public GameObject						Level15position;

	/// <summary>
	/// Continue poses, one per level, used by Position and by Update after a finished rewarded
	/// video. They are separate from the start markers, so a continue can place the vehicles
	/// somewhere other than the start pose.
	/// </summary>
	public GameObject						Level1Addposition;
	public GameObject						Level2Addposition;
	public GameObject						Level3Addposition;
	public GameObject						Level4Addposition;
	public GameObject						Level5Addposition;
	public GameObject						Level6Addposition;
	public GameObject						Level7Addposition;
	public GameObject						Level8Addposition;
	public GameObject						Level9Addposition;
	public GameObject						Level10Addposition;
	public GameObject						Level11Addposition;
	public GameObject						Level12Addposition;
	public GameObject						Level13Addposition;
	public GameObject						Level14Addposition;
	public GameObject						Level15Addposition;
	/// <summary>
	/// Level number read once in Start. Position and Update branch on this cached value, so they
	/// always act on the level the scene began with, and a value outside 1 to 15 matches no branch
	/// in any of the three methods.
	/// </summary>
	private int								getLevel;

	/// <summary>
	/// Set by both result handlers when a rewarded video finishes, and consumed by Update, which
	/// clears it after the respawn. It carries the reward from the ad callback to the next frame.
	/// </summary>
	private bool video;
	/// <summary>
	/// Holds the callback that the AdMob path reports to. RwardedVideoButton and ShowRewardedAd1
	/// each overwrite it before showing, so the most recent caller's handler receives the AdMob
	/// reward.
	/// </summary>
	private ShowOptions admobOptions;

	/// <summary>
	/// Sets up the ad services first and then the saved level. The AdMob subscription made here
	/// must exist before any AdMob video is shown, and OnDestroy removes it again.
	/// </summary>
	void Start () 
	{
			// Both statics are reset on every scene start; this re-arms the single interstitial
			// that CancelWatchAdPanel may show.
			AdOnce =true;
			Adpa = true;
		// Unity Ads is initialized before any readiness check in the button handlers;
		// ShowRewardedAd1 repeats this call before it checks.
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		Heyzap.HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		// Both Heyzap formats are requested up front. Only the interstitial is checked later, in
		// CancelWatchAdPanel, where one that is not yet available falls through to the next
		// network.
		Heyzap.HZVideoAd.fetch ();
		Heyzap.HZInterstitialAd.fetch ();
		// A watched AdMob rewarded video reaches the result handler of the button that showed it.
		Admob.Instance ().rewardedVideoEventHandler += onRewardedVideoEvent;

	


			
		// Time scale is global in Unity and survives scene loads, so it is set back to normal
		// speed here in case an earlier scene left it changed.
		Time.timeScale = 1;

		// PlayerPrefs.GetInt returns 0 when the key was never saved, and 0 matches none of the
		// branches below, so no level object is activated and the vehicles keep their scene
		// positions. For example, a stored 3 activates Level3 and moves every vehicle to
		// Level3position.
		getLevel = PlayerPrefs.GetInt ("level");

		// Only the chosen level object is activated; the other level objects keep the active state
		// they have in the scene.
		if(getLevel==1)
		{
			Level1.SetActive (true);
			// All four vehicles take the same position and rotation, so the spawn point does not
			// depend on which of them is active.
			Car1.transform.position = Level1position.transform.position;
			Car1.transform.rotation = Level1position.transform.rotation;
			Car2.transform.position = Level1position.transform.position;
			Car2.transform.rotation = Level1position.transform.rotation;
			Car3.transform.position = Level1position.transform.position;
			Car3.transform.rotation = Level1position.transform.rotation;
			Car4.transform.position = Level1position.transform.position;
			Car4.transform.rotation = Level1position.transform.rotation;
			// Weather depends on the level number: level 1 gets the four rain objects, level 2 the
			// four snow objects, and the remaining levels turn on neither.
			Rain1.SetActive (true);
			Rain2.SetActive (true);
			Rain3.SetActive (true);
			Rain4.SetActive (true);

		}
		else if(getLevel==2)
		{
			Level2.SetActive (true);
			Car1.transform.position = Level2position.transform.position;
			Car1.transform.rotation = Level2position.transform.rotation;
			Car2.transform.position = Level2position.transform.position;
			Car2.transform.rotation = Level2position.transform.rotation;
			Car3.transform.position = Level2position.transform.position;
			Car3.transform.rotation = Level2position.transform.rotation;
			Car4.transform.position = Level2position.transform.position;
			Car4.transform.rotation = Level2position.transform.rotation;
			// Snow is enabled only in this branch; for every other level the snow objects keep
			// their scene state.
			Snow1.SetActive (true);
			Snow2.SetActive (true);
			Snow3.SetActive (true);
			Snow4.SetActive (true);
		}
		else if(getLevel==3)
		{
			// Levels 3 to 15 follow the same pattern as above, each with its own level object and
			// start marker and no weather.
			Level3.SetActive (true);
			Car1.transform.position = Level3position.transform.position;
			Car1.transform.rotation = Level3position.transform.rotation;
			Car2.transform.position = Level3position.transform.position;
			Car2.transform.rotation = Level3position.transform.rotation;
			Car3.transform.position = Level3position.transform.position;
			Car3.transform.rotation = Level3position.transform.rotation;
			Car4.transform.position = Level3position.transform.position;
			Car4.transform.rotation = Level3position.transform.rotation;

		}
		else if(getLevel==4)
		{
			Level4.SetActive (true);
			Car1.transform.position = Level4position.transform.position;
			Car1.transform.rotation = Level4position.transform.rotation;
			Car2.transform.position = Level4position.transform.position;
			Car2.transform.rotation = Level4position.transform.rotation;
			Car3.transform.position = Level4position.transform.position;
			Car3.transform.rotation = Level4position.transform.rotation;
			Car4.transform.position = Level4position.transform.position;
			Car4.transform.rotation = Level4position.transform.rotation;

		}
		else if(getLevel==5)
		{
			Level5.SetActive (true);
			Car1.transform.position = Level5position.transform.position;
			Car1.transform.rotation = Level5position.transform.rotation;
			Car2.transform.position = Level5position.transform.position;
			Car2.transform.rotation = Level5position.transform.rotation;
			Car3.transform.position = Level5position.transform.position;
			Car3.transform.rotation = Level5position.transform.rotation;
			Car4.transform.position = Level5position.transform.position;
			Car4.transform.rotation = Level5position.transform.rotation;
		}
		else if(getLevel==6)
		{
			Level6.SetActive (true);
			Car1.transform.position = Level6position.transform.position;
			Car1.transform.rotation = Level6position.transform.rotation;
			Car2.transform.position = Level6position.transform.position;
			Car2.transform.rotation = Level6position.transform.rotation;
			Car3.transform.position = Level6position.transform.position;
			Car3.transform.rotation = Level6position.transform.rotation;
			Car4.transform.position = Level6position.transform.position;
			Car4.transform.rotation = Level6position.transform.rotation;
		}
		else if(getLevel==7)
		{
			Level7.SetActive (true);
			Car1.transform.position = Level7position.transform.position;
			Car1.transform.rotation = Level7position.transform.rotation;
			Car2.transform.position = Level7position.transform.position;
			Car2.transform.rotation = Level7position.transform.rotation;
			Car3.transform.position = Level7position.transform.position;
			Car3.transform.rotation = Level7position.transform.rotation;
			Car4.transform.position = Level7position.transform.position;
			Car4.transform.rotation = Level7position.transform.rotation;
		}
		else if(getLevel==8)
		{
			Level8.SetActive (true);
			Car1.transform.position = Level8position.transform.position;
			Car1.transform.rotation = Level8position.transform.rotation;
			Car2.transform.position = Level8position.transform.position;
			Car2.transform.rotation = Level8position.transform.rotation;
			Car3.transform.position = Level8position.transform.position;
			Car3.transform.rotation = Level8position.transform.rotation;
			Car4.transform.position = Level8position.transform.position;
			Car4.transform.rotation = Level8position.transform.rotation;
		}
		else if(getLevel==9)
		{
			Level9.SetActive (true);
			Car1.transform.position = Level9position.transform.position;
			Car1.transform.rotation = Level9position.transform.rotation;
			Car2.transform.position = Level9position.transform.position;
			Car2.transform.rotation = Level9position.transform.rotation;
			Car3.transform.position = Level9position.transform.position;
			Car3.transform.rotation = Level9position.transform.rotation;
			Car4.transform.position = Level9position.transform.position;
			Car4.transform.rotation = Level9position.transform.rotation;
		}
		else if(getLevel==10)
		{
			Level10.SetActive (true);
			Car1.transform.position = Level10position.transform.position;
			Car1.transform.rotation = Level10position.transform.rotation;
			Car2.transform.position = Level10position.transform.position;
			Car2.transform.rotation = Level10position.transform.rotation;
			Car3.transform.position = Level10position.transform.position;
			Car3.transform.rotation = Level10position.transform.rotation;
			Car4.transform.position = Level10position.transform.position;
			Car4.transform.rotation = Level10position.transform.rotation;
		}
		else if(getLevel==11)
		{
			Level11.SetActive (true);
			Car1.transform.position = Level11position.transform.position;
			Car1.transform.rotation = Level11position.transform.rotation;
			Car2.transform.position = Level11position.transform.position;
			Car2.transform.rotation = Level11position.transform.rotation;
			Car3.transform.position = Level11position.transform.position;
			Car3.transform.rotation = Level11position.transform.rotation;
			Car4.transform.position = Level11position.transform.position;
			Car4.transform.rotation = Level11position.transform.rotation;
		}
		else if(getLevel==12)
		{
			Level12.SetActive (true);
			Car1.transform.position = Level12position.transform.position;
			Car1.transform.rotation = Level12position.transform.rotation;
			Car2.transform.position = Level12position.transform.position;
			Car2.transform.rotation = Level12position.transform.rotation;
			Car3.transform.position = Level12position.transform.position;
			Car3.transform.rotation = Level12position.transform.rotation;
			Car4.transform.position = Level12position.transform.position;
			Car4.transform.rotation = Level12position.transform.rotation;
		}
		else if(getLevel==13)
		{
			Level13.SetActive (true);
			Car1.transform.position = Level13position.transform.position;
			Car1.transform.rotation = Level13position.transform.rotation;
			Car2.transform.position = Level13position.transform.position;
			Car2.transform.rotation = Level13position.transform.rotation;
			Car3.transform.position = Level13position.transform.position;
			Car3.transform.rotation = Level13position.transform.rotation;
			Car4.transform.position = Level13position.transform.position;
			Car4.transform.rotation = Level13position.transform.rotation;
		}
		else if(getLevel==14)
		{
			Level14.SetActive (true);
			Car1.transform.position = Level14position.transform.position;
			Car1.transform.rotation = Level14position.transform.rotation;
			Car2.transform.position = Level14position.transform.position;
			Car2.transform.rotation = Level14position.transform.rotation;
			Car3.transform.position = Level14position.transform.position;
			Car3.transform.rotation = Level14position.transform.rotation;
			Car4.transform.position = Level14position.transform.position;
			Car4.transform.rotation = Level14position.transform.rotation;
		}
		else if(getLevel==15)
		{
			// This is the last level handled here; a stored 16 or higher falls through every
			// branch, just as 0 does.
			Level15.SetActive (true);
			Car1.transform.position = Level15position.transform.position;
			Car1.transform.rotation = Level15position.transform.rotation;
			Car2.transform.position = Level15position.transform.position;
			Car2.transform.rotation = Level15position.transform.rotation;
			Car3.transform.position = Level15position.transform.position;
			Car3.transform.rotation = Level15position.transform.rotation;
			Car4.transform.position = Level15position.transform.position;
			Car4.transform.rotation = Level15position.transform.rotation;
		}
	}

	/// <summary>
	/// Result handler for the Unity Ads or AdMob video started by RwardedVideoButton. A skip and a
	/// failure open different error panels, and neither grants the continue.
	/// </summary>
	void HandleShowResult (ShowResult result)
	{
		// Each outcome has a single effect. A finish sets the flag that Update acts on, while a
		// skip or a failure only opens a panel and leaves the watch-ad panel as it was.
		switch (result)
		{
		case ShowResult.Finished:
			// The continue is not applied here but on the next Update, which reads this flag.
			video 			= true;
			break;

		case ShowResult.Skipped:
			// A skipped video gets its own panel, separate from the one used for failures and for
			// the case where no video is ready.
			NetWorkError2.SetActive (true);

			break;

		case ShowResult.Failed:
			NetWorkErrorPanal.SetActive (true); 
			break;
		}
	}

	/// <summary>
	/// Bridges AdMob's string events to the Unity Ads result type. Only the rewarded event is
	/// forwarded, as Finished, to whichever handler admobOptions holds; every other AdMob event
	/// name is ignored, so the AdMob path never opens the Skipped or Failed panels.
	/// </summary>
	void onRewardedVideoEvent (string eventName, string msg)
	{
		if (eventName == AdmobEvent.onRewarded)
			admobOptions.resultCallback (ShowResult.Finished);
	}

	void OnDestroy ()
	{
		// Removes the subscription added in Start, so the Admob instance stops calling into this
		// component once it is destroyed, for example when the scene is reloaded.
		Admob.Instance ().rewardedVideoEventHandler -= onRewardedVideoEvent;
	}

	/// <summary>
	/// Button handler that offers a rewarded video after a failed run. A finished Unity Ads or AdMob
	/// video sets the video flag, which Update turns into a restart at the level's checkpoint.
	/// </summary>
	public void RwardedVideoButton()
	{
		// The banner that CancelWatchAdPanel may have shown is removed before a video is tried.
		Admob.Instance().removeBanner("defaultBanner");
		// Logs whether the Unity Ads placement is ready; the check is made again below for the
		// actual decision.
		Debug.Log(Advertisement.IsReady("rewardedVideoZone"));


		// Unity Ads is tried first with the rewardedVideoZone placement; AdMob is consulted only
		// when that placement is not ready.
		if (Advertisement.IsReady("rewardedVideoZone")) 
		{

			// For Unity Ads the handler is passed straight to Show, so admobOptions is left as it
			// was.
			var options = new ShowOptions { resultCallback = HandleShowResult };

			Advertisement.Show("rewardedVideoZone", options);
		}


		else if (Admob.Instance().isRewardedVideoReady())
		{
			
			// Set before the show call so that the reward event, which arrives later through
			// onRewardedVideoEvent, finds this handler.
			admobOptions = new ShowOptions()
			{
				resultCallback = HandleShowResult
			};

			// The AdMob rewarded video reports to onRewardedVideoEvent, which hands a watched one to
			// these options. The next rewarded video is requested right after the show call so a
			// later tap can find one ready.
			Admob.Instance().showRewardedVideo();
			Admob.Instance().loadRewardedVideo("YOUR_ADMOB_REWARDED_UNIT_ID");
		}
		else
		{
			// Neither network has a video ready. The failure panel opens and the watch-ad panel is
			// not touched, so the player can tap again or cancel.
			NetWorkErrorPanal.SetActive (true); 
		}
	}

	/// <summary>
	/// Uses the same fallback order as RwardedVideoButton, but with the rewardedVideo placement and
	/// HandleShowResult1, which also removes the banner and logs each outcome.
	/// </summary>
	public void ShowRewardedAd1()
	{
		Admob.Instance().removeBanner("defaultBanner");

		// Unity Ads is initialized again before the readiness check, with the same id as in Start.
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");

		// This checks a different placement name than RwardedVideoButton does, so the two buttons
		// can find different readiness on the same network.
		if (Advertisement.IsReady("rewardedVideo")) {

			var options = new ShowOptions { resultCallback = HandleShowResult1 };

			Advertisement.Show("rewardedVideo", options);
		}

		else if (Admob.Instance().isRewardedVideoReady()) {
			// Points the AdMob bridge at HandleShowResult1. A later RwardedVideoButton call on the
			// AdMob path replaces it with HandleShowResult.
			admobOptions = new ShowOptions() {
				resultCallback = HandleShowResult1
			};

			Admob.Instance().showRewardedVideo();
			// A new AdMob rewarded video is requested straight after this one is shown, as in
			// RwardedVideoButton.
			Admob.Instance().loadRewardedVideo("YOUR_ADMOB_REWARDED_UNIT_ID");
		}
		else
		{
			NetWorkErrorPanal.SetActive (true);
		}
	}

	/// <summary>
	/// Result handler for ShowRewardedAd1. Its effects match HandleShowResult, with banner removal
	/// added in every case and a log line per outcome; the failure is logged as an error.
	/// </summary>
	private void HandleShowResult1 (ShowResult result1)
	{
		switch (result1)
		{
		case ShowResult.Finished:
			// Grants the continue through the same flag as HandleShowResult, so Update applies it
			// in the same way.
			video 					= true;
			Admob.Instance().removeBanner("defaultBanner");
			Debug.Log("The ad was successfully shown.");
			break;

		// A skip and a failure open the same panels as in HandleShowResult and grant nothing.
		case ShowResult.Skipped:
			NetWorkError2.SetActive (true);
			Admob.Instance().removeBanner("defaultBanner");
			Debug.Log("The ad was skipped before reaching the end.");
			break;

		case ShowResult.Failed:
			NetWorkErrorPanal.SetActive (true);  
			Admob.Instance().removeBanner("defaultBanner");

			Debug.LogError("The ad failed to be shown.");
			break;
		}
	}


	/// <summary>
	/// Handles a declined video offer. Unless ads are unlocked, it shows a banner and, the first
	/// time in a scene, an interstitial; it then swaps the watch-ad panel for the fail panel.
	/// </summary>
	public void CancelWatchAdPanel(){
		// The native banner named Main is removed whether or not ads are unlocked.
		Admob.Instance().removeNativeBanner ("Main");



		// Ads show unless ADSUNLOCK is exactly 1. A never-saved key reads as 0 and so still shows
		// them.
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			// This banner is named defaultBanner, the name both rewarded-video handlers remove
			// before they show a video.
			Admob.Instance ().showBannerRelative (AdSize.MediumRectangle, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");


			// Interstitials are tried in a fixed order, Heyzap, then Unity Ads, then AdMob, then
			// StartApp, and the first available one is shown. Every branch clears AdOnce, so later
			// declines in the same scene only get the banner.
			if (AdOnce == true) {

				if (Heyzap.HZInterstitialAd.IsAvailable ()) {


					Heyzap.HZInterstitialAd.Show ();
					AdOnce = false;
				}


				else if (Advertisement.IsReady ()) {
					// Called without a placement, Unity Ads uses its default placement.
					Advertisement.Show ();
					AdOnce = false;
				} else if (Admob.Instance ().isInterstitialReady ()) {
					Admob.Instance ().showInterstitial ();



					// The AdMob interstitial is requested again right after it is shown, so a
					// later check can find one loaded.
					Admob.Instance ().loadInterstitial ();
					AdOnce = false;
				} else {
					// StartApp is the last resort. It is shown without a readiness check and then
					// asked to load its next ad.
					StartApp.StartAppWrapper.showAd ();
					StartApp.StartAppWrapper.loadAd ();
					AdOnce = false;
				}
			}
		}
		// The panel swap happens on every call, whatever ads were shown or skipped.
		WatchAdPanel.SetActive (false);
		FailPanel.SetActive (true);
	}

	/// <summary>
	/// Closes both error panels together, whichever one was opened.
	/// </summary>
	public void OKToNetWork()
	{
		NetWorkError2.SetActive (false);
		NetWorkErrorPanal.SetActive (false);
	}



	/// <summary>
	/// Applies a continue without a video. It hides the watch-ad panel, restores normal time and
	/// moves all vehicles to the current level's continue pose, repeating what Update does when the
	/// video flag is set but without removing the Main1 native banner or touching the flag.
	/// </summary>
	public void Position()
	{

		WatchAdPanel.SetActive (false);
		// Time scale is set to 1 before the vehicles are repositioned, so they move at normal
		// speed straight away.
		Time.timeScale = 1;
		// Uses the same fifteen-way branch as Start, but reads the continue markers instead of the
		// start markers.
		if(getLevel==1)
		{
			// The level object is activated again; SetActive(true) on an object that is already
			// active changes nothing.
			Level1.SetActive (true);
			Car1.transform.position = Level1Addposition.transform.position;
			Car1.transform.rotation = Level1Addposition.transform.rotation;
			Car2.transform.position = Level1Addposition.transform.position;
			Car2.transform.rotation = Level1Addposition.transform.rotation;
			Car3.transform.position = Level1Addposition.transform.position;
			Car3.transform.rotation = Level1Addposition.transform.rotation;
			Car4.transform.position = Level1Addposition.transform.position;
			Car4.transform.rotation = Level1Addposition.transform.rotation;

		}
		else if(getLevel==2)
		{
			Level2.SetActive (true);
			Car1.transform.position = Level2Addposition.transform.position;
			Car1.transform.rotation = Level2Addposition.transform.rotation;
			Car2.transform.position = Level2Addposition.transform.position;
			Car2.transform.rotation = Level2Addposition.transform.rotation;
			Car3.transform.position = Level2Addposition.transform.position;
			Car3.transform.rotation = Level2Addposition.transform.rotation;
			Car4.transform.position = Level2Addposition.transform.position;
			Car4.transform.rotation = Level2Addposition.transform.rotation;

		}
		else if(getLevel==3)
		{
			Level3.SetActive (true);
			Car1.transform.position = Level3Addposition.transform.position;
			Car1.transform.rotation = Level3Addposition.transform.rotation;
			Car2.transform.position = Level3Addposition.transform.position;
			Car2.transform.rotation = Level3Addposition.transform.rotation;
			Car3.transform.position = Level3Addposition.transform.position;
			Car3.transform.rotation = Level3Addposition.transform.rotation;
			Car4.transform.position = Level3Addposition.transform.position;
			Car4.transform.rotation = Level3Addposition.transform.rotation;

		}
		else if(getLevel==4)
		{
			Level4.SetActive (true);
			Car1.transform.position = Level4Addposition.transform.position;
			Car1.transform.rotation = Level4Addposition.transform.rotation;
			Car2.transform.position = Level4Addposition.transform.position;
			Car2.transform.rotation = Level4Addposition.transform.rotation;
			Car3.transform.position = Level4Addposition.transform.position;
			Car3.transform.rotation = Level4Addposition.transform.rotation;
			Car4.transform.position = Level4Addposition.transform.position;
			Car4.transform.rotation = Level4Addposition.transform.rotation;

		}
		else if(getLevel==5)
		{
			Level5.SetActive (true);
			Car1.transform.position = Level5Addposition.transform.position;
			Car1.transform.rotation = Level5Addposition.transform.rotation;
			Car2.transform.position = Level5Addposition.transform.position;
			Car2.transform.rotation = Level5Addposition.transform.rotation;
			Car3.transform.position = Level5Addposition.transform.position;
			Car3.transform.rotation = Level5Addposition.transform.rotation;
			Car4.transform.position = Level5Addposition.transform.position;
			Car4.transform.rotation = Level5Addposition.transform.rotation;
		}
		else if(getLevel==6)
		{
			Level6.SetActive (true);
			Car1.transform.position = Level6Addposition.transform.position;
			Car1.transform.rotation = Level6Addposition.transform.rotation;
			Car2.transform.position = Level6Addposition.transform.position;
			Car2.transform.rotation = Level6Addposition.transform.rotation;
			Car3.transform.position = Level6Addposition.transform.position;
			Car3.transform.rotation = Level6Addposition.transform.rotation;
			Car4.transform.position = Level6Addposition.transform.position;
			Car4.transform.rotation = Level6Addposition.transform.rotation;
		}
		else if(getLevel==7)
		{
			Level7.SetActive (true);
			Car1.transform.position = Level7Addposition.transform.position;
			Car1.transform.rotation = Level7Addposition.transform.rotation;
			Car2.transform.position = Level7Addposition.transform.position;
			Car2.transform.rotation = Level7Addposition.transform.rotation;
			Car3.transform.position = Level7Addposition.transform.position;
			Car3.transform.rotation = Level7Addposition.transform.rotation;
			Car4.transform.position = Level7Addposition.transform.position;
			Car4.transform.rotation = Level7Addposition.transform.rotation;
		}
		else if(getLevel==8)
		{
			Level8.SetActive (true);
			Car1.transform.position = Level8Addposition.transform.position;
			Car1.transform.rotation = Level8Addposition.transform.rotation;
			Car2.transform.position = Level8Addposition.transform.position;
			Car2.transform.rotation = Level8Addposition.transform.rotation;
			Car3.transform.position = Level8Addposition.transform.position;
			Car3.transform.rotation = Level8Addposition.transform.rotation;
			Car4.transform.position = Level8Addposition.transform.position;
			Car4.transform.rotation = Level8Addposition.transform.rotation;
		}
		else if(getLevel==9)
		{
			Level9.SetActive (true);
			Car1.transform.position = Level9Addposition.transform.position;
			Car1.transform.rotation = Level9Addposition.transform.rotation;
			Car2.transform.position = Level9Addposition.transform.position;
			Car2.transform.rotation = Level9Addposition.transform.rotation;
			Car3.transform.position = Level9Addposition.transform.position;
			Car3.transform.rotation = Level9Addposition.transform.rotation;
			Car4.transform.position = Level9Addposition.transform.position;
			Car4.transform.rotation = Level9Addposition.transform.rotation;
		}
		else if(getLevel==10)
		{
			Level10.SetActive (true);
			Car1.transform.position = Level10Addposition.transform.position;
			Car1.transform.rotation = Level10Addposition.transform.rotation;
			Car2.transform.position = Level10Addposition.transform.position;
			Car2.transform.rotation = Level10Addposition.transform.rotation;
			Car3.transform.position = Level10Addposition.transform.position;
			Car3.transform.rotation = Level10Addposition.transform.rotation;
			Car4.transform.position = Level10Addposition.transform.position;
			Car4.transform.rotation = Level10Addposition.transform.rotation;
		}
		else if(getLevel==11)
		{
			Level11.SetActive (true);
			Car1.transform.position = Level11Addposition.transform.position;
			Car1.transform.rotation = Level11Addposition.transform.rotation;
			Car2.transform.position = Level11Addposition.transform.position;
			Car2.transform.rotation = Level11Addposition.transform.rotation;
			Car3.transform.position = Level11Addposition.transform.position;
			Car3.transform.rotation = Level11Addposition.transform.rotation;
			Car4.transform.position = Level11Addposition.transform.position;
			Car4.transform.rotation = Level11Addposition.transform.rotation;
		}
		else if(getLevel==12)
		{
			Level12.SetActive (true);
			Car1.transform.position = Level12Addposition.transform.position;
			Car1.transform.rotation = Level12Addposition.transform.rotation;
			Car2.transform.position = Level12Addposition.transform.position;
			Car2.transform.rotation = Level12Addposition.transform.rotation;
			Car3.transform.position = Level12Addposition.transform.position;
			Car3.transform.rotation = Level12Addposition.transform.rotation;
			Car4.transform.position = Level12Addposition.transform.position;
			Car4.transform.rotation = Level12Addposition.transform.rotation;
		}
		else if(getLevel==13)
		{
			Level13.SetActive (true);
			Car1.transform.position = Level13Addposition.transform.position;
			Car1.transform.rotation = Level13Addposition.transform.rotation;
			Car2.transform.position = Level13Addposition.transform.position;
			Car2.transform.rotation = Level13Addposition.transform.rotation;
			Car3.transform.position = Level13Addposition.transform.position;
			Car3.transform.rotation = Level13Addposition.transform.rotation;
			Car4.transform.position = Level13Addposition.transform.position;
			Car4.transform.rotation = Level13Addposition.transform.rotation;
		}
		else if(getLevel==14)
		{
			Level14.SetActive (true);
			Car1.transform.position = Level14Addposition.transform.position;
			Car1.transform.rotation = Level14Addposition.transform.rotation;
			Car2.transform.position = Level14Addposition.transform.position;
			Car2.transform.rotation = Level14Addposition.transform.rotation;
			Car3.transform.position = Level14Addposition.transform.position;
			Car3.transform.rotation = Level14Addposition.transform.rotation;
			Car4.transform.position = Level14Addposition.transform.position;
			Car4.transform.rotation = Level14Addposition.transform.rotation;
		}
		else if(getLevel==15)
		{
			// Level 15 has the last continue pose. For a level outside 1 to 15, only the panel and
			// the time scale change.
			Level15.SetActive (true);
			Car1.transform.position = Level15Addposition.transform.position;
			Car1.transform.rotation = Level15Addposition.transform.rotation;
			Car2.transform.position = Level15Addposition.transform.position;
			Car2.transform.rotation = Level15Addposition.transform.rotation;
			Car3.transform.position = Level15Addposition.transform.position;
			Car3.transform.rotation = Level15Addposition.transform.rotation;
			Car4.transform.position = Level15Addposition.transform.position;
			Car4.transform.rotation = Level15Addposition.transform.rotation;
		}
	}

	/// <summary>
	/// Polls the flag set by a finished rewarded video and, on the first frame it sees the flag,
	/// performs the continue for the cached level.
	/// </summary>
	void Update()
	{
		// When the flag is false this method does nothing, which is the normal case on most
		// frames.
		if(video)
		{
			WatchAdPanel.SetActive (false);
			// Removes the native banner named Main1, which Position does not do.
			Admob.Instance().removeNativeBanner("Main1");
			// Follows the same respawn steps as Position, with the flag cleared inside each level
			// branch.
			Time.timeScale = 1;
			// Each branch picks the continue marker for the cached level; for example, level 7
			// moves every vehicle to Level7Addposition.
			if(getLevel==1)
			{
				Level1.SetActive (true);
				Car1.transform.position = Level1Addposition.transform.position;
				Car1.transform.rotation = Level1Addposition.transform.rotation;
				Car2.transform.position = Level1Addposition.transform.position;
				Car2.transform.rotation = Level1Addposition.transform.rotation;
				Car3.transform.position = Level1Addposition.transform.position;
				Car3.transform.rotation = Level1Addposition.transform.rotation;
				Car4.transform.position = Level1Addposition.transform.position;
				Car4.transform.rotation = Level1Addposition.transform.rotation;
				// Clearing the flag here makes the respawn run once. Without it, the vehicles
				// would be snapped back to the continue pose on every frame.
				video = false;
			}
			else if(getLevel==2)
			{
				Level2.SetActive (true);
				Car1.transform.position = Level2Addposition.transform.position;
				Car1.transform.rotation = Level2Addposition.transform.rotation;
				Car2.transform.position = Level2Addposition.transform.position;
				Car2.transform.rotation = Level2Addposition.transform.rotation;
				Car3.transform.position = Level2Addposition.transform.position;
				Car3.transform.rotation = Level2Addposition.transform.rotation;
				Car4.transform.position = Level2Addposition.transform.position;
				Car4.transform.rotation = Level2Addposition.transform.rotation;
				video = false;
			}
			else if(getLevel==3)
			{
				Level3.SetActive (true);
				Car1.transform.position = Level3Addposition.transform.position;
				Car1.transform.rotation = Level3Addposition.transform.rotation;
				Car2.transform.position = Level3Addposition.transform.position;
				Car2.transform.rotation = Level3Addposition.transform.rotation;
				Car3.transform.position = Level3Addposition.transform.position;
				Car3.transform.rotation = Level3Addposition.transform.rotation;
				Car4.transform.position = Level3Addposition.transform.position;
				Car4.transform.rotation = Level3Addposition.transform.rotation;
				video = false;
			}
			else if(getLevel==4)
			{
				Level4.SetActive (true);
				Car1.transform.position = Level4Addposition.transform.position;
				Car1.transform.rotation = Level4Addposition.transform.rotation;
				Car2.transform.position = Level4Addposition.transform.position;
				Car2.transform.rotation = Level4Addposition.transform.rotation;
				Car3.transform.position = Level4Addposition.transform.position;
				Car3.transform.rotation = Level4Addposition.transform.rotation;
				Car4.transform.position = Level4Addposition.transform.position;
				Car4.transform.rotation = Level4Addposition.transform.rotation;
				video = false;
			}
			else if(getLevel==5)
			{
				Level5.SetActive (true);
				Car1.transform.position = Level5Addposition.transform.position;
				Car1.transform.rotation = Level5Addposition.transform.rotation;
				Car2.transform.position = Level5Addposition.transform.position;
				Car2.transform.rotation = Level5Addposition.transform.rotation;
				Car3.transform.position = Level5Addposition.transform.position;
				Car3.transform.rotation = Level5Addposition.transform.rotation;
				Car4.transform.position = Level5Addposition.transform.position;
				Car4.transform.rotation = Level5Addposition.transform.rotation;
				video = false;
			}
			else if(getLevel==6)
			{
				Level6.SetActive (true);
				Car1.transform.position = Level6Addposition.transform.position;
				Car1.transform.rotation = Level6Addposition.transform.rotation;
				Car2.transform.position = Level6Addposition.transform.position;
				Car2.transform.rotation = Level6Addposition.transform.rotation;
				Car3.transform.position = Level6Addposition.transform.position;
				Car3.transform.rotation = Level6Addposition.transform.rotation;
				Car4.transform.position = Level6Addposition.transform.position;
				Car4.transform.rotation = Level6Addposition.transform.rotation;
				video = false;
			}
			else if(getLevel==7)
			{
				Level7.SetActive (true);
				Car1.transform.position = Level7Addposition.transform.position;
				Car1.transform.rotation = Level7Addposition.transform.rotation;
				Car2.transform.position = Level7Addposition.transform.position;
				Car2.transform.rotation = Level7Addposition.transform.rotation;
				Car3.transform.position = Level7Addposition.transform.position;
				Car3.transform.rotation = Level7Addposition.transform.rotation;
				Car4.transform.position = Level7Addposition.transform.position;
				Car4.transform.rotation = Level7Addposition.transform.rotation;
				video = false;
			}
			else if(getLevel==8)
			{
				Level8.SetActive (true);
				Car1.transform.position = Level8Addposition.transform.position;
				Car1.transform.rotation = Level8Addposition.transform.rotation;
				Car2.transform.position = Level8Addposition.transform.position;
				Car2.transform.rotation = Level8Addposition.transform.rotation;
				Car3.transform.position = Level8Addposition.transform.position;
				Car3.transform.rotation = Level8Addposition.transform.rotation;
				Car4.transform.position = Level8Addposition.transform.position;
				Car4.transform.rotation = Level8Addposition.transform.rotation;
				video = false;
			}
			else if(getLevel==9)
			{
				Level9.SetActive (true);
				Car1.transform.position = Level9Addposition.transform.position;
				Car1.transform.rotation = Level9Addposition.transform.rotation;
				Car2.transform.position = Level9Addposition.transform.position;
				Car2.transform.rotation = Level9Addposition.transform.rotation;
				Car3.transform.position = Level9Addposition.transform.position;
				Car3.transform.rotation = Level9Addposition.transform.rotation;
				Car4.transform.position = Level9Addposition.transform.position;
				Car4.transform.rotation = Level9Addposition.transform.rotation;
				video = false;
			}
			else if(getLevel==10)
			{
				Level10.SetActive (true);
				Car1.transform.position = Level10Addposition.transform.position;
				Car1.transform.rotation = Level10Addposition.transform.rotation;
				Car2.transform.position = Level10Addposition.transform.position;
				Car2.transform.rotation = Level10Addposition.transform.rotation;
				Car3.transform.position = Level10Addposition.transform.position;
				Car3.transform.rotation = Level10Addposition.transform.rotation;
				Car4.transform.position = Level10Addposition.transform.position;
				Car4.transform.rotation = Level10Addposition.transform.rotation;
				video = false;
			}
			else if(getLevel==11)
			{
				Level11.SetActive (true);
				Car1.transform.position = Level11Addposition.transform.position;
				Car1.transform.rotation = Level11Addposition.transform.rotation;
				Car2.transform.position = Level11Addposition.transform.position;
				Car2.transform.rotation = Level11Addposition.transform.rotation;
				Car3.transform.position = Level11Addposition.transform.position;
				Car3.transform.rotation = Level11Addposition.transform.rotation;
				Car4.transform.position = Level11Addposition.transform.position;
				Car4.transform.rotation = Level11Addposition.transform.rotation;
				video = false;
			}
			else if(getLevel==12)
			{
				Level12.SetActive (true);
				Car1.transform.position = Level12Addposition.transform.position;
				Car1.transform.rotation = Level12Addposition.transform.rotation;
				Car2.transform.position = Level12Addposition.transform.position;
				Car2.transform.rotation = Level12Addposition.transform.rotation;
				Car3.transform.position = Level12Addposition.transform.position;
				Car3.transform.rotation = Level12Addposition.transform.rotation;
				Car4.transform.position = Level12Addposition.transform.position;
				Car4.transform.rotation = Level12Addposition.transform.rotation;
				video = false;
			}
			else if(getLevel==13)
			{
				Level13.SetActive (true);
				Car1.transform.position = Level13Addposition.transform.position;
				Car1.transform.rotation = Level13Addposition.transform.rotation;
				Car2.transform.position = Level13Addposition.transform.position;
				Car2.transform.rotation = Level13Addposition.transform.rotation;
				Car3.transform.position = Level13Addposition.transform.position;
				Car3.transform.rotation = Level13Addposition.transform.rotation;
				Car4.transform.position = Level13Addposition.transform.position;
				Car4.transform.rotation = Level13Addposition.transform.rotation;
				video = false;
			}
			else if(getLevel==14)
			{
				Level14.SetActive (true);
				Car1.transform.position = Level14Addposition.transform.position;
				Car1.transform.rotation = Level14Addposition.transform.rotation;
				Car2.transform.position = Level14Addposition.transform.position;
				Car2.transform.rotation = Level14Addposition.transform.rotation;
				Car3.transform.position = Level14Addposition.transform.position;
				Car3.transform.rotation = Level14Addposition.transform.rotation;
				Car4.transform.position = Level14Addposition.transform.position;
				Car4.transform.rotation = Level14Addposition.transform.rotation;
				video = false;
			}
			else if(getLevel==15)
			{
				// In the last branch, as in all the others, the flag is cleared only after the
				// vehicles are placed.
				Level15.SetActive (true);
				Car1.transform.position = Level15Addposition.transform.position;
				Car1.transform.rotation = Level15Addposition.transform.rotation;
				Car2.transform.position = Level15Addposition.transform.position;
				Car2.transform.rotation = Level15Addposition.transform.rotation;
				Car3.transform.position = Level15Addposition.transform.position;
				Car3.transform.rotation = Level15Addposition.transform.rotation;
				Car4.transform.position = Level15Addposition.transform.position;
				Car4.transform.rotation = Level15Addposition.transform.rotation;
				video = false;
			}
		}
	}
}
