/*
 * Runs a 15-level selection screen. On load it hides the lock overlays of unlocked levels and,
 * unless the ADSUNLOCK pref is 1, shows an AdMob banner. Each LevelN button handler runs the same
 * ad steps, stores its number in setCurrentLevel and starts loadingpanelOn. That coroutine shows
 * the loading panel, waits five seconds, then writes the stored number to the "level" pref and
 * loads the Touch scene. The shared field is the only link between a button press and the level
 * that gets written. Back leaves for the Car Selection scene without touching ads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Public parameterless void methods like Back and Level1 to Level15 can be bound to UI button
/// OnClick events; the public fields are assigned in the Inspector.
/// </summary>
public class LevelSelectionBike : MonoBehaviour {
	/// <summary>
	/// One lock overlay per level, with index 0 for level 1. When its branch runs, Start touches
	/// indices 0 to 14. The progress loop touches indices 0 to lvl, so the array must hold at least
	/// lvl+1 entries.
	/// </summary>
	public GameObject[] locks;
	public GameObject loadingPanel;
	public GameObject LevelUnlockButton;
	/// <summary>
	/// Level number from 1 to 15, set by the last button press. loadingpanelOn reads it only after
	/// its five-second wait, so the value at the end of the wait decides the level, not the value
	/// at the press.
	/// </summary>
	private int setCurrentLevel;
	void Start()
	{
        // Ads are skipped entirely when the ADSUNLOCK pref is exactly 1. A missing key reads as 0,
        // so a fresh install shows ads.
        if(PlayerPrefs.GetInt("ADSUNLOCK")!=1)
        {
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");

        }
        // Pref "5" equal to 1 unlocks everything: all fifteen lock overlays and the unlock button
        // are hidden, whatever the saved progress is.
        if(PlayerPrefs.GetInt("5")==1)
        {
            for(int i=0;i<=14;i++)
            {
                locks[i].SetActive(false);
                LevelUnlockButton.SetActive(false);
            }
        }
        // Restores normal time. The WaitForSeconds in loadingpanelOn counts scaled time and would
        // never finish if an earlier scene had left timeScale at 0.
        Time.timeScale = 1f;

		// The bound is inclusive. lvl 0 opens level 1 only, and lvl 3 hides locks 0 to 3, opening
		// levels 1 to 4.
		for (int i = 0; i <= PlayerPrefs.GetInt("lvl"); i++) {
			locks [i].SetActive (false);
		}
	}
	// Update is called once per frame
	void Update () {

	}
	public void Back()
	{
		// Loads the Car Selection scene by name. The banner shown in Start is not removed here.
		Application.LoadLevel ("Car Selection");
	}
	/// <summary>
	/// Runs the same steps as the other level handlers, except that the banner is moved before the
	/// interstitial check instead of after it.
	/// </summary>
	public void Level1()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {

            // The bottom-left banner from Start is removed and recreated at top center under the
            // same name, so the later removeBanner calls with that name find it.
            admob.Admob.Instance().removeBanner("defaultBanner");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
            // An interstitial is shown only if one is already loaded. The next one is requested
            // right after showing, so a later press can find it ready.
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }

        }
        setCurrentLevel = 1;
        // The scene change is deferred to the coroutine so the loading panel and the ad get five
        // seconds on screen first.
        StartCoroutine(loadingpanelOn());

	}
	/// <summary>
	/// Levels 2 to 15 share one pattern: show the interstitial if ready, move the banner to top
	/// center, store the level number, then start the loading coroutine. Only the stored number
	/// differs.
	/// </summary>
	public void Level2()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        { 
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            admob.Admob.Instance().removeBanner("defaultBanner");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        }
        // Stored before the coroutine starts; a press on another level within the next five
        // seconds overwrites it.
        setCurrentLevel = 2;
        StartCoroutine(loadingpanelOn());
    }
    public void Level3()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            admob.Admob.Instance().removeBanner("defaultBanner");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        }
        setCurrentLevel = 3;
        StartCoroutine(loadingpanelOn());
    }
    public void Level4()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            admob.Admob.Instance().removeBanner("defaultBanner");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        }
        setCurrentLevel = 4;
        StartCoroutine(loadingpanelOn());
    }
	public void Level5()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            admob.Admob.Instance().removeBanner("defaultBanner");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        }
        setCurrentLevel = 5;
        StartCoroutine(loadingpanelOn());
    }
	public void Level6()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            admob.Admob.Instance().removeBanner("defaultBanner");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        }
        setCurrentLevel = 6;
        StartCoroutine(loadingpanelOn());
    }
	public void Level7()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            admob.Admob.Instance().removeBanner("defaultBanner");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        }
        setCurrentLevel = 7;
        StartCoroutine(loadingpanelOn());
    }
    public void Level8()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            admob.Admob.Instance().removeBanner("defaultBanner");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        }
        setCurrentLevel = 8;
        StartCoroutine(loadingpanelOn());
    }
	public void Level9()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            admob.Admob.Instance().removeBanner("defaultBanner");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        }
        setCurrentLevel = 9;
        StartCoroutine(loadingpanelOn());
    }
    public void Level10()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            admob.Admob.Instance().removeBanner("defaultBanner");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        }
        setCurrentLevel = 10;
        StartCoroutine(loadingpanelOn());
    }
	public void Level11()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            admob.Admob.Instance().removeBanner("defaultBanner");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        }
        setCurrentLevel = 11;
        StartCoroutine(loadingpanelOn());
    }
	public void Level12()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            admob.Admob.Instance().removeBanner("defaultBanner");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        }
        setCurrentLevel = 12;
        StartCoroutine(loadingpanelOn());
    }
	public void Level13()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            admob.Admob.Instance().removeBanner("defaultBanner");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        }
        setCurrentLevel = 13;
        StartCoroutine(loadingpanelOn());
    }
	public void Level14()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            admob.Admob.Instance().removeBanner("defaultBanner");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        }
        setCurrentLevel = 14;
        StartCoroutine(loadingpanelOn());
    }
	public void Level15()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            admob.Admob.Instance().removeBanner("defaultBanner");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        }
        setCurrentLevel = 15;
        StartCoroutine(loadingpanelOn());
    }
	/// <summary>
	/// Shows the loading panel, waits five scaled seconds, then passes the chosen level to the
	/// gameplay scene. Exactly one of the fifteen branches matches a value from 1 to 15. Any other
	/// value, including the default 0 if no button set it, leaves the panel up with no scene load.
	/// </summary>
	IEnumerator loadingpanelOn()
	{
		loadingPanel.gameObject.SetActive (true);
		// Suspends only this coroutine, so the UI stays responsive and further button presses
		// still run during the wait.
		yield return new WaitForSeconds (5);
		if (setCurrentLevel == 1) {
			// Every branch loads the same scene name, so the level number reaches the next scene
			// only through the "level" pref written here.
			PlayerPrefs.SetInt ("level", 1);
			SceneManager.LoadScene ("Touch");
            // SceneManager.LoadScene does not unload this scene immediately, so this call still
            // runs. It removes the banner even when ADSUNLOCK is 1 and none was shown.
            admob.Admob.Instance().removeBanner("defaultBanner");
        }
		// Branches 2 to 15 repeat branch 1 with their own number. Each value is tested against
		// every case, because the chain is separate if statements with no else.
		if (setCurrentLevel == 2) {
			PlayerPrefs.SetInt ("level", 2);
			SceneManager.LoadScene ("Touch");
            admob.Admob.Instance().removeBanner("defaultBanner");

        }
		if (setCurrentLevel == 3) {
			PlayerPrefs.SetInt ("level", 3);
			SceneManager.LoadScene ("Touch");
            admob.Admob.Instance().removeBanner("defaultBanner");

        }
		if (setCurrentLevel == 4) {
			PlayerPrefs.SetInt ("level", 4);
			SceneManager.LoadScene ("Touch");
            admob.Admob.Instance().removeBanner("defaultBanner");

        }
		if (setCurrentLevel == 5) {
			PlayerPrefs.SetInt ("level", 5);
			SceneManager.LoadScene ("Touch");
            admob.Admob.Instance().removeBanner("defaultBanner");

        }
		if (setCurrentLevel == 6) {
			PlayerPrefs.SetInt ("level", 6);
			SceneManager.LoadScene ("Touch");
            admob.Admob.Instance().removeBanner("defaultBanner");

        }
		if (setCurrentLevel == 7) {
			PlayerPrefs.SetInt ("level", 7);
			SceneManager.LoadScene ("Touch");
            admob.Admob.Instance().removeBanner("defaultBanner");

        }
		if (setCurrentLevel == 8) {
			PlayerPrefs.SetInt ("level", 8);
			SceneManager.LoadScene ("Touch");
            admob.Admob.Instance().removeBanner("defaultBanner");

        }
		if (setCurrentLevel == 9) {
			PlayerPrefs.SetInt ("level", 9);
			SceneManager.LoadScene ("Touch");
            admob.Admob.Instance().removeBanner("defaultBanner");

        }
		if (setCurrentLevel == 10) {
			PlayerPrefs.SetInt ("level", 10);
			SceneManager.LoadScene ("Touch");
            admob.Admob.Instance().removeBanner("defaultBanner");

        }
		if (setCurrentLevel == 11) {
			PlayerPrefs.SetInt ("level", 11);
			SceneManager.LoadScene ("Touch");
            admob.Admob.Instance().removeBanner("defaultBanner");

        }
		if (setCurrentLevel == 12) {
			PlayerPrefs.SetInt ("level", 12);
			SceneManager.LoadScene ("Touch");
            admob.Admob.Instance().removeBanner("defaultBanner");

        }
		if (setCurrentLevel == 13) {
			PlayerPrefs.SetInt ("level", 13);
			SceneManager.LoadScene ("Touch");
            admob.Admob.Instance().removeBanner("defaultBanner");

        }
		if (setCurrentLevel == 14) {
			PlayerPrefs.SetInt ("level", 14);
			SceneManager.LoadScene ("Touch");
            admob.Admob.Instance().removeBanner("defaultBanner");

        }
		// Last handled level; a setCurrentLevel above 15 matches no branch, so no pref is written
		// and no scene is loaded.
		if (setCurrentLevel == 15) {
			PlayerPrefs.SetInt ("level", 15);
			SceneManager.LoadScene ("Touch");
            admob.Admob.Instance().removeBanner("defaultBanner");

        }

    }
}
