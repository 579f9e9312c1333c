/*
 * Plays whole rounds through the Play helper on top of the stub PlayerLoop, then checks the game's
 * static state, the reel and scarab materials, the cameras and which buttons are drawn on screen.
 * Most tests begin at the pick screen that PickScreen reaches, so they share its seeded first
 * spin. Frames advance only through Play.Wait, Play.Spins or PlayerLoop.Frame, so an assert sees
 * the state left by the last frame run.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BaseGameTests
{
	// Seed 12 lands three scatters on the first spin.
	static pickscreen PickScreen(string mode = "Quick")
	{
		Play.Round(mode, seed: 12);
		Play.Spins(1);
		Play.Wait(3);
		return Play.Get<pickscreen>();
	}

	[Fact]
	public void QuickRoundEndsOnTheHighScoreScreen()
	{
		Play.Round("Quick", name: "Bob");
		Play.Spins(15);
		Play.Wait(3);
		highquick table = Play.Get<highquick>();
		Assert.True(Play.Get<GameInit>().hscam.enabled);
		Assert.Equal(("Bob", "100"), (table.quickpos1name.text, table.quickpos1val.text));
		// The top entry is expected to take only the alphas 0 and 1 over 1.5 seconds, so it blinks
		// rather than fades.
		Assert.Equal(new HashSet<float> { 0, 1 }, Play.AlphasOver(table.quickpos1name, 1.5));
		Play.Press("Again");
		Play.Wait(4);
		// Again starts a fresh round in the base game, level 2, with the 15 games that newround
		// sets.
		Assert.Equal((2, 15), (GameInit.level, GameInit.gamesleft));
		Assert.False(table.scoreblink);
		Assert.True(Play.OnScreen("Play"));
	}

	[Fact]
	public void ThreeScattersOpenThePickScreenWithThatManyPicks()
	{
		pickscreen picks = PickScreen();
		guibasegame reels = Play.Get<guibasegame>();
		int scatters = 0;
		foreach (GameObject piece in new[] { reels.w1p1, reels.w1p2, reels.w1p3, reels.w2p1, reels.w2p2, reels.w2p3, reels.w3p1 })
			if (piece.renderer.sharedMaterial == Play.Get<GameInit>().symbscatterspriteMaterial) scatters++;
		Assert.Equal(3, scatters);
		Assert.Equal((3, 3, 3), (GameInit.level, ScatterBoard.nrscatter, picks.picksleft));
		Assert.True(Play.Get<GameInit>().featurecam.enabled && !Play.Get<GameInit>().slotcam.enabled);
	}

	[Fact]
	public void ClickedScarabsAddTheirValuesOnce()
	{
		pickscreen picks = PickScreen();
		// Hover only moves the mouse and presses nothing, so freegames and picksleft must stay as
		// they were.
		PlayerLoop.Hover(picks.scarab1);
		PlayerLoop.Frame();
		Assert.Equal((0, 3), (GameInit.freegames, picks.picksleft));
		Play.Click("scarab1");
		Play.Wait(0.3);
		Assert.Equal((picks.valpos1, 2), (GameInit.freegames, picks.picksleft));
		Assert.Equal(0.8f, picks.scarab1.renderer.sharedMaterial.GetTextureOffset("_MainTex").x, 3);
		// A second click on a scarab already picked must neither add its value again nor use a
		// pick.
		Play.Click("scarab1");
		Assert.Equal((picks.valpos1, 2), (GameInit.freegames, picks.picksleft));
	}

	[Fact]
	public void UsedUpPicksRevealTheRestAndStartTheFreeGames()
	{
		pickscreen picks = PickScreen();
		Play.Click("scarab1");
		Play.Click("scarab2");
		Play.Click("scarab3");
		// The sum is taken before Wait, because the values the test reads are the ones the first
		// three clicks revealed.
		int won = picks.valpos1 + picks.valpos2 + picks.valpos3;
		Play.Wait(2);
		Assert.True(picks.scarab7picked);
		Assert.Equal("Ann, you win " + won + " Free Games!!!", picks.textspeech.text);
		Assert.Equal(new HashSet<float> { 0, 1 }, Play.AlphasOver(picks.textspeech, 2.5));
		Play.Wait(4);
		Assert.Equal((4, won), (GameInit.level, GameInit.freegames));
		Assert.True(Play.OnScreen("Play"));
	}

	[Fact]
	public void SpentFreeGamesReturnToTheBaseGameWithTheWinBanner()
	{
		pickscreen picks = PickScreen();
		GUISkin baseskin = Play.Get<guibasegame>().bg2Skinbasegame;
		Play.Click("scarab1");
		Play.Click("scarab2");
		Play.Click("scarab3");
		Play.Wait(8);
		// Credit added during the free games stands in for a win, and the banner is expected to
		// report exactly these 50.
		GameInit.credit += 50;
		Play.Spins(GameInit.freegames);
		Assert.Equal("You win 50\nCredits at Freegame!!!", Play.Get<transition>().transinfotxt.text);
		Play.Wait(6);
		Assert.Equal((2, 0, 0), (GameInit.level, GameInit.freegames, GameInit.winfreegame));
		Assert.Equal("Returning to Basegame", Play.Get<transition>().transinfotxt.text);
		Assert.True(Play.Get<GameInit>().slotcam.enabled && Play.OnScreen("Play"));
		// On the way back the base game must get its own skin again.
		Assert.Same(baseskin, Play.Get<guibasegame>().bg2Skin);
	}

	[Fact]
	public void PickScreenMainThenNoClosesThePanel()
	{
		PickScreen();
		Play.Press("Main");
		Play.Wait(1);
		Assert.True(Play.OnScreen("YES") && Play.OnScreen("No"));
		Play.Press("No");
		Play.Wait(2);
		Assert.False(Play.OnScreen("YES"));
		Assert.True(Play.OnScreen("Main"));
		// No must clear helpaktiv, or every button would stay blocked in level 3.
		Assert.Equal((3, 0), (GameInit.level, GameInit.helpaktiv));
	}

	[Fact]
	public void MainInTheBaseGameReloadsTheSceneIntoTheMenu()
	{
		Play.Round("Quick");
		transition before = Play.Get<transition>();
		Play.Press("Main");
		Play.Wait(4);
		// Main loads the scene anew, so a different transition instance is expected.
		Assert.NotSame(before, Play.Get<transition>());
		Assert.Equal(1, GameInit.level);
		Assert.True(Play.OnScreen("Quick"));
		Assert.False(Play.Get<GameInit>().transitioncam.enabled);
	}

	[Fact]
	public void MagicModeTurnsTheClickedPieceWild()
	{
		Play.Round("Magic");
		guibasegame reels = Play.Get<guibasegame>();
		Material other = reels.w1p1.renderer.sharedMaterial;
		Play.Press("Magic");
		Assert.True(GameInit.inpickmode);
		Play.Click("w2p2");
		Assert.Same(Play.Get<GameInit>().symbwildspriteMaterial, reels.w2p2.renderer.sharedMaterial);
		// Only the clicked piece turns wild, and w1p1 keeps its material.
		Assert.Same(other, reels.w1p1.renderer.sharedMaterial);
		Assert.False(GameInit.inpickmode);
	}

	[Fact]
	public void PickValuesAddDoubleAndTripleOnlyWhilePicksAreOpen()
	{
		pickscreen picks = PickScreen();
		GameInit.freegames = 4;
		picks.valpos1 = 10;
		Play.Click("scarab1");
		// Traced from the asserts: value 10 doubles 4 to 8, value 11 triples 8 to 24, and value 3
		// adds to reach 27.
		Assert.Equal(8, GameInit.freegames);
		// While helpaktiv is 1 a click is ignored and uses no pick.
		GameInit.helpaktiv = 1;
		picks.valpos2 = 11;
		Play.Click("scarab2");
		Assert.Equal(8, GameInit.freegames);
		GameInit.helpaktiv = 0;
		Play.Click("scarab2");
		Assert.Equal(24, GameInit.freegames);
		picks.valpos3 = 3;
		Play.Click("scarab3");
		Assert.Equal((27, 0), (GameInit.freegames, picks.picksleft));
		GameInit.helpaktiv = 0;
		// With picksleft at 0, a further scarab adds nothing, even with helpaktiv cleared.
		Play.Click("scarab4");
		Assert.Equal(27, GameInit.freegames);
	}

	[Fact]
	public void PlayPressedDuringASpinIsIgnored()
	{
		Play.Round("Quick");
		Play.Press("Play");
		// The second press falls inside the running spin, so only one game is used and 15 becomes
		// 14.
		Play.Press("Play");
		Play.Wait(1);
		Assert.Equal(14, GameInit.gamesleft);
	}
}
