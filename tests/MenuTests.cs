/*
 * These tests drive the menu scene through the Play helpers. Each test restarts the game with its
 * statics at their first values and PlayerPrefs emptied, unless keepprefs is set. It then presses
 * labelled buttons, clicks scene objects and advances simulated time. The checks read GameInit
 * statics, which cameras are enabled and which labels are on screen.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void SplashFadesIntoTheMenu()
	{
		Play.Start();
		Play.Wait(1);
		Assert.Equal(0, init_mainmenue.firststart);
		Assert.True(Play.Get<GameInit>().transitioncam.enabled);
		// Three more seconds makes four in all, the same Wait(4) that Play.Round and
		// Play.WallOfFame allow before they press a menu button.
		Play.Wait(3);
		Assert.Equal(1, init_mainmenue.firststart);
		Assert.False(Play.Get<GameInit>().transitioncam.enabled);
		Assert.Equal(1, GameInit.level);
		Assert.Equal(0, GameInit.helpaktiv);
		Assert.True(Play.OnScreen("Quick") && Play.OnScreen("Wall of Fame") && Play.OnScreen("Player"));
	}

	[Fact]
	public void NamedQuickRoundShowsTheBaseGame()
	{
		// Play.Round types the name and presses Quick from menu level 1, so the base game should
		// be level 2.
		Play.Round("Quick", name: "Bob");
		GameInit init = Play.Get<GameInit>();
		transition trans = Play.Get<transition>();
		guibasegame reels = Play.Get<guibasegame>();
		Assert.Equal("Bob", GameInit.playername);
		Assert.Equal(2, GameInit.level);
		Assert.True(init.slotcam.enabled && !init.transitioncam.enabled);
		Assert.Same(trans.gehbasegamemat, trans.gehaeuse.renderer.sharedMaterial);
		// There are eleven base-game materials: symbols 0 to 8, wild and scatter. Each sampled
		// reel piece must show one of them.
		Material[] baseg = { init.symb0basegMaterial, init.symb1basegMaterial, init.symb2basegMaterial, init.symb3basegMaterial, init.symb4basegMaterial,
			init.symb5basegMaterial, init.symb6basegMaterial, init.symb7basegMaterial, init.symb8basegMaterial, init.symbwildbasegMaterial, init.symbscatterbasegMaterial };
		foreach (GameObject piece in new[] { reels.w1p1, reels.w1p6, reels.w2p3, reels.w3p1 })
			Assert.Contains(piece.renderer.sharedMaterial, baseg);
		Assert.Equal("15", init.GuiGamesleft.text);
		Assert.True(Play.OnScreen("Play") && Play.OnScreen("Main"));
	}

	[Fact]
	public void WallOfFameButtonShowsTheWall()
	{
		Play.WallOfFame();
		Assert.Equal(5, GameInit.level);
		Assert.True(Play.Get<GameInit>().wofcam.enabled && !Play.Get<GameInit>().maincamera.enabled);
		Assert.True(Play.OnScreen("Leave"));
	}

	[Fact]
	public void CasinoRoundLeftOnThePickScreenIsResumed()
	{
		// With seed 12, one spin and three seconds are relied on to reach the pick screen, where
		// scarab4 is then picked.
		Play.Round("Casino", seed: 12, name: "Cleo");
		Play.Spins(1);
		Play.Wait(3);
		Play.Click("scarab4");
		pickscreen picks = Play.Get<pickscreen>();
		// This state is kept here so it can be compared after the round is resumed in the next
		// run.
		int value4 = picks.valpos4, value6 = picks.valpos6, left = picks.picksleft, freegames = GameInit.freegames;
		// Main then YES leaves the round mid-pick, and the PlayerPrefs keys checked below show
		// what that saved.
		Play.Press("Main");
		Play.Wait(1);
		Play.Press("YES");
		Play.Wait(4);
		Assert.Equal(1, GameInit.level);
		Assert.True(Play.OnScreen("Casino"));
		Assert.Equal("Cleo", PlayerPrefs.GetString("savcaspos1name"));
		Assert.Equal(1, PlayerPrefs.GetInt("savcaspos1sessnr"));

		// A new run whose quick round leaves its own pick screen: the casino round still comes back
		// from what its YES saved.
		Play.Start(seed: 12, keepprefs: true);
		Play.Wait(4);
		Play.Press("Quick");
		Play.Wait(4);
		Play.Spins(1);
		Play.Wait(3);
		Play.Click("scarab6");
		Play.Press("Main");
		Play.Wait(1);
		Play.Press("YES");
		Play.Wait(4);
		Assert.Equal("Cleo", PlayerPrefs.GetString("savcaspos1name"));
		// The pickscreen is fetched again after the restart, so the checks read this run's object.
		picks = Play.Get<pickscreen>();
		Play.Press("Casino");
		Play.Wait(5);
		Assert.Equal(3, GameInit.level);
		Assert.True(Play.Get<GameInit>().featurecam.enabled);
		Assert.True(picks.scarab4picked && !picks.scarab6picked);
		Assert.Equal((value4, value6, left, freegames), (picks.valpos4, picks.valpos6, picks.picksleft, GameInit.freegames));
		// The resumed round keeps its count of 14 games left, one spin out of 15.
		Assert.Equal(("14", 14), (Play.Get<GameInit>().GuiGamesleft.text, GameInit.gamesleft));
		// Clicking the already picked scarab4 adds nothing, while scarab6 adds the value saved for
		// it.
		Play.Click("scarab4");
		Assert.Equal(freegames, GameInit.freegames);
		Play.Click("scarab6");
		Assert.Equal(freegames + value6, GameInit.freegames);
	}

	[Fact]
	public void ClickWhileTheMenuSlidesIsIgnored()
	{
		Play.Start();
		// Frames are stepped one at a time, up to 1000, until the World button takes a press, so
		// the press lands while helpaktiv is still 1.
		for (int i = 0; i < 1000 && !PlayerLoop.Press("World"); i++) PlayerLoop.Frame();
		Assert.Equal(1, GameInit.helpaktiv);
		PlayerLoop.Frame();
		Play.Wait(3);
		// The press was dropped: the menu stays at level 1 with gamemode 0.
		Assert.Equal(1, GameInit.level);
		Assert.Equal(0, GameInit.gamemode);
		Assert.True(Play.OnScreen("World"));
	}
}
