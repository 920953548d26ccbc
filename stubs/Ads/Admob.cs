// Stand-in for the AdMob plug-in (namespace admob): no ad service is reached. Banners,
// interstitials and rewarded videos are lines on the text screen; an ad is ready unless
// ADS_OFFLINE=1, and a rewarded video plays to the end and reports onRewarded.
using UnityEngine;

namespace admob
{
	public enum AdSize
	{
		Banner,
		MediumRectangle
	}

	public enum AdPosition
	{
		TOP_LEFT,
		TOP_CENTER,
		TOP_RIGHT,
		BOTTOM_LEFT,
		BOTTOM_RIGHT
	}

	public class AdmobEvent
	{
		public const string onRewarded = "onRewarded";
	}

	public class Admob
	{
		public delegate void AdmobEventHandler (string eventName, string msg);

		/// <summary>
		/// Told of each rewarded video's events, by name (AdmobEvent).
		/// </summary>
		public event AdmobEventHandler rewardedVideoEventHandler;

		static Admob instance;
		readonly System.Collections.Generic.HashSet<string> banners = new System.Collections.Generic.HashSet<string> ();

		public static Admob Instance ()
		{
			return instance ?? (instance = new Admob ());
		}

		public void showBannerRelative (AdSize size, AdPosition position, int marginY, string instanceName)
		{
			banners.Add (instanceName);
			PlayerLoop.Print ("AdMob banner " + size + " " + position);
		}

		public void removeBanner (string instanceName)
		{
			if (banners.Remove (instanceName))
				PlayerLoop.Print ("AdMob banner removed");
		}

		/// <summary>
		/// No native banner is ever shown, so there is none to remove.
		/// </summary>
		public void removeNativeBanner (string instanceName)
		{
		}

		public bool isInterstitialReady ()
		{
			return AdConnection.online;
		}

		public void showInterstitial ()
		{
			PlayerLoop.Print ("AdMob interstitial");
		}

		public void loadInterstitial ()
		{
		}

		public bool isRewardedVideoReady ()
		{
			return AdConnection.online;
		}

		public void showRewardedVideo ()
		{
			PlayerLoop.Print ("AdMob rewarded video");
			if (rewardedVideoEventHandler != null)
				rewardedVideoEventHandler (AdmobEvent.onRewarded, "");
		}

		public void loadRewardedVideo (string adUnitId)
		{
		}
	}
}
