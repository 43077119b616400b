/*
 * Runs the example host on a script of commands and compares each printed line, stamped with the
 * simulated clock, against the expected ones. Run sends Console output into a buffer, feeds the
 * commands to Program.Run, which resets the scene, clock and timers, and splits what was printed
 * into lines.
 */
using System;
using System.IO;
using AssemblyCSharp;
using Xunit;

// One test a job of shared/jobs.md, through the example's own Run, on the lines that the engine stand-in prints.
public class JobTests
{
	static string[] Run(string commands)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		Program.Run(new StringReader(commands));
		// RemoveEmptyEntries drops the empty entry after the final newline, so a run that prints
		// nothing gives an empty array.
		return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void MenuPlayButtonLoadsLevelOneAndAClickBesideItDoesNothing()
	{
		// Each command runs one 0.1 s frame stamped before the clock advances, so the first click
		// falls at 0.0 s and the second at 0.1 s; the load line comes from the click at 200 200.
		Assert.Equal(new[] { "0.1s loads level 1" }, Run("click 500 200\nclick 200 200\n"));
	}

	[Fact]
	public void MenuSecondButtonOpensTheStorePage()
	{
		Assert.Equal(new[] { "0.0s opens https://play.google.com/store/apps/developer?id=Example+Developer" }, Run("click 200 280\n"));
	}

	[Fact]
	public void ElephantAttacksOnlyMan4()
	{
		// Program.Run does not clear the static elephantattck.isdie, so it is cleared here before
		// checking that a truck leaves it unset.
		elephantattck.isdie = false;
		Assert.Empty(Run("enter elephant truck\n"));
		Assert.False(elephantattck.isdie);
		Assert.Equal(new[] { "0.0s elephant plays TuskComboAttack", "0.0s enterd into water", "2.1s elephant stops TuskComboAttack", "2.1s elephant plays idleLookAround" }, Run("enter elephant man4\nwait 3\n"));
		Assert.True(elephantattck.isdie);
	}

	[Fact]
	public void ElephantAttackFlagPlaysTheAttackAndIsClearedAfter2Point1Seconds()
	{
		Assert.Equal(new[] { "0.0s elephant plays TuskComboAttack", "2.1s elephant stops TuskComboAttack", "2.1s elephant plays idleLookAround" }, Run("attack\nwait 4\n"));
	}

	[Fact]
	public void CarSoundsForTheFirstCar1HitOnly()
	{
		Assert.Equal(new[] { "0.1s One shot audio plays zombieAttack1 at volume 1", "0.1s car plays zombieAttack1 at volume 2", "0.1s enterd into water", "0.2s enterd into water" }, Run("hit car truck\nhit car car1\nhit car car1\n"));
	}

	[Theory]
	[InlineData("8")]
	[InlineData("9")]
	public void SoldierDiesOnItsOwnSignalAlone(string n)
	{
		var soldier = "0.0s soldier" + n;
		Assert.Equal(new[] { soldier + " plays Daying_on_back", "0.0s One shot audio plays zombieAttack1 at volume 1", "1.2s soldier" + n + " stops Daying_on_back", "1.3s soldier" + n + " destroyed", "2.0s One shot audio destroyed" }, Run("isdie" + n + "\nwait 3\n"));
		Assert.False(MSPFps.isdie8 || MSPFps.isdie9);
	}

	[Fact]
	public void AdCubeAsksForADisplayAdOnEachEntryAndOnModuleFailure()
	{
		Assert.Equal(new[] { "0.0s AppTracker shows a display ad for inapp", "0.1s AppTracker shows a display ad for inapp", "0.2s AppTracker shows a display ad for inapp" }, Run("enter cube man4\nenter cube man4\nsend cube onModuleFailedEvent\n"));
	}
}
