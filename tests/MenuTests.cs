/*
 * Checks the main menu: where its buttons are drawn, and that 1 Player and 2 Player hide the
 * titles and start a match with the right controls. It also checks what Credits and Exit do, both
 * through GUIScript and through MainMenuScript alone.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void MainMenuShowsTheFourButtonsAndTheCursor()
	{
		string screen = Run("wait 1");
		// These rectangles set the clicks used in the tests: y 290 falls in 1 Player, y 330 in 2
		// Player, x 350 y 430 in Credits and x 450 y 430 in Exit.
		Assert.Contains("button 1 Player (333, 273.97, 200, 40)", screen);
		Assert.Contains("button 2 Player (333, 310.97, 200, 40)", screen);
		Assert.Contains("button Credits (333, 418.98, 100, 30)", screen);
		Assert.Contains("button Exit (428, 418.98, 66, 30)", screen);
		Assert.Contains("titles shown: 44 of 58", screen);
		Assert.EndsWith("cursor shown\n", screen);
	}

	[Theory]
	[InlineData(290, typeof(MouseControl), typeof(AIScript))]
	[InlineData(330, typeof(MouseControl), typeof(KeyboardControl))]
	public void OneOrTwoPlayerHidesTheTitlesAndStartsAMatch(float y, Type control1, Type control2)
	{
		// A cube put into play before the start must be cleared when the match starts.
		GameObject held = Place("P1", 0, 9.5f);
		string screen = Run($"click 400 {y}");
		Assert.Contains("titles shown: 0 of 58", screen);
		Assert.Contains("cursor hidden", screen);
		Assert.DoesNotContain("cube", screen);
		Assert.DoesNotContain(held, Engine.scene);
		Assert.Equal(1, GUIScript.gameState);
		Assert.NotNull(GameObject.Find("d1").GetComponent(control1));
		Assert.NotNull(GameObject.Find("d2").GetComponent(control2));
		Assert.Contains("text t1: Black Turn", screen);
		Assert.Contains("text t2: ", screen);
		Assert.NotNull(GameObject.Find("score").GetComponent<ScoreZoneScript>());
	}

	[Fact]
	public void CreditsLogsAndShowsItsTooltip()
	{
		// Credits leaves the game in state 0 and shows a label.
		string screen = Run("click 350 430");
		Assert.Contains("Credits Clicked", log.ToString());
		Assert.Contains("label Robin Hale", screen);
		Assert.Equal(0, GUIScript.gameState);
	}

	[Fact]
	public void ExitLogsAndEndsTheProgram()
	{
		var output = new StringWriter();
		Console.SetOut(output);
		// Main's first frame sets the time to 0.02 and the click's frame to 0.04. Exit stops the
		// loop, so "wait 5" never runs and no 0.06 appears.
		Console.SetIn(new StringReader("click 450 430\nwait 5\n"));
		Program.Main();
		Assert.Contains("Exit Clicked", log.ToString());
		Assert.DoesNotContain("time 0.06", output.ToString());
		Assert.EndsWith("cursor shown\n", output.ToString());
	}

	[Theory]
	[InlineData(400, 340, "1 Player Clicked")]
	[InlineData(400, 380, "2 Player Clicked")]
	[InlineData(350, 450, "Credits Clicked")]
	[InlineData(450, 450, "Exit Clicked")]
	public void MainMenuScriptLogsEachButton(float x, float y, string logged)
	{
		Engine.Reset();
		// A bare scene holding only MainMenuScript, whose own buttons these coordinates hit.
		new GameObject("Main Camera").AddComponent<MainMenuScript>();
		Assert.True(Program.Run($"click {x} {y}"));
		Assert.Equal(logged + "\n", log.ToString());
		Assert.Equal(logged == "Exit Clicked", Application.quitRequested);
	}

	[Fact]
	public void AClickOnNoButtonOrAnUnknownLineChangesNothing()
	{
		string before = Run("wait 1");
		// Unknown lines run no frame, so the screen stays the same. A click on no button runs one
		// frame, and only the time moves.
		Assert.False(Program.Run("jump 3"));
		Assert.False(Program.Run("click 10"));
		Assert.Equal(before, Program.Show());
		Assert.Equal(before.Replace("time 0.02", "time 0.04"), Run("click 10 10"));
		Assert.Equal(0, GUIScript.gameState);
	}
}
