/*
 * Checks the scoring. Cubes placed straight into play are counted after one frame by the rectangle
 * and circle zones. A stack above 19 ends the match, shows the totals, and after a click clears
 * the match but keeps the cubes. Place copies the dropper templates, so no drop or turn is needed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScoreTests : Play
{
	[Fact]
	public void TheScoreObjectCountsTheRectangleAndTheCircle()
	{
		Run("click 400 330");
		// Three P1 cubes stand in a column at x 0, with one P2 cube on each side at x 5 and x -5.
		Place("P1", 0, 9.5f);
		Place("P1", 0, 10.5f);
		Place("P1", 0, 11.5f);
		Place("P2", 5, 9.5f);
		Place("P2", -5, 9.5f);
		Run("wait 1");
		Assert.Equal((3, 1, 1, 0), (ScoreZoneScript.p1score, ScoreZoneScript.p1score_r, ScoreZoneScript.p2score, ScoreZoneScript.p2score_r));
	}

	// Strict edges, at half the rectangle's size each side, as drawn: 13 +- 2.5, not 2.
	[Theory]
	[InlineData(9.9f, 13, 1, 0)]
	[InlineData(10, 13, 0, 0)]
	[InlineData(0, 11, 1, 1)]
	[InlineData(0, 15.2f, 1, 1)]
	[InlineData(1.6f, 16.4f, 0, 1)]
	[InlineData(1.6f, 16.5f, 0, 0)]
	public void TheScoreZonesCountOnlyCubesStrictlyInside(float x, float y, int inRectangle, int inCircle)
	{
		Run("click 400 330");
		Place("P1", x, y);
		Place("P2", x, y);
		Run("wait 1");
		// Each point gets one cube from each player, so both players' counts must match.
		Assert.Equal((inRectangle, inRectangle), (ScoreZoneScript.p1score_r, ScoreZoneScript.p2score_r));
		Assert.Equal((inCircle, inCircle), (ScoreZoneScript.p1score, ScoreZoneScript.p2score));
	}

	[Fact]
	public void TheRectangleAndCircleScriptsCountIntoTheirOwnScores()
	{
		// The two scripts sit on a fresh object outside any match, and each keeps its own counts.
		var zones = new GameObject("zones");
		var rectangle = zones.AddComponent<ScoreZoneRectScript>();
		var circle = zones.AddComponent<ScoreZoneCircScript>();
		Place("P1", 0, 11.9f);
		Place("P2", -2, 7);
		Place("P2", 0, 12.4f);
		Run("wait 1");
		Assert.Equal((1, 1), (rectangle.p1score, rectangle.p2score));
		Assert.Equal((0, 1), (circle.p1score, circle.p2score));
	}

	// Player 1 drops a cube into the circle; then a column of eleven reaches above 19, four of
	// them in the rectangle, and two of player 2's cubes lie in the circle.
	void EndMatch()
	{
		// Player one's drop at x 0 comes down to 9.5, and the column at x -5 then runs from 9.5 to
		// 19.5 in unit steps.
		Run("click 400 330", "wait 21", "click 10 10", "wait 50");
		for (int height = 0; height < 11; height++)
		{
			Place("P1", -5, 9.5f + height);
		}
		Place("P2", 3, 9.5f);
		Place("P2", 5, 9.5f);
	}

	[Fact]
	public void ACubeAboveNineteenShowsTheTotalsAndTheNextClickEndsTheMatch()
	{
		EndMatch();
		// One frame after the column is placed, the totals show and the cursor comes back; the
		// match ends only with the next click.
		string screen = Run("wait 1");
		Assert.Contains("label Player 1: 5 (360, 220, 80, 20)\n", screen);
		Assert.Contains("label Player 2: 2 (360, 240, 80, 20)\n", screen);
		Assert.EndsWith("cursor shown\n", screen);
		Assert.Equal(1, GUIScript.gameState);
		Run("click 10 10");
		Assert.Equal(2, GUIScript.gameState);
	}

	[Fact]
	public void GameOverShowsTheTotalsClearsTheMatchAndKeepsTheStack()
	{
		EndMatch();
		// After game over the menu is drawn invisible, the match objects are gone and the counters
		// are zeroed. The eleven placed cubes and the dropped one remain without a Rigidbody, so
		// the top of the stack stays at 19.5.
		string screen = Run("wait 1", "click 10 10", "wait 10");
		Assert.Contains("label Player 1: 5 (360, 220, 80, 20)\nlabel Player 2: 2 (360, 240, 80, 20)\nbutton 1 Player (333, 273.97, 200, 40) invisible", screen);
		Assert.Contains("titles shown: 44 of 58", screen);
		Assert.DoesNotContain("text t", screen);
		Assert.All(new[] { "d1", "d2", "t1", "t2", "score" }, name => Assert.Null(GameObject.Find(name)));
		Assert.Equal((0, 0, 0), (DropScript.currentPlayer, DropScript.turnChange1, DropScript.nextCubeNumber));
		GameObject[] cubes = GameObject.FindGameObjectsWithTag("P1");
		Assert.Equal(12, cubes.Length);
		Assert.All(cubes, cube => Assert.Null(cube.GetComponent<Rigidbody>()));
		Assert.Equal(19.5f, cubes.Max(cube => cube.transform.position.y));
	}

	[Fact]
	public void OnePlayerAfterGameOverClearsTheCubesAndStartsAgainWithPlayerOne()
	{
		EndMatch();
		// The new match's cube is seen one frame after it is made at 19: its velocity becomes -25
		// × 0.02 = -0.5, so it sits at 19 - 0.5 × 0.02 = 18.99.
		string screen = Run("wait 1", "click 10 10", "click 400 290", "wait 21", "click 10 10");
		Assert.Contains("text t1: White Turn", screen);
		Assert.Equal("cube P1 x 0 y 18.99", screen.Split('\n').Single(line => line.StartsWith("cube")));
		Assert.Equal(1, GUIScript.gameState);
		Assert.NotNull(GameObject.Find("d2").GetComponent<AIScript>());
	}
}
