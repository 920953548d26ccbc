// Stand-in for the Heyzap plug-in: no ad service is reached. An interstitial is a line on the text
// screen, and one is available unless ADS_OFFLINE=1.
using UnityEngine;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void start (string publisherId, int options)
		{
		}
	}

	public static class HZVideoAd
	{
		public static void fetch ()
		{
		}
	}

	public static class HZInterstitialAd
	{
		public static void fetch ()
		{
		}

		public static bool IsAvailable ()
		{
			return AdConnection.online;
		}

		public static void Show ()
		{
			PlayerLoop.Print ("Heyzap interstitial");
		}
	}
}
