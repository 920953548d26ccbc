/*
 * Handles a crash in a level. A trigger tagged "Fail" shows the wasted panel and four StreamBike
 * objects. Two seconds later these give way to the watch-ad panel. Declining that offer may show
 * one interstitial and then opens the fail panel. Start sets up the ad SDKs, places a small
 * top-left banner and applies the music prefs.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;
using StartApp;
using admob;
using Heyzap;

public class BikeScript : MonoBehaviour 
{
	public GameObject Bike1;
	public GameObject Bike2;
	public GameObject Bike3;
	public GameObject Player1;
	public GameObject Player2;
	public GameObject Player3;
	public GameObject StreamBike;
	public GameObject StreamBike2;
	public GameObject StreamBike3;
	public GameObject StreamBike4;

	public GameObject WastedPanel;
	public GameObject WatchAdPanel;
	public GameObject MainCamera;
	public GameObject Music;
	public GameObject FailPanel;

	/// <summary>
	/// These are separate from BikeMainMenu's fields of the same names. Start re-arms AdOnce each
	/// time this object starts.
	/// </summary>
	public static bool Adpa;
	public static bool AdOnce;



	void Start ()
	{
		AdOnce = true;	
		Adpa = true;
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");

		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);

		HZVideoAd.fetch();
		HZInterstitialAd.fetch();
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance().removeBanner("defaultBanner");
			Admob.Instance ().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		}
		// Both prefs are checked on their own. If both are 1, the music ends up on because the
		// SoundOn check runs second.
		if (PlayerPrefs.GetInt ("SoundOff") == 1) {
			Music.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("SoundOn") == 1) {
			Music.SetActive (true);
			AudioListener.volume = 1;
		}
	}
	void Update ()
	{
		
	}

	/// <summary>
	/// Each entry into a "Fail" trigger starts another coroutine, and each of them swaps the panels
	/// two seconds later.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Fail") {
			
			StartCoroutine (wastedToWatchAd ());

			StreamBike2.SetActive (true);
			StreamBike.SetActive (true);
			StreamBike3.SetActive (true);
			StreamBike4.SetActive (true);
			WastedPanel.SetActive (true);


		}
	}

	IEnumerator wastedToWatchAd()
	{
		
		// The wait uses scaled time, so it stalls while Time.timeScale is 0.
		yield return new WaitForSeconds (2f);
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().removeBanner ("defaultBanner");
			Admob.Instance ().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
		}
		WatchAdPanel.SetActive (true);
		StreamBike2.SetActive (false);
		StreamBike.SetActive (false);
		StreamBike3.SetActive (false);
		StreamBike4.SetActive (false);
		WastedPanel.SetActive (false);

	}

	/// <summary>
	/// The banner is always removed here and shown again only when ads are not unlocked.
	/// Interstitial order differs from the menu: Heyzap first, then Unity Ads, AdMob, and StartApp.
	/// </summary>
	public void NoToWatchAd()
	{
		Admob.Instance ().removeBanner ("defaultBanner");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");

			if (AdOnce) {
				if (HZInterstitialAd.IsAvailable ()) {
					HZInterstitialAd.Show ();
					AdOnce = false;
				} else if (Advertisement.IsReady ()) {
					Advertisement.Show ();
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
		WatchAdPanel.SetActive (false);
		FailPanel.SetActive (true);
	}
}
