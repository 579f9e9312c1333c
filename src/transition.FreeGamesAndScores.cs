/*
 * Runs the fade transitions between the base game, free games, the highscore screens, the main
 * menu and other scenes. Each transition fades the transbg overlay's alpha in steps of 0.05 (0.02
 * when a new scene loads). While the overlay is opaque, it swaps cameras, materials and GameInit
 * state. Most transitions are split in two: the first coroutine fades to opaque and then starts
 * its second half, which reconfigures the screen and fades back out. All parts share the static
 * GameInit fields (level, gamemode, credit, credittemp) and the cameras held by initscript.
 */
using UnityEngine;
using System.Collections;

public partial class transition : MonoBehaviour {
	/// <summary>
	/// Color is a struct, so changing col.a alone does nothing to the material; the copy must be
	/// written back through the property. No clamping is done, so alpha can overshoot past 0 or 1.
	/// </summary>
	void setalpha (GameObject target, float alpha)
	{
		Color col = target.renderer.material.color;
		col.a = alpha;
		target.renderer.material.color = col;
	}
	/// <summary>
	/// Second half of entering free games: it snapshots credit, switches symbols to their free-game
	/// look, sets level 4, fades the overlay in, then fades it out.
	/// </summary>
	public IEnumerator  feature1tofreep2 ()
	{
		audio.clip = initscript.freespinsnd;
		audio.Play();
		mainmenuscript.StartCoroutine(mainmenuscript.musiccome());
		// free2base later computes the free-game winnings as credit minus this snapshot. For
		// example, 250 here and 400 on return gives 150.
		GameInit.credittemp = GameInit.credit;
		transbg.renderer.material = transcomemat;
		initscript.maincamera.enabled = true;
		initscript.slotcam.enabled = true;
		initscript.pancam.enabled = true;
		initscript.featurecam.enabled = false;
		initscript.gamerun = 0;
		// The same playbutty/playbuttyinakt pair is set again in free2basep2 and hightobasep2
		// whenever a playable slot screen is entered.
		basegamescript.playbutty = 51;
		basegamescript.playbuttyinakt = -1000;
		// All eleven symbol materials (nine numbered, wild, scatter) switch to free-game variants;
		// free2basep2 and hightobasep2 switch the same eleven back to base-game variants.
		initscript.symb0spriteMaterial = initscript.symb0freegMaterial; 
		initscript.symb1spriteMaterial = initscript.symb1freegMaterial; 
		initscript.symb2spriteMaterial = initscript.symb2freegMaterial;
		initscript.symb3spriteMaterial = initscript.symb3freegMaterial;
		initscript.symb4spriteMaterial = initscript.symb4freegMaterial;
		initscript.symb5spriteMaterial = initscript.symb5freegMaterial;
		initscript.symb6spriteMaterial = initscript.symb6freegMaterial;
		initscript.symb7spriteMaterial = initscript.symb7freegMaterial;
		initscript.symb8spriteMaterial = initscript.symb8freegMaterial;
		initscript.symbwildspriteMaterial = initscript.symbwildfreegMaterial;
		initscript.symbscatterspriteMaterial = initscript.symbscatterfreegMaterial;
		GameInit.level = 4;
		basegamescript.StartCoroutine(basegamescript.setslot());

		// The loop starts from whatever alpha the just-assigned transcomemat carries, not from 0.
		// From 0 it takes about 20 steps of 0.05 s. Breaking at >= 1 skips the last wait.
		while (transbg.renderer.material.color.a <1)
		{
			setalpha(transbg, transbg.renderer.material.color.a + 0.05f);
			if(transbg.renderer.material.color.a >= 1)
			{
				break;
			}
			yield return new WaitForSeconds(0.05f);
		}
		// Snaps to exactly 1 so the fade-out starts fully opaque even if the float sum overshot,
		// e.g. 0.95 + 0.05 landing slightly above 1.
		setalpha(transbg, 1);
		// On reaching 0, the cleanup runs once because of the break: help is cleared, the
		// transition camera is turned off and the layout is brought in.
		while (transbg.renderer.material.color.a >0)
		{
			setalpha(transbg, transbg.renderer.material.color.a - 0.05f);
			if(transbg.renderer.material.color.a <= 0)
			{
				GameInit.helpaktiv = 0;
				initscript.transitioncam.enabled = false;
				basegamescript.StartCoroutine(basegamescript.layoutcome());
				break;
			}
			yield return new WaitForSeconds(0.05f);
		}
		setalpha(transbg, 0);
		
	}
	/// <summary>
	/// Leaves free games: it computes the winnings, blinks a win message if there were any, then
	/// fades the overlay to opaque and hands over to free2basep2.
	/// </summary>
	public IEnumerator free2base ()
	{
		setalpha(mainlogo, 0);
		setalpha(mainlogoitem, 0);
		mainmenuscript.StartCoroutine(mainmenuscript.musicgo());
		// Casino mode (1) shows credits in the games-left field; every other mode keeps the
		// games-left font and resets its panel to the base-game look.
		if(GameInit.gamemode == 1)
		{
			gameleft.font = creditfont;
			gameleft.renderer.material = creditfontmat;
		}
		else
		{
			gameleft.font = gameleftfont;
			gameleft.renderer.material = gameleftfontmat;
			gameleftpan.renderer.material = gameleftpanbasegamemat;
		}
		scatter.setinv();
		// Zero or negative results (credit unchanged or lower) skip the message, and credittemp is
		// then not reset here.
		GameInit.winfreegame = GameInit.credit - GameInit.credittemp;
		initscript.maincamera.enabled = true;
		initscript.slotcam.enabled = false;
		initscript.pancam.enabled = false;
		basegamescript.StartCoroutine(basegamescript.layoutgo());
		initscript.transitioncam.enabled = true;
		transbg.renderer.material = scatter.linedefMaterial;
		setalpha(mainlogo, 0);
		setalpha(mainlogoitem, 0);
		if(GameInit.winfreegame > 0)
		{
			// The blink pattern is on 0.5 s, off 0.25 s, three times, which holds the coroutine
			// for 2.0 s in total before the fade begins.
			transinfotxt.text = "You win " + GameInit.winfreegame + "\nCredits at Freegame!!!";
			setalpha(infotext, 1);
			yield return new WaitForSeconds(0.5f);
			setalpha(infotext, 0);
			yield return new WaitForSeconds(0.25f);
			setalpha(infotext, 1);
			yield return new WaitForSeconds(0.5f);
			setalpha(infotext, 0);
			yield return new WaitForSeconds(0.25f);
			setalpha(infotext, 1);
			yield return new WaitForSeconds(0.5f);
			setalpha(infotext, 0);
			transinfostrg = (("Returning to Basegame"));
			transinfotxt.text = ("Returning to Basegame");
			// The winnings and snapshot are cleared only in the win branch.
			GameInit.winfreegame = 0;
			GameInit.credittemp = 0;
		}
		
		transbg.renderer.material = transcomemat;
		initscript.transitioncam.enabled = true;
		// Unlike feature1tofreep2, alpha is forced to 0 first, so the fade-in always runs fully:
		// about 20 steps of 0.04 s, roughly 0.8 s.
		setalpha(transbg, 0);
		while (transbg.renderer.material.color.a <1)
		{
			setalpha(transbg, transbg.renderer.material.color.a + 0.05f);
			if(transbg.renderer.material.color.a >= 1)
			{
				// Level and win lines are changed only once the overlay is opaque, and free2basep2
				// runs on this component while the break ends this loop.
				GameInit.level = 2;
				linesscript.setwinlines();
				StartCoroutine(free2basep2());
				break;
			}
			yield return new WaitForSeconds(0.04f);
		}
		setalpha(transbg, 1);
	}
	/// <summary>
	/// Second half of leaving free games: it restores the cabinet and symbol materials to base-game
	/// variants, stops the free-spin sound, then fades in and out. If transgomat already carries
	/// alpha 1, the first step reaches 1.05 and breaks without waiting.
	/// </summary>
	public IEnumerator free2basep2 ()
	{
		gehaeuse.renderer.material = gehbasegamemat;
		infoframe.renderer.material = infoframebasegamemat;
		// Casino mode gets the score panel here, while free2base gave it the credit font.
		if(GameInit.gamemode == 1)
		gameleftpan.renderer.material = gameleftscoregamemat;
		else
		gameleftpan.renderer.material = gameleftpanbasegamemat;
		toppanbg.renderer.material = toppanbgbasegamemat;
		infobg.renderer.material = infobgbasegamemat;
		bgslot.renderer.material = bgslotbasegamemat;
		gehaeuseframe.renderer.material = gehframebasegamemat;
		
		basegamescript.bg1Skin = basegamescript.bg1Skinbasegame;
		basegamescript.bg2Skin = basegamescript.bg2Skinbasegame;
		audio.Stop();
		transbg.renderer.material = transgomat;
		initscript.maincamera.enabled = true;
		initscript.slotcam.enabled = true;
		initscript.pancam.enabled = true;
		initscript.gamerun = 0;
		basegamescript.playbutty = 51;
		basegamescript.playbuttyinakt = -1000;
		initscript.symb0spriteMaterial = initscript.symb0basegMaterial; 
		initscript.symb1spriteMaterial = initscript.symb1basegMaterial; 
		initscript.symb2spriteMaterial = initscript.symb2basegMaterial;
		initscript.symb3spriteMaterial = initscript.symb3basegMaterial;
		initscript.symb4spriteMaterial = initscript.symb4basegMaterial;
		initscript.symb5spriteMaterial = initscript.symb5basegMaterial;
		initscript.symb6spriteMaterial = initscript.symb6basegMaterial;
		initscript.symb7spriteMaterial = initscript.symb7basegMaterial;
		initscript.symb8spriteMaterial = initscript.symb8basegMaterial;
		initscript.symbwildspriteMaterial = initscript.symbwildbasegMaterial;
		initscript.symbscatterspriteMaterial = initscript.symbscatterbasegMaterial;
		basegamescript.StartCoroutine(basegamescript.setslot());
		GameInit.level = 2;
		initscript.GuiGamesleft.text = GameInit.gamesleft.ToString();
		while (transbg.renderer.material.color.a < 1)
		{
			setalpha(transbg, transbg.renderer.material.color.a + 0.05f);
			if(transbg.renderer.material.color.a >= 1)
			{
				break;
			}
			yield return new WaitForSeconds(0.04f);
		}
		setalpha(transbg, 1);
		while (transbg.renderer.material.color.a >0)
		{
			setalpha(transbg, transbg.renderer.material.color.a - 0.05f);
			if(transbg.renderer.material.color.a <= 0)
			{
				// Volume is restored from volbuffer divided by 1000 only after the fade-out
				// completes.
				GameInit.volume = GameInit.volbuffer / 1000;	
				initscript.transitioncam.enabled = false;
				basegamescript.StartCoroutine(basegamescript.layoutcome());
				break;
			}
			yield return new WaitForSeconds(0.04f);
		}
		setalpha(transbg, 0);
		
	}
	/// <summary>
	/// Started by ToHighscorePart1 once the overlay is opaque. It plays the highscore sound, shows
	/// the highscore camera, fades out, then starts the quick-highscore buttons whichever mode led
	/// here.
	/// </summary>
	public IEnumerator ToHighscorePart2 ()
	{
		audio.Stop();
		audio.clip = initscript.hiscoresnd;
		audio.Play();
		mainmenuscript.StartCoroutine(mainmenuscript.musiccome());
		transbg.renderer.material = transgomat;
		initscript.maincamera.enabled = false;
		initscript.slotcam.enabled = false;
		initscript.pancam.enabled = false;
		initscript.hscam.enabled = true;
		while (transbg.renderer.material.color.a >0)
		{
			setalpha(transbg, transbg.renderer.material.color.a - 0.05f);
			if(transbg.renderer.material.color.a <= 0)
			{
				initscript.transitioncam.enabled = false;
				hiquick.StartCoroutine(hiquick.buttcome());
				break;
			}
			yield return new WaitForSeconds(0.04f);
		}
		setalpha(transbg, 0);
		
	}
	/// <summary>
	/// First half of opening the highscore screen: it fades the music out, picks the header for the
	/// current mode, fades the overlay from 0 to opaque, and swaps to the highscore camera before
	/// starting part 2.
	/// </summary>
	public IEnumerator ToHighscorePart1 ()
	{
		mainmenuscript.StartCoroutine(mainmenuscript.musicgo());
		transbg.renderer.material = transcomemat;
		initscript.maincamera.enabled = true;
		initscript.slotcam.enabled = true;
		initscript.pancam.enabled = true;
		initscript.gamerun = 0;
		// Only modes 0, 1 and 2 choose a header; any other mode, such as 4, keeps whatever
		// headinvdef held before.
		if(GameInit.gamemode == 0)
			headinvdef = headinvquick;
		if(GameInit.gamemode == 1)
			headinvdef = headinvcas;
		if(GameInit.gamemode == 2)
			headinvdef = headinvmagic;
		headhiscore.renderer.material = headinvdef;
		basegamescript.StartCoroutine(basegamescript.layoutgo());
		initscript.transitioncam.enabled = true;
		setalpha(transbg, 0);
		while (transbg.renderer.material.color.a <1)
		{
			setalpha(transbg, transbg.renderer.material.color.a + 0.05f);
			if(transbg.renderer.material.color.a >= 1)
			{
				// Cameras are switched while the overlay is fully opaque, so the change is hidden;
				// part 2 repeats the same switch.
				initscript.maincamera.enabled = false;
				initscript.slotcam.enabled = false;
				initscript.pancam.enabled = false;
				initscript.hscam.enabled = true;
				StartCoroutine(ToHighscorePart2());
				break;
			}
			yield return new WaitForSeconds(0.04f);
		}
		setalpha(transbg, 1);
		
	}
    /// <summary>
    /// Mirrors ToHighscorePart2 but shows the global score camera and starts no button coroutine
    /// when the fade ends.
    /// </summary>
    public IEnumerator toglobscorep2 ()
    {
        audio.Stop();
        audio.clip = initscript.hiscoresnd;
        audio.Play();
        mainmenuscript.StartCoroutine(mainmenuscript.musiccome());
        transbg.renderer.material = transgomat;
        initscript.maincamera.enabled = false;
        initscript.slotcam.enabled = false;
        initscript.pancam.enabled = false;
        initscript.globscorecam.enabled = true;
        while (transbg.renderer.material.color.a > 0)
        {
            setalpha(transbg, transbg.renderer.material.color.a - 0.05f);
            if (transbg.renderer.material.color.a <= 0)
            {
                initscript.transitioncam.enabled = false;
                break;
            }
            yield return new WaitForSeconds(0.04f);
        }
        setalpha(transbg, 0);

    }
    /// <summary>
    /// Mirrors ToHighscorePart1 without header selection; it fades to opaque, switches to the
    /// global score camera, then starts toglobscorep2.
    /// </summary>
    public IEnumerator toglobscorep1 ()
    {
        mainmenuscript.StartCoroutine(mainmenuscript.musicgo());
        transbg.renderer.material = transcomemat;
        initscript.maincamera.enabled = true;
        initscript.slotcam.enabled = true;
        initscript.pancam.enabled = true;
        initscript.gamerun = 0;

        basegamescript.StartCoroutine(basegamescript.layoutgo());
        initscript.transitioncam.enabled = true;
        transbg.renderer.material = transcomemat;
        initscript.transitioncam.enabled = true;
        setalpha(transbg, 0);
        while (transbg.renderer.material.color.a < 1)
        {
            setalpha(transbg, transbg.renderer.material.color.a + 0.05f);
            if (transbg.renderer.material.color.a >= 1)
            {
                initscript.maincamera.enabled = false;
                initscript.slotcam.enabled = false;
                initscript.pancam.enabled = false;
                initscript.globscorecam.enabled = true;
                StartCoroutine(toglobscorep2());
                break;
            }
            yield return new WaitForSeconds(0.04f);
        }
        setalpha(transbg, 1);

    }
    /// <summary>
    /// Each mode entry refreshes that mode's scores and sets its blink flag before the shared
    /// highscore transition starts.
    /// </summary>
    public void tohsquick ()
	{
		hiquickset.hsquickcheck();
		hiquickset.scoreblink = true;
		StartCoroutine(ToHighscorePart1());
	}
	public void tohsmagic ()
	{
		himagicset.hsmagiccheck();
		himagicset.scoreblink = true;
		StartCoroutine(ToHighscorePart1());
	}
	public void tohscasino ()
	{
		hicasset.hscasinocheck();
		hicasset.scoreblink = true;
		StartCoroutine(ToHighscorePart1());
	}
	/// <summary>
	/// Global scores are prepared before the fade begins.
	/// </summary>
	public void ToHighscoreWorld ()
	{

        higlobal.setglobalscore();
        StartCoroutine(toglobscorep1());
	}
	/// <summary>
	/// First half of returning from highscores to a new base game: it saves values, resets the
	/// cabinet look and fonts, fades to opaque from 0, hides the highscore camera and starts
	/// hightobasep2.
	/// </summary>
	public IEnumerator hightobasep1 ()
	{
		savevals();
		mainmenuscript.StartCoroutine(mainmenuscript.musicgo());
		gehaeuse.renderer.material = gehbasegamemat;
		infoframe.renderer.material = infoframebasegamemat;
		// Here the panel gets the base-game material in every mode, unlike free2basep2, which
		// gives casino mode the score panel.
		gameleftpan.renderer.material = gameleftpanbasegamemat;
		toppanbg.renderer.material = toppanbgbasegamemat;
		infobg.renderer.material = infobgbasegamemat;
		bgslot.renderer.material = bgslotbasegamemat;
		gehaeuseframe.renderer.material = gehframebasegamemat;
		basegamescript.bg1Skin = basegamescript.bg1Skinbasegame;
		basegamescript.bg2Skin = basegamescript.bg2Skinbasegame;
		if(GameInit.gamemode == 1)
		{
			gameleft.font = creditfont;
			gameleft.renderer.material = creditfontmat;
		}
		else
		{
			gameleft.font = gameleftfont;
			gameleft.renderer.material = gameleftfontmat;
		}

		linesscript.setwinlines();
		scatter.setinv();
		transbg.renderer.material = transcomemat;
		initscript.gamerun = 0;
		
		basegamescript.StartCoroutine(basegamescript.layoutgo());
		initscript.transitioncam.enabled = true;
		setalpha(transbg, 0);
		while (transbg.renderer.material.color.a < 1)
		{
			setalpha(transbg, transbg.renderer.material.color.a + 0.05f);
			if(transbg.renderer.material.color.a >= 1)
			{
				initscript.hscam.enabled = false;
				StartCoroutine(hightobasep2());
				break;
			}
			yield return new WaitForSeconds(0.05f);
		}
		setalpha(transbg, 1);
	}
	
