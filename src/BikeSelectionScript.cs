/*
 * Runs the bike carousel, bike and level unlocks bought with coins, rewarded videos that grant
 * coins, and the shop panels. Coins and ownership live in PlayerPrefs. Each bike's key is its
 * index as a string, holding that same index once bought. NextCar and PreviousCar only change
 * carselect and set Next, and Update redraws the bike and its buy, unlock and select buttons on
 * the next frame. NextPanel2 saves the choice under "CarNo" for BikeSelected. Rewarded videos come
 * from Unity Ads with a result callback, or from AdMob, whose reward event is routed through
 * admobOptions.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using StartApp;
using admob;
using Heyzap;

public class BikeSelectionScript : MonoBehaviour 
{
	/// <summary>
	/// These three arrays are indexed in parallel by carselect. The reset loops walk buy.Length
	/// over both buy and UnlockBike, so UnlockBike must be at least as long as buy.
	/// </summary>
	public GameObject[] cars;
	public GameObject[] buy;
	public GameObject[] UnlockBike;

	public Animator Anim;

	public GameObject ClickSOund;
	public GameObject SHopPanel;
	public GameObject SelectionButtons;
	public GameObject BikeSelectionButtons;
	public GameObject LockPlusPanel;
	public GameObject LockLessPanal;
	public GameObject ShopPanel;
	public GameObject RewardedAdButton;
	public GameObject UnlockLevelsYesButton;
	public GameObject NetWorkError;
	public GameObject NetWorkError2;
	public GameObject AdPanel;
	public GameObject SelectBtn;

	public Text coins;

	int i;

	public int carselect;
	int score;

	bool Next,Previous;
	/// <summary>
	/// Holds the result handler of whichever button last showed an AdMob video.
	/// onRewardedVideoEvent calls it when the reward arrives.
	/// </summary>
	ShowOptions admobOptions;
	void Start () 
	{
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");

		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);

		HZVideoAd.fetch();
		HZInterstitialAd.fetch();
		// A watched AdMob rewarded video reaches the result handler of the button that showed it.
		Admob.Instance ().rewardedVideoEventHandler += onRewardedVideoEvent;
		carselect = 0;
		foreach (GameObject car in cars) {
			car.SetActive (false);
		}
		cars [carselect].SetActive (true);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Applies the carousel change one frame after the click and clears the flag so the redraw
		// runs once.
		if (Next) {
			foreach (GameObject car in cars) {
				car.SetActive (false);
			}
			cars [carselect].SetActive (true);
			Next = false;

			// An unset key reads as 0, so bike 0 always counts as owned. Bike 2 counts as owned
			// once UnlockCharacter has stored 2 under "2".
			if (PlayerPrefs.GetInt (carselect.ToString ()) == carselect) {
			
				buy [carselect].SetActive (false);
				cars [carselect].SetActive (true);
				UnlockBike [carselect].SetActive (false);
				SelectBtn.SetActive (true);

			} else {
				// Prices are 300, 700 and 1000 coins for bikes 1, 2 and 3. Enough coins shows the
				// unlock button, otherwise the buy button. Any other index shows neither, and the
				// select button stays hidden.
				if(carselect == 1 && PlayerPrefs.GetInt ("coins") >=300 && PlayerPrefs.GetInt ("1") != 1) {
				UnlockBike [carselect].SetActive (true);
				} else if(carselect == 1 && PlayerPrefs.GetInt ("1") != 1) {
					buy[carselect].SetActive (true);
				}
				if(carselect == 2 && PlayerPrefs.GetInt ("coins") >=700 && PlayerPrefs.GetInt ("2") != 2) {
				UnlockBike [carselect].SetActive (true);
				} else if(carselect == 2 && PlayerPrefs.GetInt ("2") != 2) {
					buy[carselect].SetActive (true);
				}
				if(carselect == 3 && PlayerPrefs.GetInt ("coins") >=1000 && PlayerPrefs.GetInt ("3") != 3) {
				UnlockBike [carselect].SetActive (true);
				} else if(carselect == 3 && PlayerPrefs.GetInt ("3") != 3) {
					buy[carselect].SetActive (true);
				}
							
				SelectBtn.SetActive (false);
			}


		}
			
		// Runs every frame, so coin changes made anywhere appear on the label at once.
		coins.text = PlayerPrefs.GetInt ("coins").ToString ();
		}





	/// <summary>
	/// Wraps around: with four bikes, 3 goes to 0. All buy and unlock buttons are hidden and select
	/// is shown for now. Update then hides select again if this bike is not owned.
	/// </summary>
	public void NextCar()
	{
		ClickSOund.gameObject.GetComponent<AudioSource> ().Play ();
		if (carselect >= (cars.Length - 1)) {
			carselect = 0;
		} else {
			carselect=carselect +1;
		}

		for (i = 0; i < buy.Length; i++) {
			buy [i].SetActive (false);
			UnlockBike [i].SetActive (false);
		}
		Next = true;
		SelectBtn.SetActive (true);

	}

	public void NetworkErrorClose()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
		}
		NetWorkError.SetActive (false);
		NetWorkError2.SetActive (false);
	}

	/// <summary>
	/// Saves the chosen index before the scene changes. The level buttons appear after the
	/// one-second transition.
	/// </summary>
	public void NextPanel2()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
		}
		ClickSOund.gameObject.GetComponent<AudioSource> ().Play ();
		Anim.SetTrigger ("BikeToLevel");
		BikeSelectionButtons.SetActive (false);
		PlayerPrefs.SetInt ("CarNo",carselect);
		StartCoroutine (LevelSelectionButtons ());
		
	}

	IEnumerator LevelSelectionButtons()
	{
		yield return new WaitForSeconds (1f);
		SelectionButtons.SetActive (true);
	}



	/// <summary>
	/// Wraps the other way: from 0 it goes to cars.Length - 1.
	/// </summary>
	public void PreviousCar()
	{
		ClickSOund.gameObject.GetComponent<AudioSource> ().Play ();
		if (carselect <= 0) {
			carselect = cars.Length -1;
		} else {
			carselect=carselect -1;
		}

		for (i = 0; i < buy.Length; i++) {
			buy [i].SetActive (false);
			UnlockBike [i].SetActive (false);
		}
		Next = true;
		SelectBtn.SetActive (true);
	}
		
	/// <summary>
	/// Writes the same index-valued flag that Update checks, then subtracts the price. For example,
	/// bike 2 with 850 coins stores "2" = 2 and leaves 150 coins.
	/// </summary>
	public void UnlockCharacter()
	{
		ClickSOund.gameObject.GetComponent<AudioSource> ().Play ();
		if (carselect == 1 && PlayerPrefs.GetInt ("coins") >=300 ) {
			PlayerPrefs.SetInt ("1", 1);
			UnlockBike [carselect].SetActive (false);
			buy [carselect].SetActive (false);
			SelectBtn.SetActive (true);
			score = PlayerPrefs.GetInt ("coins");
			score = score - 300;
			PlayerPrefs.SetInt ("coins", score);
		}
		else if(carselect == 2 && PlayerPrefs.GetInt ("coins") >=700) {
			PlayerPrefs.SetInt ("2", 2);
			UnlockBike [carselect].SetActive (false);
			buy [carselect].SetActive (false);
			SelectBtn.SetActive (true);
			score = PlayerPrefs.GetInt ("coins");
			score = score - 700;
			PlayerPrefs.SetInt ("coins", score);
		}
		else if(carselect == 3 && PlayerPrefs.GetInt ("coins") >=1000 ) {
			PlayerPrefs.SetInt ("3", 3);
			UnlockBike [carselect].SetActive (false);
			buy [carselect].SetActive (false);
			SelectBtn.SetActive (true);
			score = PlayerPrefs.GetInt ("coins");
			score = score - 1000;
			PlayerPrefs.SetInt ("coins", score);
		}
	}

	/// <summary>
	/// Tries the Unity Ads "rewardedVideoZone" placement first and then AdMob. On the AdMob path,
	/// the 100-coin handler is stored before showing, and the next video is requested right away.
	/// If neither is ready, the network error panel opens.
	/// </summary>
	public void RwardedVideoButton()
	{
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		Admob.Instance ().removeBanner ("defaultBanner");
		Debug.Log( Advertisement.IsReady("rewardedVideoZone") );
		if (Advertisement.IsReady ("rewardedVideoZone")) {
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show ("rewardedVideoZone", options);
		} else if (Admob.Instance ().isRewardedVideoReady ()) {
			admobOptions = new ShowOptions { resultCallback = HandleShowResult };
			Admob.Instance ().showRewardedVideo ();
			Admob.Instance ().loadRewardedVideo ("YOUR_ADMOB_REWARDED_AD_UNIT_ID");
		}
		else {
			NetWorkError.SetActive(true);
		}
	}

	/// <summary>
	/// A finished video adds 100 coins straight to PlayerPrefs "coins"; skipped or failed videos
	/// show the error panels.
	/// </summary>
	void HandleShowResult (ShowResult result)
	{
		switch (result) {
		case ShowResult.Finished:
			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 100);
			break;
		case ShowResult.Skipped:
			NetWorkError2.SetActive (true);
			break;
		case ShowResult.Failed:
			NetWorkError.SetActive (true);
			break;
		}
	}

	/// <summary>
	/// Only the onRewarded event grants anything. It reports Finished to the stored handler, which
	/// adds 100 or 50 coins depending on which button showed the video.
	/// </summary>
	void onRewardedVideoEvent (string eventName, string msg)
	{
		if (eventName == AdmobEvent.onRewarded)
			admobOptions.resultCallback (ShowResult.Finished);
	}

	/// <summary>
	/// Unsubscribes so the Admob singleton stops calling into this object after it is destroyed.
	/// </summary>
	void OnDestroy ()
	{
		Admob.Instance ().rewardedVideoEventHandler -= onRewardedVideoEvent;
	}

	/// <summary>
	/// Works like RwardedVideoButton but uses the "rewardedVideo" placement and the 50-coin
	/// handler, and closes AdPanel first.
	/// </summary>
	public void ShowRewardedAd1()
	{
		Admob.Instance ().removeBanner ("defaultBanner");
		AdPanel.SetActive (false);
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		if (Advertisement.IsReady("rewardedVideo") ) {
			var options = new ShowOptions { resultCallback = HandleShowResult1 };
			Advertisement.Show("rewardedVideo", options);
		}else if (Admob.Instance ().isRewardedVideoReady ()) {
			admobOptions = new ShowOptions { resultCallback = HandleShowResult1 };
			Admob.Instance ().showRewardedVideo ();
			Admob.Instance ().loadRewardedVideo ("YOUR_ADMOB_REWARDED_AD_UNIT_ID");
		} 
		else {
			NetWorkError.SetActive(true);
		}
	}

	/// <summary>
	/// Only a finished video adds 50 coins and brings back the top-right banner. Skipped and failed
	/// results open the error panels.
	/// </summary>
	void HandleShowResult1(ShowResult result1)
	{
		
		switch (result1)
		{
		case ShowResult.Finished:
			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 50);
			if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
				Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
			}
			Debug.Log("The ad was successfully shown.");
			break;
		case ShowResult.Skipped:
			NetWorkError2.SetActive (true);
			Debug.Log("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			NetWorkError.SetActive (true);
			Debug.LogError("The ad failed to be shown.");
			break;
		}
	}

	/// <summary>
	/// ADPanelForVideo and AdpanelRemove open and close the offer panel, moving the banner bottom
	/// right and back to top right.
	/// </summary>
	public void ADPanelForVideo()
	{
		Admob.Instance ().removeBanner ("defaultBanner");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
		}
		AdPanel.SetActive (true);
	}

	public void AdpanelRemove()
	{
		Admob.Instance ().removeBanner ("defaultBanner");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
		}
		AdPanel.SetActive (false);
	}

	/// <summary>
	/// Spends 1000 coins to store 1 under "4" and hide the rewarded-ad button. Unlike the bike
	/// keys, the value here is 1. The banner is shown whether or not the purchase happened.
	/// </summary>
	public void RewardedYesButton()
	{
		if (PlayerPrefs.GetInt ("coins") >= 1000) {
			PlayerPrefs.SetInt ("4", 1);
			RewardedAdButton.SetActive (false);
			score = PlayerPrefs.GetInt ("coins");
			score = score - 1000;
			PlayerPrefs.SetInt ("coins", score);
		}
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
		}
	}

	/// <summary>
	/// The confirm panel closes even when coins are short. With at least 700 coins, it stores 1
	/// under "5" and deducts 700.
	/// </summary>
	public void UnlockYesButton()
	{
		Admob.Instance ().removeBanner ("defaultBanner");
		LockPlusPanel.SetActive (false);
		ClickSOund.gameObject.GetComponent<AudioSource> ().Play ();
		if(PlayerPrefs.GetInt ("coins") >=700) {
			PlayerPrefs.SetInt ("5", 1);
			UnlockLevelsYesButton.SetActive (false);
			score = PlayerPrefs.GetInt ("coins");
			score = score - 700;
			PlayerPrefs.SetInt ("coins", score);
		}
	}

	/// <summary>
	/// Picks a panel by the 700-coin threshold: 650 coins opens LockLessPanal, and 700 opens
	/// LockPlusPanel.
	/// </summary>
	public void UnlockLevelsButton()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().removeBanner ("defaultBanner");
			Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
		}
		ClickSOund.gameObject.GetComponent<AudioSource> ().Play ();
		if (PlayerPrefs.GetInt ("coins") < 700) {
			LockLessPanal.SetActive (true);
		}else if(PlayerPrefs.GetInt ("coins") >=700) {
			LockPlusPanel.SetActive (true);
		}
	}

	/// <summary>
	/// Leads from the not-enough-coins panel to ShopPanel, closing the former.
	/// </summary>
	public void Shop()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().removeBanner ("defaultBanner");
			Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		}
		ClickSOund.gameObject.GetComponent<AudioSource> ().Play ();
		ShopPanel.SetActive (true);
		LockLessPanal.SetActive (false);


	}

	public void NoBUtton()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().removeBanner ("defaultBanner");
			Admob.Instance().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
		}
		ClickSOund.gameObject.GetComponent<AudioSource> ().Play ();
		LockLessPanal.SetActive (false);
		LockPlusPanel.SetActive (false);
	}

	public void backShop()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().removeBanner ("defaultBanner");
			Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
		}
		ClickSOund.gameObject.GetComponent<AudioSource> ().Play ();
		ShopPanel.SetActive (false);
	}

	/// <summary>
	/// SHopPanel is a separate field from ShopPanel, and these two methods toggle only SHopPanel.
	/// </summary>
	public void ShopNew()
	{
		SHopPanel.SetActive (true);
	}

	public void shopBack()
	{
		SHopPanel.SetActive (false);
	}

}
