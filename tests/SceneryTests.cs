/*
 * Checks the menu scene's moving scenery: the camera orbit, the turning cylinder and the speed of
 * the sample animation.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneryTests : GameTest
{
	[Fact]
	public void TheMenuCameraOrbitsItsTargetOnceIn36Seconds ()
	{
		Load ("MainMenuBikeRide");
		var start = At ("CameraRotate") - At ("target");
		Assert.True (start.magnitude > 1);
		Run ("wait 9");
		// After 9 of the 36 seconds, the offset from the target has turned a quarter: (x, y, z)
		// becomes (z, y, -x).
		Near (At ("target") + new Vector3 (start.z, start.y, -start.x), At ("CameraRotate"));
		Run ("wait 27");
		Near (At ("target") + start, At ("CameraRotate"));
	}

	[Fact]
	public void TheCylinderTurns70DegreesASecondTimesSpeed ()
	{
		Load ("MainMenuBikeRide");
		Find ("CylinderRotate").transform.rotation = Quaternion.identity;
		Run ("wait 1");
		var angle = 140 * Math.PI / 180;
		// The cylinder is reset to identity, so one second later its forward points 140 degrees
		// round the vertical axis: (sin 140°, 0, cos 140°).
		Near (new Vector3 ((float) Math.Sin (angle), 0, (float) Math.Cos (angle)), Find ("CylinderRotate").transform.forward);
	}

	[Fact]
	public void SamplePlaysItsClipsAtHalfSpeed ()
	{
		Load ("MainMenuBikeRide");
		var states = Find ("sample").GetComponent<Animation> ().Cast<AnimationState> ().ToList ();
		Assert.NotEmpty (states);
		Assert.All (states, s => Assert.Equal (0.5f, s.speed));
	}
}
