/*
 * Drives the main menu through its buttons and checks the printed ad, store and scene lines, panel
 * visibility, time scale and the quitting event. A shared Transition helper checks the pattern the
 * menu panels follow: one group hides at once and the next shows a second later.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MainMenuShowsTheBannerAndRemoveAdsUnlessAdsWereRemoved ()
	{
		Load ("MainMenuBikeRide");
		Assert.Contains ("AdMob banner MediumRectangle TOP_RIGHT", Printed ());
		Assert.True (On ("RemoveAdsBUtton"));

		PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		Load ("MainMenuBikeRide");
		var lines = Printed ();
		// With ADSUNLOCK set to 1, neither the medium banner nor any StartApp line is printed.
		Assert.Equal (0, Count (lines, "AdMob banner Medium") + Count (lines, "StartApp"));
		Assert.False (On ("RemoveAdsBUtton"));
	}

	[Fact]
	public void PanelsHideAtOnceAndShowTheNextAfterASecond ()
	{
		Load ("MainMenuBikeRide");
		Transition ("BikeMainMenu.NextPanel", "MainMenuButtons", "BikeSelectionButtons", "FirstBike");
		Transition ("BikeMainMenu.BikesToMenu", "BikeSelectionButtons", "MainMenuButtons");
		// NextPanel2 must run first so that SelectionButtons is showing before LevelToBikes is
		// tested.
		Run ("click BikeSelectionScript.NextPanel2", "wait 1.1");
		Assert.True (On ("SelectionButtons"));
		Transition ("BikeMainMenu.LevelToBikes", "SelectionButtons", "BikeSelectionButtons");
	}

	/// <summary>
	/// The click hides one group at once and shows the next a second later.
	/// </summary>
	void Transition (string click, string hides, params string[] shows)
	{
		Run ("click " + click);
		Assert.False (On (hides));
		Run ("wait 0.9");
		// At 0.9 seconds none of the groups to be shown may be active yet; at 1.1 all of them must
		// be.
		Assert.DoesNotContain (shows, On);
		Run ("wait 0.2");
		Assert.All (shows, name => Assert.True (On (name)));
	}

	[Fact]
	public void SettingsPauseAndBothBackButtonsResume ()
	{
		Load ("MainMenuBikeRide");
		Run ("click BikeMainMenu.setting");
		// Opening settings stops time, and both back buttons restore a time scale of 1.
		Assert.Equal (0, Time.timeScale);
		Assert.True (On ("settingPanel"));
		Run ("click BikeMainMenu.SettingBack");
		Assert.Equal (1, Time.timeScale);
		Assert.False (On ("settingPanel"));

		Run ("click BikeMainMenu.setting", "click BikeMainMenu.BackSettings");
		Assert.False (On ("settingPanel"));
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void MoreAndRateUsOpenTheStore ()
	{
		Load ("MainMenuBikeRide");
		// Output so far is read and dropped, so the next Printed holds only the clicks' lines.
		Printed ();
		Run ("click BikeMainMenu.More", "click BikeMainMenu.RateUs");
		var lines = Printed ();
		Assert.Contains ("open https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en", lines);
		Assert.Contains ("open https://play.google.com/store/apps/details?id=com.example.bike.stunt", lines);
	}

	[Fact]
	public void QuitShowsOneInterstitialThenThePanel ()
	{
		var quit = false;
		Action quitting = () => quit = true;
		// Quitting is detected through this event; the finally block removes the handler so later
		// tests do not share it.
		Application.quitting += quitting;
		try {
			Load ("MainMenuBikeRide");
			Printed ();
			Run ("click BikeMainMenu.Quit");
			var lines = Printed ();
			Assert.Equal (1, Count (lines, "interstitial"));
			Assert.Contains ("Unity Ads interstitial", lines);
			Assert.True (On ("quitPanel"));

			// The interstitial comes only with the first Quit: reopening the panel after No prints
			// none.
			Run ("click BikeMainMenu.No", "click BikeMainMenu.Quit");
			Assert.Equal (0, Count (Printed (), "interstitial"));
			Run ("click BikeMainMenu.No");
			Assert.False (On ("quitPanel"));
			Assert.False (quit);
			Run ("click BikeMainMenu.Yes");
			Assert.True (quit);
		} finally {
			Application.quitting -= quitting;
		}
	}
}
