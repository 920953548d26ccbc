// Stand-in for the Google Mobile Ads plug-in's custom native template ad, which
// GoogleMobileAds.Api.CustomNativeEventArgs names; nothing in the game shows one.
namespace GoogleMobileAds.Api
{
	public class CustomNativeTemplateAd
	{
	}
}
