/*
 * Ends a level when a tagged rider touches this object. The matching bike and rider are frozen,
 * the view switches to a second camera, and fireworks and their sound start. The comp coroutine
 * then waits six seconds, shows one ad unless ads are unlocked, brings up the completion panel and
 * sets levelComp. From then on, Update counts the on-screen coin figure from 0 to 100, one per
 * frame. It then credits 100 coins to PlayerPrefs, shows the menu, next and replay buttons, and
 * switches itself off.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Heyzap;
using admob;

public class CompleteScript : MonoBehaviour
{
    public GameObject MainMenu, Next, Replay;
    public GameObject Bike1,Bike2,Bike3,Player1, Player2, Player3;
    public GameObject MainCamera, Camera, Canvas;
    public GameObject FireWork1,FireWork2, FireWork3,FireWork4;
    public GameObject CompletePanel;

    public GameObject FireSound, Music, CoinsSound;
    public Text coins;
    /// <summary>
    /// Frames counted since levelComp became true; it also serves as the coin figure shown, capped
    /// at 100.
    /// </summary>
    int Counter;
    bool levelComp;

	public static bool Adpa;
	/// <summary>
	/// Static, so every instance shares it. Start resets it to true, and the first ad shown in comp
	/// sets it false, so only one full-screen ad appears until Start runs again.
	/// </summary>
	public static bool AdOnce;

	int getLevel;

	// Use this for initialization
	void Start () {

		getLevel = PlayerPrefs.GetInt ("level");

		AdOnce = true;
		Adpa = true;

		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZVideoAd.fetch ();
		HZInterstitialAd.fetch ();
	}
	
	// Update is called once per frame
	void Update () {


        if (levelComp == true)
        {
            if (Counter < 100)
            {
                Counter++;
                coins.text = Counter.ToString();
            }
            else if (Counter == 100)
            {
                coins.text = Counter.ToString();

                // Runs once, because disabling the component below stops further Update calls, so
                // the 100 coins are added a single time.
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 100);
                MainMenu.SetActive (true);
                Next.SetActive (true);
                Replay.SetActive (true);

                this.enabled = false;

            }
            else
            {
                this.enabled = false;
            }
        }
        
    }

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Player2")
        {

            StartCoroutine(comp());

            // Kinematic bodies are not moved by forces or collisions, so the bike and rider stay
            // where they are during the celebration.
            Bike2.GetComponent<Rigidbody>().isKinematic = true;
            Player2.GetComponent<Rigidbody>().isKinematic = true;
            MainCamera.SetActive(false);
            Camera.SetActive(true);
            FireSound.gameObject.GetComponent<AudioSource>().Play();
            Music.SetActive(false);
            Canvas.SetActive(false);

            FireWork2.SetActive(true);
            FireWork4.SetActive(true);



        }
        if (other.gameObject.tag == "Player")
        {

            StartCoroutine(comp());

            Bike1.GetComponent<Rigidbody>().isKinematic = true;
            Player1.GetComponent<Rigidbody>().isKinematic = true;
            MainCamera.SetActive(false);
            Camera.SetActive(true);
            FireSound.gameObject.GetComponent<AudioSource>().Play();
            Music.SetActive(false);
            Canvas.SetActive(false);

          
            FireWork1.SetActive(true);



        }
        if (other.gameObject.tag == "Player3")
        {

            StartCoroutine(comp());

            Bike3.GetComponent<Rigidbody>().isKinematic = true;
            Player3.GetComponent<Rigidbody>().isKinematic = true;
            MainCamera.SetActive(false);
            Camera.SetActive(true);
            FireSound.gameObject.GetComponent<AudioSource>().Play();
            Music.SetActive(false);
            Canvas.SetActive(false);

            FireWork3.SetActive(true);



        }

    }
    IEnumerator comp()
    {
        
          yield return new WaitForSeconds(6);
		Admob.Instance ().removeBanner ("defaultBanner");
		// An ADSUNLOCK value of 1 skips the banner and every full-screen ad.
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {

			Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");

			// Tries providers in order: Unity Ads, then Heyzap interstitial, then AdMob
			// interstitial, and finally StartApp with no readiness check; whichever branch runs
			// clears AdOnce.
			if(AdOnce == true)
			{
				if(Advertisement.IsReady())
				{
					Advertisement.Show();
					AdOnce = false;
				}
				else 
					if(HZInterstitialAd.IsAvailable())
				{
					HZInterstitialAd.Show();
					AdOnce = false;
				}
				else 
					if(Admob.Instance().isInterstitialReady())
				{
					Admob.Instance().showInterstitial();
					// Requests the next AdMob interstitial so that a later readiness check can
					// find one.
					Admob.Instance().loadInterstitial();
					AdOnce = false;
				}
				else 
				{ 
					StartApp.StartAppWrapper.showAd();
					StartApp.StartAppWrapper.loadAd();
					AdOnce = false;
				}
			}
		}

            FireSound.SetActive(false);
            CoinsSound.SetActive(true);
            CompletePanel.SetActive(true);
            Canvas.SetActive(true);
            levelComp = true;
		// Only raises the stored highest level: with lvl 3 and getLevel 5, lvl becomes 5; with lvl
		// 6 it stays 6.
		if (PlayerPrefs.GetInt ("lvl") <= getLevel) {
			
			PlayerPrefs.SetInt ("lvl", getLevel);
		}


    }
}
