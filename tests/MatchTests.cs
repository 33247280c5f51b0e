/*
 * Plays matches through the example's text commands and checks the droppers' limits, the turn
 * order with its delay and timeout, and the computer player's targeting. It also checks the turn
 * label, the countdown, how cubes fall and stack, takeovers and the light. Every test starts from
 * Play's fresh scene, clicks a menu button to begin, and then counts frames of 0.02 seconds each.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MatchTests : Play
{
	static float X(string name) => GameObject.Find(name).transform.position.x;

	static GameObject[] Cubes(string tag) => GameObject.FindGameObjectsWithTag(tag);

	// x and y of each cube, to the hundredth.
	static float[] Places(string tag) => Cubes(tag).SelectMany(cube => new[] { cube.transform.position.x, cube.transform.position.y }).Select(f => MathF.Round(f, 2)).ToArray();

	[Fact]
	public void MouseAndKeysMoveTheDroppersWithinTheirLimits()
	{
		// "click 400 330" falls inside 2 Player (x 333 to 533, y 310.97 to 350.97), so d2 carries
		// KeyboardControl and the a key moves it.
		Run("click 400 330", "mouse 2", "key a 10");
		Assert.Equal(-2, X("d1"), 3);
		Assert.Equal(2, X("d2"), 3);
		// Inputs far beyond the limits leave each dropper clamped at the 6.5 set in Build.
		Run("mouse -20", "key d 100");
		Assert.Equal(6.5f, X("d1"));
		Assert.Equal(-6.5f, X("d2"));
	}

	[Fact]
	public void PlayersDropInTurnOnceTheDelayIsOverAndTheTimeoutDropsForThem()
	{
		// A click before the delay is over drops nothing. Nineteen more frames end the delay, and
		// pressing space during player one's turn drops nothing for player two.
		Run("click 400 330", "mouse 3", "click 10 10");
		Assert.Empty(Cubes("P1"));
		Run("wait 19", "click 10 10", "key space");
		GameObject cube = Assert.Single(Cubes("P1"));
		Assert.Equal("Cube 0", cube.name);
		Assert.Equal(-3, cube.transform.position.x, 3);
		Assert.Equal(19, cube.transform.position.y, 1);
		Assert.Empty(Cubes("P2"));
		Assert.Equal(1, DropScript.currentPlayer);
		Run("wait 20", "key space");
		Assert.Equal(0, Assert.Single(Cubes("P2")).transform.position.x);
		// With no input, the forced drop for player one comes after more than 148 but no more than
		// 151 frames.
		Run("wait 148");
		Assert.Single(Cubes("P1"));
		Run("wait 3");
		Assert.Equal(2, Cubes("P1").Length);
		Assert.Equal(1, DropScript.currentPlayer);
	}

	[Fact]
	public void TheComputerMovesToItsTargetDropsAndPicksTheNext()
	{
		// "click 400 290" hits 1 Player, so d2 carries AIScript, and after one frame its target
		// already differs from the template's.
		Run("click 400 290", "wait 1");
		var ai = GameObject.Find("d2").GetComponent<AIScript>();
		Assert.NotEqual(camera.GetComponent<GUIScript>().Dropper2AI.GetComponent<AIScript>().targetX, ai.targetX);
		ai.targetX = 3;
		// With the target set to 3, ten frames after the delay leave d2 at 2.2; it drops only once
		// it reaches the target.
		Run("wait 20", "click 10 10", "wait 10");
		Assert.Equal(2.2f, X("d2"), 3);
		Assert.Empty(Cubes("P2"));
		Run("wait 15");
		GameObject cube = Assert.Single(Cubes("P2"));
		Assert.Equal(3, cube.transform.position.x);
		Assert.Equal("Cube 1", cube.name);
		Assert.Equal("Cube 0", Cubes("P1")[0].name);
		// The next target is a whole number from -1 to 2.
		Assert.InRange(ai.targetX, -1, 2);
		Assert.Equal(Math.Round(ai.targetX), ai.targetX);
	}

	[Fact]
	public void TheTurnLabelAlternatesFromBlack()
	{
		Assert.Contains("text t1: Black Turn", Run("click 400 330"));
		Assert.Contains("text t1: White Turn", Run("wait 21", "click 10 10"));
		Assert.Contains("text t1: Black Turn", Run("wait 20", "key space"));
	}

	[Fact]
	public void TheCountdownShowsTheSecondsToTheForcedDrop()
	{
		// The countdown is blank at first, reads 2.98 one frame later, and reads 3 once a drop has
		// started a new turn.
		Assert.Contains("text t2: \n", Run("click 400 330", "wait 1"));
		Assert.Contains("text t2: 2.98\n", Run("wait 1"));
		Assert.Contains("text t2: 3\n", Run("wait 18", "click 10 10"));
	}

	[Fact]
	public void CubesFallAndRestOnTheGroundOrOnTheCubeBelow()
	{
		// Forty frames of d push d2 to its -6.5 limit, and its cube comes to rest on the ground at
		// 9.5 under a gravity of -25.
		Run("click 400 330", "wait 21", "click 10 10", "key d 40", "key space", "wait 50");
		Assert.Equal(-25, Physics.gravity.y);
		Assert.Equal(new[] { -6.5f, 9.5f }, Places("P2"));
		// "mouse -0.5" moves d1 to 0.5, so the second P1 cube overlaps the first, since 0.5 is
		// under (1 + 1) / 2, and rests on it at 10.5. Its z and its x and y rotations are set back
		// to 0.
		Run("mouse -0.5", "click 10 10");
		Transform falling = Cubes("P1")[1].transform;
		falling.position.z = 3;
		falling.eulerAngles = new Vector3(10, 20, 30);
		Run("wait 50");
		Assert.Equal(new[] { 0, 9.5f, 0.5f, 10.5f }, Places("P1"));
		Assert.Equal(0, falling.position.z);
		Assert.Equal(new Vector3(0, 0, 30), falling.eulerAngles);
	}

	[Fact]
	public void ACubeLandingOnTheOtherPlayersCubeTakesItOver()
	{
		Run("click 400 330", "wait 21", "click 10 10", "wait 50");
		Assert.Null(Cubes("P1")[0].GetComponent<ColorChangerScript>());
		// Three frames of a put d2 at 0.6. Its cube lands on player one's cube, which turns P2 and
		// carries a ColorChangerScript that is gone 100 frames later.
		Run("key a 3", "key space", "wait 50");
		Assert.Empty(Cubes("P1"));
		GameObject[] cubes = Cubes("P2");
		Assert.Equal(new[] { 0.6f, 10.5f, 0, 9.5f }, Places("P2"));
		Assert.NotNull(cubes[0].GetComponent<ColorChangerScript>());
		Run("wait 100");
		Assert.Null(cubes[0].GetComponent<ColorChangerScript>());
	}

	[Fact]
	public void TheLightFlickersNearNinetyPercent()
	{
		Light light = GameObject.Find("Light1").light;
		Run("click 400 290", "wait 9");
		// After ten frames the intensity is 0.975, and from then on it stays between 0.8975 and 1.
		Assert.Equal(0.975f, light.intensity, 3);
		for (int frame = 0; frame < 200; frame++)
		{
			Run("wait 1");
			Assert.InRange(light.intensity, 0.8975f, 1.0f);
		}
	}
}
