/*
 * Checks how the menu's bike and level choices, kept in PlayerPrefs, shape the Touch ride scene.
 * Each test sets a pref or clicks its way to one, loads a scene, and checks which objects are
 * active, where they stand and how the camera follows.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void ChosenBikeAloneRidesWithTheCameraBehindIt ()
	{
		Load ("MainMenuBikeRide");
		Run ("click BikeSelectionScript.NextCar", "click BikeSelectionScript.NextCar", "click BikeSelectionScript.NextPanel2");
		// Two NextCar clicks from the first bike store 2, and the ride below activates Car3, so
		// the stored number counts from zero.
		Assert.Equal (2, PlayerPrefs.GetInt ("CarNo"));

		PlayerPrefs.SetInt ("level", 1);
		Load ("Touch");
		Assert.True (On ("Car3") && !On ("Car1") && !On ("Car2") && !On ("Car4"));
		var bike = Find ("Car3").transform;
		var camera = Find ("MainCamera").transform;
		// The camera sits 3 up and 6 behind the bike and looks toward it.
		Near (bike.position + new Vector3 (0, 3, -6), camera.position);
		Near ((bike.position - camera.position).normalized, camera.forward);

		// One 0.02-second wait lets the camera catch up after Position moves the bike to the
		// level's second marker.
		Run ("click BikeGameManager.Position", "wait 0.02");
		Near (At ("Level1Addposition"), bike.position);
		Near (bike.position + new Vector3 (0, 3, -6), camera.position);
	}

	[Fact]
	public void ProgressOpensLocksAndTheUnlockAllKeyOpensThemAll ()
	{
		PlayerPrefs.SetInt ("lvl", 3);
		Load ("MainMenuBikeRide");
		// With lvl 3, locks 1 to 4 are open and lock 5 still shows.
		Assert.True (!On ("locks1") && !On ("locks4") && On ("locks5") && On ("LevelUnlockButton"));

		PlayerPrefs.SetInt ("5", 1);
		Load ("MainMenuBikeRide");
		Assert.True (!On ("locks15") && !On ("LevelUnlockButton"));

		// The unlock-all key is cleared so that lvl 15 alone must open all 16 locks.
		PlayerPrefs.SetInt ("5", 0);
		PlayerPrefs.SetInt ("lvl", 15);
		Load ("MainMenuBikeRide");
		for (var i = 1; i <= 16; i++)
			Assert.False (On ("locks" + i));
	}

	[Fact]
	public void ALevelButtonLoadsTouchAfterFiveSeconds ()
	{
		Load ("MainMenuBikeRide");
		Run ("click LevelSelectionBike.Level7");
		Assert.True (On ("loadingPanel"));
		// The scene changes only after five seconds: at 4.9 the menu script still runs.
		Run ("wait 4.9");
		Assert.NotNull (PlayerLoop.Script ("LevelSelectionBike"));
		Run ("wait 0.2");
		Assert.Equal (7, PlayerPrefs.GetInt ("level"));
		Assert.NotNull (PlayerLoop.Script ("BikeGameManager"));
		Assert.True (On ("Level7"));

		Load ("MainMenuBikeRide");
		Run ("click LevelSelectionBike.Back", "wait 0.02");
		Assert.Contains ("scene Car Selection loaded", Printed ());
		Run ("click BikeSelectionScript.NextPanel2", "wait 1.1", "click LevelSelectionBike.Level1", "wait 5.1");
		Assert.Contains ("scene Touch loaded", Printed ());
		Assert.Equal (At ("Level1position"), At ("Car1"));
	}

	[Theory]
	[InlineData (1, "Rain")]
	[InlineData (2, "Snow")]
	[InlineData (9, null)]
	public void ALevelStartsAllBikesOnItsMarkerWithItsWeather (int level, string weather)
	{
		PlayerPrefs.SetInt ("level", level);
		Load ("Touch");
		Assert.True (On ("Level" + level));
		for (var car = 1; car <= 4; car++)
			Assert.Equal (At ("Level" + level + "position"), At ("Car" + car));
		for (var n = 1; n <= 4; n++) {
			Assert.Equal (weather == "Rain", On ("Rain" + n));
			Assert.Equal (weather == "Snow", On ("Snow" + n));
		}
	}

	[Fact]
	public void AnUnknownLevelMovesNothing ()
	{
		PlayerPrefs.SetInt ("level", 16);
		Load ("Touch");
		// Level 16 has no marker, so Car1 stays at the origin.
		Assert.Equal (new Vector3 (), At ("Car1"));
		Assert.False (On ("Level1") || On ("Level15"));
	}
}
