// Stand-in for the phone's connection to the ad networks: the one setting that all the ad
// stand-ins share. With the environment variable ADS_OFFLINE=1 no network has an ad ready; with
// ADS_OFFLINE=UnityAds only Unity Ads has none, so the other networks stand in for it.
using System;

static class AdConnection
{
	public static bool online { get { return Environment.GetEnvironmentVariable ("ADS_OFFLINE") != "1"; } }

	public static bool unityAds { get { return online && Environment.GetEnvironmentVariable ("ADS_OFFLINE") != "UnityAds"; } }
}
