/*
 * These tests cover the score tables. Casino, quick and magic rows are filled when a round ends
 * and come back from PlayerPrefs in a later run. The wall of fame shows the local tables and a
 * world list fetched from scoreurl. Tests that need the world list run a local ScoreServer, and
 * the others keep the default URL on port 9, where no server is expected, so the fetch fails. The
 * last test calls hscasinocheck directly on hand-set rows to trace how the table ranks scores.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ScoreTests
{
	/// <summary>
	/// The wall's turn is measured as the y Euler angle of its center object.
	/// </summary>
	static float WallAngle()
	{
		return Play.Get<walloffame>().center.transform.eulerAngles.y;
	}

	[Fact]
	public void CasinoRoundEndPutsTheCreditInTheTableBlinking()
	{
		Play.Round("Casino", name: "Cleo");
		// Fifteen spins use up all the games a round starts with, and three more seconds let the
		// round end.
		Play.Spins(15);
		Play.Wait(3);
		highcasino table = Play.Get<highcasino>();
		Assert.Equal(("Cleo", "100", 1), (table.caspos1name.text, table.caspos1val.text, GameInit.casp1sessnr));
		Assert.Equal(1, GameInit.caslevel);
		// An alpha set of exactly 0 and 1 over 1.5 seconds means the row's value blinks between
		// hidden and fully shown.
		Assert.Equal(new HashSet<float> { 0, 1 }, Play.AlphasOver(table.caspos1val, 1.5));
		// Again stops the blink; the next round's row blinks in its turn.
		Play.Press("Again");
		Play.Wait(4);
		Play.Spins(15);
		Play.Wait(3);
		Assert.Equal(new HashSet<float> { 0, 1 }, Play.AlphasOver(table.caspos1val, 1.5));
		Play.Press("Main");
		Play.Wait(4);
		Assert.Equal(1, GameInit.level);
		Assert.True(Play.OnScreen("Casino"));
	}

	[Fact]
	public void WallOfFameMarksTheSessionAndLoadsTheWorldList()
	{
		// The server is seeded with Zed at 500 through a form post, and a null error confirms the
		// post went through.
		using var server = new ScoreServer.Server();
		var form = new WWWForm();
		form.AddField("name", "Zed");
		form.AddField("score", 500);
		Assert.Null(new WWW(server.url, form).error);
		Play.Round("Casino", name: "Cleo", scoreurl: server.url);
		Play.Spins(15);
		Play.Wait(3);
		Play.Press("Main");
		Play.Wait(4);
		Play.Press("Wall of Fame");
		Play.Wait(4);
		walloffame wall = Play.Get<walloffame>();
		Assert.Equal("Cleo", wall.caspos1name.text);
		// The actualmat material marks the row of the current session, and the other rows keep
		// standartmat.
		Assert.Same(wall.actualmat, wall.caspos1name.renderer.sharedMaterial);
		Assert.Same(wall.standartmat, wall.caspos2name.renderer.sharedMaterial);
		Assert.Equal("High Score Loaded", wall.worldinfotext.text);
		// World positions with no entry show "-".
		Assert.Equal(("Zed", "500", "-"), (wall.worldpos1name.text, wall.worldpos1val.text, wall.worldpos2name.text));
	}

	[Fact]
	public void TablesComeBackInTheNextRun()
	{
		// Seed 2 lands no three scatters in either round.
		Play.Round("Quick", seed: 2, name: "Hal");
		Play.Spins(15);
		Play.Wait(3);
		Play.Press("Main");
		Play.Wait(4);
		Play.Press("Magic");
		Play.Wait(4);
		Play.Spins(15);
		Play.Wait(3);
		Play.Press("Main");
		Play.Wait(4);
		// Start with keepprefs resets the statics but keeps PlayerPrefs, so the tables can only
		// come back from what was saved.
		Play.Start(keepprefs: true);
		Play.Wait(4);
		Play.Press("Wall of Fame");
		Play.Wait(4);
		walloffame wall = Play.Get<walloffame>();
		Assert.Equal(("Hal", "100"), (wall.quickpos1name.text, wall.quickpos1val.text));
		Assert.Equal(("Hal", "100"), (wall.magicpos1name.text, wall.magicpos1val.text));
	}

	[Fact]
	public void WallOfFameWithoutTheServerShowsTheError()
	{
		Play.WallOfFame();
		Assert.Equal("Error getting High Score:", Play.Get<walloffame>().worldinfotext.text);
	}

	[Fact]
	public void DragTurnsTheWallAndTheBrakeBringsItToRest()
	{
		Play.WallOfFame();
		float rest = WallAngle();
		// A 100-unit drag turns the wall within one frame. The later frames check that it keeps
		// turning after the drag.
		PlayerLoop.Drag(100);
		PlayerLoop.Frame();
		float dragged = WallAngle();
		Assert.NotEqual(rest, dragged);
		PlayerLoop.Frame();
		Play.Wait(0.1);
		Assert.NotEqual(dragged, WallAngle());
		// After two seconds the brake has stopped it: the angle then holds for another second and
		// touched is cleared.
		Play.Wait(2);
		float braked = WallAngle();
		Play.Wait(1);
		Assert.Equal(braked, WallAngle());
		Assert.False(Play.Get<walloffame>().touched);
	}

	[Fact]
	public void LeaveReturnsToTheMenu()
	{
		Play.WallOfFame();
		Play.Press("Leave");
		Play.Wait(4);
		Assert.Equal(1, GameInit.level);
		Assert.True(Play.Get<GameInit>().maincamera.enabled && !Play.Get<GameInit>().wofcam.enabled);
		Assert.True(Play.OnScreen("Quick"));
	}

	[Fact]
	public void WorldRoundSubmitsOnceAndLeadsToANewRound()
	{
		using var server = new ScoreServer.Server();
		Play.Round("World", seed: 5, name: "Wanda", scoreurl: server.url);
		Play.Spins(15);
		Play.Wait(3);
		globalhighscore world = Play.Get<globalhighscore>();
		Assert.True(Play.Get<GameInit>().globscorecam.enabled);
		Assert.Equal("Wanda: 100", world.playerscore.text);
		GameObject submit = Play.Get<submit>().buttonsub;
		PlayerLoop.Click(submit);
		Play.Wait(0.5);
		Assert.Equal(("Wanda", "100", 100), (world.worldpos1name.text, world.worldpos1val.text, GameInit.worldpos1val));
		// A second click must not submit again. The server's list holds one entry and four empty
		// "-,0" slots.
		PlayerLoop.Click(submit);
		Play.Wait(0.5);
		Assert.Equal("Wanda,100,-,0,-,0,-,0,-,0", new WWW(server.url).text);
		Play.Press("Again");
		Play.Wait(4);
		Assert.Equal((2, 15), (GameInit.level, GameInit.gamesleft));
		Assert.True(Play.OnScreen("Play"));
	}

	[Fact]
	public void CasinoTableRanksTiesAboveKeepsLowScoresOutAndMovesSessionRows()
	{
		Play.Start();
		highcasino table = Play.Get<highcasino>();
		(GameInit.caspos1name, GameInit.caspos1val, GameInit.casp1sessnr) = ("A", 500, 1);
		(GameInit.caspos2name, GameInit.caspos2val, GameInit.casp2sessnr) = ("B", 400, 2);
		(GameInit.caspos3name, GameInit.caspos3val, GameInit.casp3sessnr) = ("C", 300, 3);
		(GameInit.caspos4name, GameInit.caspos4val, GameInit.casp4sessnr) = ("D", 200, 4);
		(GameInit.caspos5name, GameInit.caspos5val, GameInit.casp5sessnr) = ("E", 100, 5);
		(GameInit.playername, GameInit.cassessionnr, GameInit.credit) = ("New", 9, 300);
		// A credit of 300 ties C's 300 and goes above it into row 3. C and D shift down to rows 4
		// and 5, and E drops out.
		table.hscasinocheck();
		Assert.Equal(("New", 300, 9), (GameInit.caspos3name, GameInit.caspos3val, GameInit.casp3sessnr));
		Assert.Equal(("C", 300, 3), (GameInit.caspos4name, GameInit.caspos4val, GameInit.casp4sessnr));
		Assert.Equal(("D", 200, 4), (GameInit.caspos5name, GameInit.caspos5val, GameInit.casp5sessnr));
		GameInit.cassessionnr = 10;
		GameInit.credit = 150;
		// A credit of 150 is below the lowest row's 200, so the rows stay as they are and the
		// shown row 5 text still reads D.
		table.hscasinocheck();
		Assert.Equal(("D", 200, 4), (GameInit.caspos5name, GameInit.caspos5val, GameInit.casp5sessnr));
		Assert.Equal("D", table.caspos5name.text);
		// Session 9 was left at 300 and ends at 450: its one row moves up.
		(GameInit.cassessionnr, GameInit.credit) = (9, 450);
		table.hscasinocheck();
		// A credit of 450 beats B's 400 but not A's 500. The session's old row 3 entry is dropped
		// and reinserted at row 2, so B, C and D follow unchanged.
		Assert.Equal(("New", 450, 9), (GameInit.caspos2name, GameInit.caspos2val, GameInit.casp2sessnr));
		Assert.Equal(("B", "C", "D"), (GameInit.caspos3name, GameInit.caspos4name, GameInit.caspos5name));
	}
}
