/*
 * Checks which ad lines scene actions print: one interstitial per load from the first network with
 * an ad ready, else StartApp's, and none once ads are removed.
 */
using UnityEngine;
using Xunit;

public class AdRulesTests : GameTest
{
	string[] Act (string scene, string action)
	{
		Load (scene);
		Printed ();
		// wait 6.1 runs Math.Round(6.1 × 60) = 366 frames; the Printed call above drops the
		// scene-load lines first.
		Run (action, "wait 6.1");
		return Printed ();
	}

	[Theory]
	[InlineData ("MainMenuBikeRide", "click BikeMainMenu.Quit", "Unity Ads")]
	[InlineData ("Touch", "click BikeScript.NoToWatchAd", "Heyzap")]
	[InlineData ("Touch", "click BikeGameManager.CancelWatchAdPanel", "Heyzap")]
	[InlineData ("Touch", "click GamePlayScript.Pause", "Unity Ads")]
	[InlineData ("Touch", "hit CompleteScript Player", "Unity Ads")]
	public void EachLoadShowsOneInterstitialFromTheFirstReadyNetworkElseStartApp (string scene, string action, string first)
	{
		var lines = Act (scene, action);
		Assert.Equal (1, Count (lines, "interstitial"));
		Assert.Contains (first + " interstitial", lines);
		// The same action again, without a reload, must print no further interstitial.
		Run (action, "wait 6.1");
		Assert.Equal (0, Count (Printed (), "interstitial"));

		// ADS_OFFLINE=1 makes AdMob, Heyzap and Unity Ads all report no ad, while StartApp's
		// showAd prints unconditionally; Act reloads, so the count starts fresh.
		Offline ();
		lines = Act (scene, action);
		Assert.Equal (1, Count (lines, "interstitial"));
		Assert.Contains ("StartApp interstitial", lines);
	}

	[Theory]
	[InlineData ("MainMenuBikeRide", "click BikeMainMenu.Quit")]
	[InlineData ("MainMenuBikeRide", "click BikeMainMenu.setting")]
	[InlineData ("MainMenuBikeRide", "click LevelSelectionBike.Level3")]
	[InlineData ("MainMenuBikeRide", "click BikeSelectionScript.ShowRewardedAd1")]
	[InlineData ("Touch", "hit BikeScript Fail")]
	[InlineData ("Touch", "click BikeScript.NoToWatchAd")]
	[InlineData ("Touch", "click BikeGameManager.CancelWatchAdPanel")]
	[InlineData ("Touch", "click GamePlayScript.Pause")]
	[InlineData ("Touch", "click GamePlayScript.Next")]
	[InlineData ("Touch", "hit CompleteScript Player")]
	public void RemovedAdsShowNoBannerOrInterstitial (string scene, string action)
	{
		PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		PlayerPrefs.SetInt ("level", 1);
		var lines = Act (scene, action);
		Assert.Equal (0, Count (lines, "interstitial") + Count (lines, "splash"));
		// Matching the sizes leaves out the "AdMob banner removed" line.
		Assert.Equal (0, Count (lines, "AdMob banner Banner") + Count (lines, "AdMob banner Medium"));
	}
}
