// Stand-in for the phone's connection to the ad networks: the one setting that all the ad
// stand-ins share. With the environment variable ADS_OFFLINE=1 no network has an ad ready.
using System;

static class AdConnection
{
	public static bool online { get { return Environment.GetEnvironmentVariable ("ADS_OFFLINE") != "1"; } }
}
