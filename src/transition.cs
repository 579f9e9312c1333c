/*
 * Drives the screen changes between the splash, main menu, walloffame screen and base game by
 * fading a full-screen overlay (transbg), or the main logo, in 0.05 alpha steps inside coroutines.
 * Several moves come in two parts: the first fades the overlay in with transcomemat and switches
 * state, then starts the second, which swaps cameras, music and materials, fades the overlay out
 * and starts the entry coroutines of the menu, walloffame or base-game script. Start picks the
 * splash or the return path from init_mainmenue.firststart, and the splash sets that flag to 1.
 * Saved casino values come from PlayerPrefs and overwrite GameInit statics only when their key
 * exists.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public partial class transition : MonoBehaviour
{
	/// <summary>
	/// Full-screen overlay whose material alpha most transitions here move; they enable
	/// initscript.transitioncam before fading it in and disable that camera once it has faded out.
	/// </summary>
	public GameObject transbg;
	public Material splashmat;
	/// <summary>
	/// Each part from here down to toppanbg has a free-game and a base-game material;
	/// recalllevel2p2 puts the base-game ones on.
	/// </summary>
	public GameObject bgslot;
	public Material bgslotfreegamemat;
	public Material bgslotbasegamemat;
	
	public GameObject gehaeuse;
	public Material gehfreegamemat;
	public Material gehbasegamemat;
	public GameObject gehaeuseframe;
	public Material gehframefreegamemat;
	public Material gehframebasegamemat;
	
	
	public GameObject infobg;
	public Material infobgfreegamemat;
	public Material infobgbasegamemat;
	
	public GameObject infoframe;
	public Material infoframefreegamemat;
	public Material infoframebasegamemat;
	
	public GameObject gameleftpan;
	public Material gameleftpanfreegamemat;
	public Material gameleftpanbasegamemat;
	/// <summary>
	/// recalllevel2p2 puts this on the left panel instead of gameleftpanbasegamemat.
	/// </summary>
	public Material gameleftscoregamemat;
	
	public GameObject toppanbg;
	public Material toppanbgfreegamemat;
	public Material toppanbgbasegamemat;
	
	/// <summary>
	/// recalllevel2p2 switches this text to creditfont and creditfontmat.
	/// </summary>
	public TextMesh gameleft;
	public Font gameleftfont;
	public Material gameleftfontmat;
	public Font creditfont;
	public Material creditfontmat;
	
	/// <summary>
	/// The coroutines of these scripts are started on their own objects with their StartCoroutine,
	/// not on this component, so they run under those objects.
	/// </summary>
	public GameInit initscript;
	public init_mainmenue mainmenuscript;
	public walloffame wofscript;
	public guibasegame basegamescript;
	public guipickscreen pickscreenscript;
	public pickscreen feature1script;
	public ScatterBoard scatter;
	public guihiquick hiquick;
	public highquick hiquickset;
	public guihimagic himagic;
	public highmagic himagicset;
	public linemani linesscript;
	public guihicas hicas;
	public highcasino hicasset;
	public globalhighscore higlobal;
	public scarabpick scrscab1;
	public scarabpick scrscab2;
	public scarabpick scrscab3;
	public scarabpick scrscab4;
	public scarabpick scrscab5;
	public scarabpick scrscab6;
	public scarabpick scrscab7;
	
	//splashscreen
	[System.NonSerialized]
	public static string transinfostrg = "test";
	public int fadeDirection = -1;
	public GameObject infotext;
	public float startDelay = 0;
	public float fadeDuration;
	public TextMesh transinfotxt;
	
	public Material headinvdef;
	public Material headinvcas;
	public Material headinvmagic;
	public Material headinvquick;
	public GameObject headhiscore;
	
	/// <summary>
	/// Transitions set its alpha to 1 when the menu returns and to 0 while the overlay covers the
	/// screen.
	/// </summary>
	public GameObject mainlogo;
	public GameObject mainlogoitem;	
	
	/// <summary>
	/// transcomemat is the overlay faded in when leaving a screen; transgomat is the one faded out
	/// on arrival, though woftomain2 fades transcomemat out instead.
	/// </summary>
	public Material transcomemat;
	public Material transgomat;
	
	/// <summary>
	/// Color is a struct, so the copy read from mat.color is changed and then written back;
	/// assigning mat.color.a directly would not compile.
	/// </summary>
	private static void SetAlpha(Material mat, float alpha)
	{
		Color color = mat.color;
		color.a = alpha;
		mat.color = color;
	}
	
	/// <summary>
	/// Resets both GameInit flags, then shows the splash only while firststart is 0; later starts
	/// take transbase2mainp2, which also restarts the main theme.
	/// </summary>
	public void Start()
	{
		
		GameInit.intransition = false;
		GameInit.helpaktiv = 0;
		
		if(init_mainmenue.firststart == 0)
		{
			StartCoroutine(splashfade());
		}
		else
		{
			StartCoroutine (transbase2mainp2());
		}
		
	}
	
	
	
	/// <summary>
	/// Shows the overlay with transgomat and fades the logo from 1 to 0 before starting the menu
	/// coroutines.
	/// </summary>
	public IEnumerator transmaingo()
	{
		initscript.transitioncam.enabled = true;
		transbg.renderer.material = transgomat;
		initscript.maincamera.enabled = true;
		
		//logo start alpha 1
		SetAlpha(mainlogo.renderer.material, 1);
		
		// The overlay texture is treated as a 4 by 4 sheet: scale 1/4 and offset (0, 0.75) show
		// the tile whose v runs from 0.75 to 1.
		int uvAnimationTileX = 4; 
		int uvAnimationTileY = 4; 
		
		float posx = 0;
		float posy = 0.75f;
		Vector2 offset = new Vector2(posx,posy);
		Vector2 size = new Vector2(1.0f/uvAnimationTileX,1.0f/uvAnimationTileY);
		
		transbg.renderer.material.SetTextureOffset ("_MainTex", offset);
		transbg.renderer.material.SetTextureScale ("_MainTex", size);
		
		
		// Alpha drops by 0.05 every 0.04 s, about 20 steps or 0.8 s; the menu coroutines start
		// only in the step where alpha goes below 0, which is then clamped back to 0.
		while(mainlogo.renderer.material.color.a >0)
		{
			SetAlpha(mainlogo.renderer.material, mainlogo.renderer.material.color.a - 0.05f);
			if(mainlogo.renderer.material.color.a < 0) 
			{
				SetAlpha(mainlogo.renderer.material, 0);
				mainmenuscript.StartCoroutine(mainmenuscript.menuecome());
				mainmenuscript.StartCoroutine(mainmenuscript.entercome());
				yield break;
			}
			yield return new WaitForSeconds (0.04f);
		}
	}
	
	
	
	
	public IEnumerator splashfade()
	{
			// splashmat is put on before its alpha is set, so the fade below starts from 1 whatever
			// alpha an earlier fade left it.
			transbg.renderer.material = splashmat;
			SetAlpha(transbg.renderer.material, 1);
			// The splash stays fully opaque for 2 seconds before the same 0.05 per 0.04 s
			// fade-out.
			yield return new WaitForSeconds (2);
			while(transbg.renderer.material.color.a > 0)
			{
				SetAlpha(transbg.renderer.material, transbg.renderer.material.color.a - 0.05f);
				if(transbg.renderer.material.color.a < 0) 
				{
					initscript.transitioncam.enabled = false;
					mainmenuscript.StartCoroutine(mainmenuscript.menuecome());
					mainmenuscript.StartCoroutine(mainmenuscript.entercome());
					// Marks the splash as shown so the next Start takes transbase2mainp2.
					init_mainmenue.firststart = 1;
					yield break;
				}
				yield return new WaitForSeconds (0.04f);
			}
			


}

	/// <summary>
	/// Arrival at the main menu: the logo is set opaque and the transgomat overlay fades from 1 to
	/// 0, after which the menu coroutines start.
	/// </summary>
	public IEnumerator transbase2mainp2()
	{
		transbg.renderer.material = transgomat;
		initscript.maincamera.enabled = true;
		
		// The main theme restarts from the beginning on this object's AudioSource before the menu
		// script runs musiccome.
		audio.Stop();
		audio.clip = initscript.mainthemesnd;
		audio.Play();
		mainmenuscript.StartCoroutine(mainmenuscript.musiccome());
		
		//logo start alpha 1 
		SetAlpha(mainlogo.renderer.material, 1);
		SetAlpha(mainlogoitem.renderer.material, 1);
		
		transbg.renderer.material = transgomat;
		
		SetAlpha(transbg.renderer.material, 1);
		
		while(transbg.renderer.material.color.a >0)
		{
			SetAlpha(transbg.renderer.material, transbg.renderer.material.color.a - 0.05f);
			if(transbg.renderer.material.color.a < 0) 
			{
				SetAlpha(transbg.renderer.material, 0);
				initscript.transitioncam.enabled = false;
				mainmenuscript.StartCoroutine(mainmenuscript.menuecome());
				mainmenuscript.StartCoroutine(mainmenuscript.entercome());
				yield break;
			}
			
			yield return new WaitForSeconds (0.04f);
		}
	}
	
	
	
	/// <summary>
	/// Leaves for the gameflat scene: savevals runs first, level is set to 1, and the overlay fades
	/// in by 0.05 per frame instead of per 0.04 s.
	/// </summary>
	public IEnumerator transbase2main()
	{
		savevals();
		transbg.renderer.material = transcomemat;
		initscript.transitioncam.enabled = true;
		
		GameInit.level = 1;
		SetAlpha(transbg.renderer.material, 0);
		while(transbg.renderer.material.color.a <1)
		{
			SetAlpha(transbg.renderer.material, transbg.renderer.material.color.a + 0.05f);
			// Once alpha passes 1 the scene load is requested, and the loop then ends because its
			// condition no longer holds.
			if(transbg.renderer.material.color.a > 1) Application.LoadLevel("gameflat");
			yield return null;
		}
	}
	
	/// <summary>
	/// Second part of woftomain, started once its overlay is fully opaque; it swaps back to the
	/// main camera and fades transcomemat out from 1.
	/// </summary>
	public IEnumerator woftomain2()
	{
		
		audio.Stop();
		audio.clip = initscript.mainthemesnd;
		audio.Play();
		mainmenuscript.StartCoroutine(mainmenuscript.musiccome());
		
		initscript.wofcam.enabled = false;
		initscript.maincamera.enabled = true;
		
		transbg.renderer.material = transcomemat;
		SetAlpha(mainlogo.renderer.material, 1);
		SetAlpha(transbg.renderer.material, 1);
		while(transbg.renderer.material.color.a >0)
		{
			SetAlpha(transbg.renderer.material, transbg.renderer.material.color.a - 0.05f);
			if(transbg.renderer.material.color.a < 0) 
			{
				initscript.transitioncam.enabled = false;
				mainmenuscript.StartCoroutine(mainmenuscript.menuecome());
				mainmenuscript.StartCoroutine(mainmenuscript.entercome());
				SetAlpha(transbg.renderer.material, 0);
				yield break;
			}
			
			yield return new WaitForSeconds (0.04f);
		}
	}
	
	
	/// <summary>
	/// First part of the return from the walloffame screen: music fades via musicgo while the
	/// overlay fades in, and woftomain2 takes over once alpha passes 1.
	/// </summary>
	public IEnumerator woftomain()
	{
		mainmenuscript.StartCoroutine(mainmenuscript.musicgo());
		transbg.renderer.material = transcomemat;
		initscript.transitioncam.enabled = true;
		GameInit.level = 1;
		// The logo is hidden behind the overlay; woftomain2 sets it back to 1.
		SetAlpha(mainlogo.renderer.material, 0);
		
		SetAlpha(transbg.renderer.material, 0);
		while(transbg.renderer.material.color.a <1)
		{
			SetAlpha(transbg.renderer.material, transbg.renderer.material.color.a + 0.05f);
			if(transbg.renderer.material.color.a > 1) 
			{
				StartCoroutine(woftomain2());
				yield break;
			}
			yield return new WaitForSeconds (0.04f);
		}
	}
	
	
	
	
	/// <summary>
	/// Second part of maintowof: plays the hiscore sound, shows the walloffame camera instead of
	/// the main one and fades transgomat out.
	/// </summary>
	public IEnumerator maintowof2()
	{
		audio.Stop();
		audio.clip = initscript.hiscoresnd;
		audio.Play();
		
		mainmenuscript.StartCoroutine(mainmenuscript.musiccome());
		
		initscript.wofcam.enabled = true;
		initscript.maincamera.enabled = false;
		
		transbg.renderer.material = transgomat;
		SetAlpha(transbg.renderer.material, 1);
		while(transbg.renderer.material.color.a >0)
		{
			SetAlpha(transbg.renderer.material, transbg.renderer.material.color.a - 0.05f);
			// There is no yield break here; alpha is clamped to 0, so the loop ends after this
			// wait and buttcome is started once.
			if(transbg.renderer.material.color.a < 0) 
			{
				SetAlpha(transbg.renderer.material, 0);
				initscript.transitioncam.enabled = false;
				wofscript.StartCoroutine (wofscript.buttcome());
			}
			yield return new WaitForSeconds (0.04f);
		}
	}
	
	
	
	/// <summary>
	/// First part of the move to the walloffame screen: loads the saved casino table, calls setwof,
	/// fades the overlay in and starts maintowof2 once alpha passes 1.
	/// </summary>
	public IEnumerator maintowof()
	{
		mainmenuscript.StartCoroutine(mainmenuscript.musicgo());
		transbg.renderer.material = transcomemat;
		initscript.transitioncam.enabled = true;
		
	// Each of the five positions has a session number, name and value, plus one shared session
	// counter; a missing key keeps the value GameInit already holds.
	if (PlayerPrefs.HasKey ("savcaspos1sessnr"))	GameInit.casp1sessnr = PlayerPrefs.GetInt ("savcaspos1sessnr");
	if (PlayerPrefs.HasKey ("savcaspos2sessnr"))	GameInit.casp2sessnr = PlayerPrefs.GetInt ("savcaspos2sessnr");
	if (PlayerPrefs.HasKey ("savcaspos3sessnr"))	GameInit.casp3sessnr = PlayerPrefs.GetInt ("savcaspos3sessnr");
	if (PlayerPrefs.HasKey ("savcaspos4sessnr"))	GameInit.casp4sessnr = PlayerPrefs.GetInt ("savcaspos4sessnr");
	if (PlayerPrefs.HasKey ("savcaspos5sessnr"))	GameInit.casp5sessnr = PlayerPrefs.GetInt ("savcaspos5sessnr");
			
	if (PlayerPrefs.HasKey ("savcassession"))	GameInit.cassessionnr = PlayerPrefs.GetInt ("savcassession");
	
	if (PlayerPrefs.HasKey ("savcaspos1name"))	GameInit.caspos1name = PlayerPrefs.GetString ("savcaspos1name");
	if (PlayerPrefs.HasKey ("savcaspos2name"))	GameInit.caspos2name = PlayerPrefs.GetString ("savcaspos2name");
	if (PlayerPrefs.HasKey ("savcaspos3name"))	GameInit.caspos3name = PlayerPrefs.GetString ("savcaspos3name");
	if (PlayerPrefs.HasKey ("savcaspos4name"))	GameInit.caspos4name = PlayerPrefs.GetString ("savcaspos4name");
	if (PlayerPrefs.HasKey ("savcaspos5name"))	GameInit.caspos5name = PlayerPrefs.GetString ("savcaspos5name");
		
	if (PlayerPrefs.HasKey ("savcaspos1val"))	GameInit.caspos1val = PlayerPrefs.GetInt ("savcaspos1val");
	if (PlayerPrefs.HasKey ("savcaspos2val"))	GameInit.caspos2val = PlayerPrefs.GetInt ("savcaspos2val");
	if (PlayerPrefs.HasKey ("savcaspos3val"))	GameInit.caspos3val = PlayerPrefs.GetInt ("savcaspos3val");
	if (PlayerPrefs.HasKey ("savcaspos4val"))	GameInit.caspos4val = PlayerPrefs.GetInt ("savcaspos4val");
	if (PlayerPrefs.HasKey ("savcaspos5val"))	GameInit.caspos5val = PlayerPrefs.GetInt ("savcaspos5val");
		

		// Called after the loads above and before the fade-in starts.
		wofscript.setwof();
		
		SetAlpha(transbg.renderer.material, 0);
		while(transbg.renderer.material.color.a <1)
		{
			SetAlpha(transbg.renderer.material, transbg.renderer.material.color.a + 0.05f);
			if(transbg.renderer.material.color.a > 1) 
			{
				SetAlpha(mainlogo.renderer.material, 0);
				StartCoroutine(maintowof2());
				yield break;
			}
			yield return new WaitForSeconds (0.04f);
		}
	}
	
	
	
	
	
	/// <summary>
	/// Resumes by GameInit.level: 2 goes to recalllevel2p1, 3 first loads the casino free games, 4
	/// also loads the casino highscore and credit; any other level only sets the win lines.
	/// </summary>
	public void transmain2basecasp1()
	{
		linesscript.setwinlines();
		
		if(GameInit.level == 2) StartCoroutine (recalllevel2p1());
		if(GameInit.level == 3) 
		{
				if (PlayerPrefs.HasKey ("savcasfreegames"))	GameInit.casfreegames = PlayerPrefs.GetInt ("savcasfreegames");
			StartCoroutine (recalllevel3p1());
		}
		if(GameInit.level == 4) {
			if (PlayerPrefs.HasKey ("savcashighscore"))	GameInit.cashighscore = PlayerPrefs.GetInt ("savcashighscore");
			if (PlayerPrefs.HasKey ("savcascredit"))	GameInit.cascredit = PlayerPrefs.GetInt ("savcascredit");
			if (PlayerPrefs.HasKey ("savcasfreegames"))	GameInit.casfreegames = PlayerPrefs.GetInt ("savcasfreegames");
			StartCoroutine (recalllevel4p1());
		}
	}
	
	/// <summary>
	/// The same fade-in as the other leaving transitions but with 0.05 s waits, about 1 s in all,
	/// then recalllevel2p2.
	/// </summary>
	public IEnumerator recalllevel2p1()
	{
		mainmenuscript.StartCoroutine(mainmenuscript.musicgo());
		transbg.renderer.material = transcomemat;
		initscript.transitioncam.enabled = true;
		
		SetAlpha(transbg.renderer.material, 0);
		while(transbg.renderer.material.color.a <1)
		{
			SetAlpha(transbg.renderer.material, transbg.renderer.material.color.a + 0.05f);
			if(transbg.renderer.material.color.a > 1) 
			{
				SetAlpha(mainlogo.renderer.material, 0);
				StartCoroutine(recalllevel2p2());
				yield break;
			}
			yield return new WaitForSeconds (0.05f);
		}
	}
	
	/// <summary>
	/// Sets up the base game behind the opaque overlay, then fades transgomat out and starts the
	/// base game's layoutcome.
	/// </summary>
	public IEnumerator recalllevel2p2()
	{
		audio.Stop();
		mainmenuscript.StartCoroutine(mainmenuscript.musiccome());
		transbg.renderer.material = transgomat;
		initscript.maincamera.enabled = true;
		// The slot and panel cameras are enabled along with the main camera while the overlay
		// still covers them.
		initscript.slotcam.enabled = true;
		initscript.pancam.enabled = true;
			
		
		gehaeuse.renderer.material = gehbasegamemat;
		infoframe.renderer.material = infoframebasegamemat;
		
		gameleftpan.renderer.material = gameleftscoregamemat;
		toppanbg.renderer.material = toppanbgbasegamemat;
		infobg.renderer.material = infobgbasegamemat;
		bgslot.renderer.material = bgslotbasegamemat;
		
		gehaeuseframe.renderer.material = gehframebasegamemat;
		
		
		// The base game's two background skins are switched to their base-game versions, like the
		// materials above.
		basegamescript.bg1Skin = basegamescript.bg1Skinbasegame;
		basegamescript.bg2Skin = basegamescript.bg2Skinbasegame;
		
		gameleft.font = creditfont;
		gameleft.renderer.material = creditfontmat;
		
		initscript.gamerun = 0;
		basegamescript.playbutty = 51;
		basegamescript.playbuttyinakt = -1000;
		// Every symbol sprite material, wild and scatter included, is pointed at its base-game
		// version before setslot is started.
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
		
		
		// setslot starts while the overlay is still opaque; layoutcome waits until alpha has gone
		// below 0.
		basegamescript.StartCoroutine(basegamescript.setslot());
		SetAlpha(transbg.renderer.material, 1);
		while(transbg.renderer.material.color.a >0)
		{
			SetAlpha(transbg.renderer.material, transbg.renderer.material.color.a - 0.05f);
			if(transbg.renderer.material.color.a < 0) 
			{
				initscript.transitioncam.enabled = false;
				basegamescript.StartCoroutine(basegamescript.layoutcome());
				yield break;
			}
			
			yield return new WaitForSeconds (0.05f);
		}
	}
}
