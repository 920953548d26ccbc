/*
 * Button handlers for the in-game panels: quitting, restarting, pausing and resuming, moving to
 * the next level and returning to the main menu. Pause shows at most one full-screen ad per Start
 * through a provider fallback chain, then mutes all audio and freezes scaled time. Resume, No,
 * Restart, Next and MainMenu set volume and time scale back to 1, and most then re-apply the music
 * setting from the SoundOff and SoundOn preferences. Scene changes go through coroutines that wait
 * on scaled time before loading.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Heyzap;
using admob;

public class GamePlayScript : MonoBehaviour {
    public GameObject failPanel, completePanel, pausePanel, quitPanel, Music, ClickSound, LoadingPanel;

	public static bool Adpa;
	/// <summary>
	/// Separate from CompleteScript.AdOnce; Start resets it and the first ad Pause shows clears it.
	/// </summary>
	public static bool AdOnce;

	// Use this for initialization
	void Start () {
		AdOnce = true;
		Adpa = true;
		
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZVideoAd.fetch ();
		HZInterstitialAd.fetch ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Yes()
    {
        Application.Quit();
        ClickSound.gameObject.GetComponent<AudioSource>().Play();
    }

    public void No()
    {
		AudioListener.volume = 1f;

        quitPanel.SetActive(false);
        Time.timeScale = 1;
        ClickSound.gameObject.GetComponent<AudioSource>().Play();
        // If both preferences are 1, the SoundOn check runs last and wins; if neither is 1, the
        // music object is left as it was.
        if (PlayerPrefs.GetInt("SoundOff") == 1)
        {
            Music.SetActive(false);
        }
        if (PlayerPrefs.GetInt("SoundOn") == 1)
        {
            Music.SetActive(true);
        }
    }

    public void Restart()
    {
		Admob.Instance ().removeBanner ("defaultBanner");

		AudioListener.volume = 1f;
        // LoadScene finishes on the next frame, so the lines below still act on this scene's
        // objects.
        SceneManager.LoadScene("Touch");
        failPanel.SetActive(false);
        completePanel.SetActive(false);
        ClickSound.gameObject.GetComponent<AudioSource>().Play();
        Time.timeScale = 1;
        if (PlayerPrefs.GetInt("SoundOff") == 1)
        {
            Music.SetActive(false);
        }
        if (PlayerPrefs.GetInt("SoundOn") == 1)
        {
            Music.SetActive(true);
			AudioListener.volume = 1f;

		}

    }

    public void Pause()
    {
		Admob.Instance ().removeBanner ("defaultBanner");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {

			Admob.Instance ().showBannerRelative (AdSize.MediumRectangle, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");

			if (AdOnce == true) {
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
					StartApp.StartAppWrapper.showAd ();
					StartApp.StartAppWrapper.loadAd ();
					AdOnce = false;
				}
			}
		}


        ClickSound.gameObject.GetComponent<AudioSource>().Play();
		// Volume 0 mutes all audio through the listener until Resume, No, Restart or MainMenu sets
		// it back to 1.
		AudioListener.volume = 0f;

        // Stops physics and scaled time until a handler restores a time scale of 1.
        Time.timeScale = 0;

        pausePanel.SetActive(true);
    }

    public void Next()
    {



		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {

			// Only AdMob is tried here, with no fallback and no AdOnce check.
			if (Admob.Instance ().isInterstitialReady ()) {

				Admob.Instance().showInterstitial();
				Admob.Instance().loadInterstitial();

			}
			
			
			Admob.Instance ().removeBanner ("defaultBanner");
			Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_CENTER, 0, "defaultBanner");

		}
		
        // Needed before the coroutine starts, because its WaitForSeconds uses scaled time and
        // would never finish at 0.
        Time.timeScale = 1;
        ClickSound.gameObject.GetComponent<AudioSource>().Play();

        LoadingPanel.SetActive(true);

         StartCoroutine(NextLoading());

    }

    IEnumerator NextLoading()
    {
        Time.timeScale = 1;
		AudioListener.volume = 1f;

        // Incremented before the wait, so level 4 is already stored as 5 when the Touch scene
        // reloads.
        PlayerPrefs.SetInt("level", PlayerPrefs.GetInt("level") + 1);

        yield return new WaitForSeconds(2);
		Admob.Instance ().removeBanner ("defaultBanner");
        SceneManager.LoadScene("Touch");

		AudioListener.volume = 1f;

		if (PlayerPrefs.GetInt ("SoundOff") == 1) {
			Music.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("SoundOn") == 1) {
			Music.SetActive (true);

		}


    }

    public void MainMenu()
    {


		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {

			if (Admob.Instance ().isInterstitialReady ()) {

				Admob.Instance().showInterstitial();
				Admob.Instance().loadInterstitial();

			}
		}

		Admob.Instance ().removeBanner ("defaultBanner");
        LoadingPanel.SetActive(true);
		AudioListener.volume = 1f;
		// Set before NextMenu starts so that its five-second scaled wait can elapse.
		Time.timeScale = 1;

        ClickSound.gameObject.GetComponent<AudioSource>().Play();

		if (PlayerPrefs.GetInt ("SoundOff") == 1) {
			Music.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("SoundOn") == 1) {
			Music.SetActive (true);
		
		}
        StartCoroutine(NextMenu());


    }

    IEnumerator NextMenu()
    {
        yield return new WaitForSeconds(5);
        SceneManager.LoadScene("MainMenuBikeRide");

    }

    public void Resume()
    {
		Admob.Instance ().removeBanner ("defaultBanner");
		AudioListener.volume = 1f;

        // Acts as a toggle: when paused, it unfreezes time and hides the panel; otherwise it
        // freezes time without showing the panel.
        if (Time.timeScale == 0)
        {
            Time.timeScale = 1;
            pausePanel.SetActive(false);
        }
        else
            Time.timeScale = 0;

		ClickSound.gameObject.GetComponent<AudioSource>().Play();

		if (PlayerPrefs.GetInt ("SoundOff") == 1) {
			Music.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("SoundOn") == 1) {
			Music.SetActive (true);
			
		}
    }

}
