// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad service is reached. An ad is ready
// unless ADS_OFFLINE is 1 or UnityAds; what is shown is a line on the text screen, and a video
// shown with a result callback plays to the end and reports Finished.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static void Initialize (string gameId)
		{
		}

		public static bool IsReady ()
		{
			return AdConnection.unityAds;
		}

		public static bool IsReady (string placementId)
		{
			return AdConnection.unityAds;
		}

		public static void Show ()
		{
			PlayerLoop.Print ("Unity Ads interstitial");
		}

		public static void Show (string placementId, ShowOptions options)
		{
			PlayerLoop.Print ("Unity Ads video " + placementId);
			if (options.resultCallback != null)
				options.resultCallback (ShowResult.Finished);
		}
	}
}