	/// <summary>
	/// Second half of returning from highscores: it resets the session for the current mode,
	/// restores base-game symbols and refreshes the games-left display.
	/// </summary>
	public IEnumerator hightobasep2 ()
	{
		audio.Stop();
		mainmenuscript.StartCoroutine(mainmenuscript.musiccome());
		transbg.renderer.material = transgomat;
		initscript.maincamera.enabled = true;
		initscript.slotcam.enabled = true;
		initscript.pancam.enabled = true;
		initscript.gamerun = 0;
		basegamescript.playbutty = 51;
		basegamescript.playbuttyinakt = -1000;
		GameInit.level = 2;
		
		// These checks run in sequence, but none of the blocks changes gamemode to another checked
		// value, so at most one block applies. Modes 0, 2 and 4 reset to 15 games, 100 credit and
		// no last win. Mode 1 additionally resets the casino fields to 100. Any other mode keeps
		// its values.
		if(GameInit.gamemode == 0)
		{
			GameInit.level = 2;
			GameInit.gamemode = 0;
			GameInit.gamesleft = 15;
			GameInit.credit = 100;
			GameInit.lastwin = 0;
		}
		if(GameInit.gamemode == 1)
		{
			GameInit.casrecall = 0;
			GameInit.level = 2;
			GameInit.credit = 100;
			GameInit.cascredit = 100;
			GameInit.cashighscore = 100;
			GameInit.level = 2;
			GameInit.gamesleft = 15;
			GameInit.credit = 100;
			GameInit.lastwin = 0;
		}
		if(GameInit.gamemode == 2)
		{
			GameInit.level = 2;
			GameInit.gamesleft = 15;
			GameInit.credit = 100;
			GameInit.lastwin = 0;
		}
		if(GameInit.gamemode == 4)
		{
			GameInit.level = 2;
			GameInit.gamesleft = 15;
			GameInit.credit = 100;
			GameInit.lastwin = 0;
		}
		initscript.symb0spriteMaterial = initscript.symb0basegMaterial; 
		initscript.symb1spriteMaterial = initscript.symb1basegMaterial; 
		initscript.symb2spriteMaterial = initscript.symb2basegMaterial;
		initscript.symb3spriteMaterial = initscript.symb3basegMaterial;
		initscript.symb4spriteMaterial = initscript.symb4basegMaterial;
		initscript.symb5spriteMaterial = initscript.symb5basegMaterial;
		initscript.symb6spriteMaterial = initscript.symb6basegMaterial;
		initscript.symb7spriteMaterial = initscript.symb7basegMaterial;
		initscript.symb8spriteMaterial = initscript.symb8basegMaterial;
		initscript.symbwildspriteMaterial = initscript.symbwildbasegMaterial;
		initscript.symbscatterspriteMaterial = initscript.symbscatterbasegMaterial;
		basegamescript.StartCoroutine(basegamescript.setslot());
		linesscript.setwinlines();
		GameInit.level = 2;
		// Shows the freshly reset count, e.g. "15" after any of the reset blocks.
		initscript.GuiGamesleft.text = GameInit.gamesleft.ToString();
		basegamescript.StartCoroutine(basegamescript.layoutgo());
		initscript.transitioncam.enabled = true;
		// Alpha is set back to 0 even though part 1 left the overlay opaque, so a full fade-in of
		// about 20 steps of 0.05 s runs before the fade-out.
		setalpha(transbg, 0);
		while (transbg.renderer.material.color.a < 1)
		{
			setalpha(transbg, transbg.renderer.material.color.a + 0.05f);
			if(transbg.renderer.material.color.a >= 1)
			{
				break;
			}
			yield return new WaitForSeconds(0.05f);
		}
		setalpha(transbg, 1);
		while (transbg.renderer.material.color.a >0)
		{
			setalpha(transbg, transbg.renderer.material.color.a - 0.05f);
			if(transbg.renderer.material.color.a <= 0)
			{
				initscript.transitioncam.enabled = false;
				basegamescript.StartCoroutine(basegamescript.layoutcome());
				break;
			}
			yield return new WaitForSeconds(0.05f);
		}
		setalpha(transbg, 0);
	}
	/// <summary>
	/// Second half of returning to the main menu: it plays the main theme, makes the logos visible,
	/// sets level 1 and fades out, then brings in the menu and enter elements.
	/// </summary>
	public IEnumerator hightomainp2 ()
	{
		audio.Stop();
		audio.clip = initscript.mainthemesnd;
		audio.Play();
		mainmenuscript.StartCoroutine(mainmenuscript.musiccome());
		transbg.renderer.material = transgomat;
		initscript.maincamera.enabled = true;

		setalpha(mainlogo, 1);
		setalpha(mainlogoitem, 1);
		bgslot.renderer.material = bgslotbasegamemat;
		GameInit.level = 1;
		while (transbg.renderer.material.color.a >0)
		{
			setalpha(transbg, transbg.renderer.material.color.a - 0.05f);
			if(transbg.renderer.material.color.a <= 0)
			{
				initscript.transitioncam.enabled = false;
				mainmenuscript.StartCoroutine(mainmenuscript.menuecome());
				mainmenuscript.StartCoroutine(mainmenuscript.entercome());
				break;
			}
			yield return new WaitForSeconds(0.05f);
		}
		setalpha(transbg, 0);
		
	}
	/// <summary>
	/// Saves values, then fades the overlay from 0 to opaque. At full opacity it starts
	/// hightomainp2 and turns off the highscore camera.
	/// </summary>
	public IEnumerator hightomain ()
	{
		savevals();
		mainmenuscript.StartCoroutine(mainmenuscript.musicgo());
		transbg.renderer.material = transcomemat;
		initscript.transitioncam.enabled = true;
		setalpha(transbg, 0);
		while (transbg.renderer.material.color.a <1)
		{
			setalpha(transbg, transbg.renderer.material.color.a + 0.05f);
			if(transbg.renderer.material.color.a >= 1)
			{
				StartCoroutine(hightomainp2());
				initscript.hscam.enabled = false;
				break;
			}
			yield return new WaitForSeconds(0.05f);
		}
		setalpha(transbg, 1);
		
	}
	
