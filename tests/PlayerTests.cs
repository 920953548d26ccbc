/*
 * Each unknown command, script, method or object prints exactly one explanatory line, in the order
 * the commands were run.
 */
using Xunit;

public class PlayerTests : GameTest
{
	[Fact]
	public void UnknownCommandsScriptsAndMethodsSayEachOneLine ()
	{
		Load ("MainMenuBikeRide");
		Printed ();
		Run ("jump", "click NoSuchScript.Go", "click BikeMainMenu.Fly", "show Nothing", "hit Nobody Fail");
		Assert.Equal (new [] { "unknown command: jump", "no script NoSuchScript in this scene", "no public method BikeMainMenu.Fly", "no object Nothing in this scene", "no script Nobody in this scene" }, Printed ());
	}
}
