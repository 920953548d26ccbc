/*
 * Runs the main menu. Button groups for the main menu, bike selection and level selection are
 * swapped using Animator triggers. A one-second coroutine reveals each next group so it appears
 * after the transition. When the "ADSUNLOCK" pref is not 1, the one AdMob banner named
 * "defaultBanner" is removed and shown again in a different corner as panels change. The settings
 * panel pauses time, and the quit flow shows at most one interstitial per run of Start.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;
using DG.Tweening;
using UnityEngine.UI;
using StartApp;
using admob;
using Heyzap;

public class BikeMainMenu : MonoBehaviour
{

	public GameObject loadingPanel;
	public GameObject ClickSound;
	public Animator Anim;
	public GameObject quitPanel;
	public GameObject MainMenuButtons;
	public GameObject BikeSelectionButtons;
	public GameObject FirstBike;
	public GameObject LevelSelectionButtons;
	public GameObject RemoveAdsBUtton;
	public GameObject settingPanel;
	public GameObject ClickSOund;

	/// <summary>
	/// Start sets both to true. Quit clears AdOnce after any interstitial branch, so only the first
	/// Quit press after the menu loads can show an ad.
	/// </summary>
	public static bool Adpa;
	public static bool AdOnce;
	public static bool tilt;
	public static bool steering;
	public static bool button;
	public static bool steer;

	int setCurrentLevel;

	void Awake()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
		}
	}

	void Start ()
	{
		AudioListener.volume = 1;
		Time.timeScale = 1;
		// Banners and the splash appear only while "ADSUNLOCK" is not 1, and the remove-ads button
		// is hidden only when it is 1.
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
				StartAppWrapper.showSplash();
				StartAppWrapper.loadAd();
				Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
		}

		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 1) {
			RemoveAdsBUtton.SetActive (false);
		}

		AdOnce = true;
		Adpa = true;
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");

		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);

		// Preloading here lets HZInterstitialAd.IsAvailable in Quit succeed later.
		HZVideoAd.fetch();
		HZInterstitialAd.fetch();

	}

	void Update ()
	{
	}

	/// <summary>
	/// Removes the banner without checking "ADSUNLOCK". BikesToMenu shows it again when the player
	/// returns.
	/// </summary>
	public void NextPanel()
	{
		Admob.Instance ().removeBanner ("defaultBanner");
		ClickSOund.gameObject.GetComponent<AudioSource> ().Play ();
		Anim.SetTrigger ("MenuToBike");
		MainMenuButtons.SetActive (false);
		StartCoroutine (MenuToBike ());
	}

	IEnumerator MenuToBike()
	{
		yield return new WaitForSeconds (1f);
		BikeSelectionButtons.SetActive (true);
		FirstBike.SetActive (true);
	}

	/// <summary>
	/// Reveals only BikeSelectionButtons after the delay, not FirstBike, so the bike shown stays as
	/// it was.
	/// </summary>
	public void LevelToBikes()
	{
		Admob.Instance ().removeBanner ("defaultBanner");
		Anim.SetTrigger ("LevelToBike");
		LevelSelectionButtons.SetActive (false);
		StartCoroutine (LevelToBike ());
	}

	IEnumerator LevelToBike()
	{
		yield return new WaitForSeconds (1f);
		BikeSelectionButtons.SetActive (true);
	}

	/// <summary>
	/// Undoes NextPanel: it restores the top-right banner, hides the bike buttons and brings the
	/// main buttons back after one second.
	/// </summary>
	public void BikesToMenu()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
		}
		Anim.SetTrigger ("BikeToMenu");

		BikeSelectionButtons.SetActive (false);
		StartCoroutine (BikeToMenu ());
	}

	IEnumerator BikeToMenu()
	{
		yield return new WaitForSeconds (1f);
		MainMenuButtons.SetActive (true);
	}

	/// <summary>
	/// Fires only the animation trigger. No button group changes and no coroutine runs.
	/// </summary>
	public void toBike()
	{
		Anim.SetTrigger ("LevelToBike");
	}

	public void NextPanel4()
	{
		Anim.SetTrigger ("BikeToMenu");
	}

	/// <summary>
	/// While settings is open, the banner moves to the bottom right. SettingBack and BackSettings
	/// move it back to the top right.
	/// </summary>
	public void setting()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().removeBanner ("defaultBanner");
			Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
		}
		ClickSOund.gameObject.GetComponent<AudioSource> ().Play ();
		// WaitForSeconds runs on scaled time, so menu coroutines started while this panel is open
		// stall until SettingBack or BackSettings sets timeScale back to 1.
		Time.timeScale = 0;
		settingPanel.SetActive (true);
	}

	public void SettingBack()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().removeBanner ("defaultBanner");
			Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
		}
		ClickSOund.gameObject.GetComponent<AudioSource> ().Play ();
		Time.timeScale = 1;
		settingPanel.SetActive (false);
	}

	public void More()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en");
		ClickSOund.gameObject.GetComponent<AudioSource> ().Play ();
	}
	public void RateUs()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.bike.stunt");
		ClickSOund.gameObject.GetComponent<AudioSource> ().Play ();
	}
	/// <summary>
	/// Like SettingBack, this sets Time.timeScale back to 1, which setting() set to 0.
	/// </summary>
	public void BackSettings()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().removeBanner ("defaultBanner");
			Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
		}
		ClickSOund.gameObject.GetComponent<AudioSource> ().Play ();
		Time.timeScale = 1;
		settingPanel.SetActive (false);
	}

	/// <summary>
	/// Application.Quit does nothing in the Editor, so there the click sound still plays.
	/// </summary>
	public void Yes()
	{
		Application.Quit ();
		ClickSOund.gameObject.GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Closes the quit panel and moves the banner back from Quit's bottom-left corner to the top
	/// right.
	/// </summary>
	public void No()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().removeBanner ("defaultBanner");
			Admob.Instance().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
		}
		quitPanel.SetActive (false);
		ClickSOund.gameObject.GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Interstitials are tried in order: Unity Ads, then Heyzap, then AdMob (reloaded for the next
	/// show), then StartApp as the last fallback. The quit panel opens whether or not an ad ran.
	/// </summary>
	public void Quit()
	{
		ClickSOund.gameObject.GetComponent<AudioSource> ().Play ();
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().removeBanner ("defaultBanner");
			Admob.Instance().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
			if (AdOnce) {

				if (Advertisement.IsReady ()) {
					Advertisement.Show ();
					AdOnce = false;
				} else if (HZInterstitialAd.IsAvailable ()) {
					HZInterstitialAd.Show ();
					AdOnce = false;
				} else if (Admob.Instance ().isInterstitialReady ()) {
					Admob.Instance ().showInterstitial ();
					Admob.Instance ().loadInterstitial ();
					AdOnce = false;
				} else {
					StartAppWrapper.showAd();
					StartAppWrapper.loadAd();
					AdOnce = false;
				}
			}
		}
		quitPanel.SetActive (true);
	}
}
