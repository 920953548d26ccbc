/*
 * Exercises the bike carousel and the coin shop in the main menu. Menu sets the coin balance
 * before loading. The tests then click through BikeSelectionScript and read coins and ownership
 * keys from PlayerPrefs, waiting 0.02 seconds so the carousel's buttons update before they are
 * checked.
 */
using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
	void Menu (int coins)
	{
		PlayerPrefs.SetInt ("coins", coins);
		Load ("MainMenuBikeRide");
	}

	[Fact]
	public void CarouselWrapsAndShowsSelectUnlockOrBuy ()
	{
		Menu (800);
		// Previous from the first bike wraps round to Car4.
		Run ("click BikeSelectionScript.PreviousCar", "wait 0.02");
		Assert.True (On ("Car4") && !On ("Car1"));
		Run ("click BikeSelectionScript.NextCar", "wait 0.02");
		Assert.True (On ("Car1") && On ("SelectBtn"));

		Run ("click BikeSelectionScript.NextCar", "wait 0.02");
		Assert.True (On ("UnlockBike2") && !On ("buy2") && !On ("SelectBtn"));
		Run ("click BikeSelectionScript.NextCar", "wait 0.02");
		Assert.True (On ("UnlockBike3") && !On ("buy3"));
		Run ("click BikeSelectionScript.NextCar", "wait 0.02");
		// With 800 coins, bikes 2 and 3 show Unlock, but bike 4 shows Buy.
		Assert.True (On ("buy4") && !On ("UnlockBike4") && !On ("UnlockBike3"));

		PlayerPrefs.SetInt ("coins", 200);
		Run ("click BikeSelectionScript.PreviousCar", "wait 0.02");
		// Dropping to 200 coins turns bike 3's Unlock into Buy.
		Assert.True (On ("buy3") && !On ("UnlockBike3"));

		PlayerPrefs.SetInt ("2", 2);
		// Setting key "2" to 2 makes bike 3 selectable once the carousel moves away and back.
		Run ("click BikeSelectionScript.NextCar", "click BikeSelectionScript.PreviousCar", "wait 0.02");
		Assert.True (On ("SelectBtn") && !On ("buy3") && !On ("UnlockBike3"));
	}

	[Fact]
	public void UnlockingABikeTakesItsPriceOnlyWhenAffordable ()
	{
		Menu (450);
		Run ("click BikeSelectionScript.NextCar", "wait 0.02", "click BikeSelectionScript.UnlockCharacter");
		Assert.Equal (1, PlayerPrefs.GetInt ("1"));
		// Bike 2 costs 300: 450 - 300 leaves 150, and key "1" records the purchase. Bike 3 then
		// cannot be afforded, so nothing changes.
		Assert.Equal (150, PlayerPrefs.GetInt ("coins"));
		Assert.True (On ("SelectBtn") && !On ("UnlockBike2"));

		Run ("click BikeSelectionScript.NextCar", "click BikeSelectionScript.UnlockCharacter");
		Assert.Equal (0, PlayerPrefs.GetInt ("2"));
		Assert.Equal (150, PlayerPrefs.GetInt ("coins"));
	}

	[Fact]
	public void VideosCreditCoinsOrShowTheNetworkError ()
	{
		Menu (10);
		Run ("click BikeSelectionScript.ShowRewardedAd1");
		// Starting at 10, ShowRewardedAd1 adds 50 and RwardedVideoButton adds 100, giving 160.
		// With Unity Ads offline both still pay, reaching 310.
		Assert.Equal (60, PlayerPrefs.GetInt ("coins"));
		Run ("click BikeSelectionScript.RwardedVideoButton", "wait 0.02");
		Assert.Equal (160, PlayerPrefs.GetInt ("coins"));
		Assert.Contains ("coins text 160", Printed ());
		Offline ("UnityAds");
		Run ("click BikeSelectionScript.RwardedVideoButton", "click BikeSelectionScript.ShowRewardedAd1");
		Assert.Equal (310, PlayerPrefs.GetInt ("coins"));

		Offline ();
		Run ("click BikeSelectionScript.RwardedVideoButton", "click BikeSelectionScript.ShowRewardedAd1");
		Assert.Equal (310, PlayerPrefs.GetInt ("coins"));
		Assert.True (On ("NetWorkError"));
		Run ("click BikeSelectionScript.NetworkErrorClose");
		Assert.False (On ("NetWorkError"));
	}

	[Fact]
	public void ShopOffersAndPurchasesNeedTheirCoins ()
	{
		Menu (699);
		Run ("click BikeSelectionScript.UnlockLevelsButton");
		Assert.True (On ("LockLessPanal") && !On ("LockPlusPanel"));
		Run ("click BikeSelectionScript.UnlockYesButton", "click BikeSelectionScript.RewardedYesButton");
		// 699 coins is one short of the 700 level-unlock price, so neither purchase happens.
		Assert.Equal (0, PlayerPrefs.GetInt ("5") + PlayerPrefs.GetInt ("4"));
		Assert.Equal (699, PlayerPrefs.GetInt ("coins"));

		PlayerPrefs.SetInt ("coins", 1700);
		Run ("click BikeSelectionScript.NoBUtton", "click BikeSelectionScript.UnlockLevelsButton");
		Assert.True (On ("LockPlusPanel") && !On ("LockLessPanal"));
		Run ("click BikeSelectionScript.UnlockYesButton");
		Assert.Equal (1, PlayerPrefs.GetInt ("5"));
		// From 1700, the level unlock takes 700 and sets key "5". The rewarded purchase then takes
		// the remaining 1000 and hides its button.
		Assert.Equal (1000, PlayerPrefs.GetInt ("coins"));
		Run ("click BikeSelectionScript.RewardedYesButton");
		Assert.Equal (1, PlayerPrefs.GetInt ("4"));
		Assert.Equal (0, PlayerPrefs.GetInt ("coins"));
		Assert.False (On ("RewardedAdButton"));
	}
}
