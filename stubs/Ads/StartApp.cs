// Stand-in for the StartApp plug-in: no ad service is reached. The splash and the interstitial are
// lines on the text screen.
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void showSplash ()
		{
			PlayerLoop.Print ("StartApp splash");
		}

		public static void loadAd ()
		{
		}

		public static void showAd ()
		{
			PlayerLoop.Print ("StartApp interstitial");
		}
	}
}