	/// <summary>
	/// Fades the overlay in steps of 0.02 every 0.04 s, about 50 steps or 2 s, then loads another
	/// scene: from level 1 it first sends the menu away and waits 0.5 s, then loads "wof". Levels 3
	/// and 5 load "mainmenue". Any other level only clears the overlay.
	/// </summary>
	public IEnumerator FadeTransout ()
	{
		setalpha(transbg, 0);
		if(GameInit.level == 1)
		{
			mainmenuscript.StartCoroutine(mainmenuscript.menuego());
			mainmenuscript.StartCoroutine(mainmenuscript.entergo());
			yield return new WaitForSeconds(0.5f);
			while (transbg.renderer.material.color.a <1)
			{
				setalpha(transbg, transbg.renderer.material.color.a + 0.02f);
				if(transbg.renderer.material.color.a >= 1)
				{
					// There is no break here: after loading, the loop waits once more and then
					// exits because alpha is already 1.
					setalpha(transbg, 1);
					Application.LoadLevel("wof");
				}
				yield return new WaitForSeconds(0.04f);
			}
		}
		if(GameInit.level == 3)
		{
			while (transbg.renderer.material.color.a <1)
			{
				setalpha(transbg, transbg.renderer.material.color.a + 0.02f);
				if(transbg.renderer.material.color.a >= 1)
				{
					setalpha(transbg, 1);
					Application.LoadLevel("mainmenue");
				}
				yield return new WaitForSeconds(0.04f);
			}
		}
		if(GameInit.level == 5)
		{
			while (transbg.renderer.material.color.a <1)
			{
				setalpha(transbg, transbg.renderer.material.color.a + 0.02f);
				if(transbg.renderer.material.color.a >= 1)
				{
					setalpha(transbg, 1);
					Application.LoadLevel("mainmenue");
				}
				yield return new WaitForSeconds(0.04f);
			}
		}
	}
}
