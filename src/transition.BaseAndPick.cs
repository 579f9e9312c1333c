/*
 * Coroutines here move the game between screens behind a full-screen cover: restoring a saved pick
 * feature or free-game round, entering the base game from the main menu, and going from the base
 * game to the pick feature and on toward free games. Each move runs as chained stages, each
 * started with StartCoroutine from the end of the one before, so their order is fixed. A fade-in
 * stage sets transbg to transcomemat, enables the transition camera and raises alpha from 0 past 1
 * in 0.05 steps. A fade-out stage sets transgomat, swaps cameras, materials and audio while
 * covered, lowers alpha past 0, then disables the transition camera and starts an arrival
 * animation. Menu music goes out with musicgo and returns with musiccome around each swap.
 */
using UnityEngine;
using System.Collections;


public partial class transition:MonoBehaviour {


/// <summary>
/// Restores a pick feature saved mid-round. For each of seven scarabs it reads a picked flag and a
/// value from PlayerPrefs, then reads the free-game count and picks left. Only after featurerecall
/// runs does the cover fade in, and recalllevel3p2 is then started.
/// </summary>
public IEnumerator recalllevel3p1() {

	// The music fade-out runs on the menu script's own coroutine runner, so it proceeds
	// independently of this object's coroutines.
	mainmenuscript.StartCoroutine(mainmenuscript.musicgo());

	// transcomemat is the cover material while fading in; the matching fade-out stage switches to
	// transgomat.
	transbg.renderer.material = transcomemat;
	initscript.transitioncam.enabled = true;

	// The starting values of 100 are overwritten by the reads below before any test. A stored
	// value other than 0 or 1 skips both branches and leaves that scarab's fields unchanged.
	int tempscarab1 = 100;
	int tempscarab2 = 100;
	int tempscarab3 = 100;
	int tempscarab4 = 100;
	int tempscarab5 = 100;
	int tempscarab6 = 100;
	int tempscarab7 = 100;
	
	// PlayerPrefs.GetInt returns 0 for a missing key, so a scarab with no saved flag counts as not
	// picked, and its value also reads as 0.
	tempscarab1 = PlayerPrefs.GetInt("savscarabpicked1");	
	// Not picked: only the flag and the value label are restored; the scarab's texture offset and
	// scale are left as they are.
	if(tempscarab1==0) {
		feature1script.scarab1picked = false;
		feature1script.valpos1 = PlayerPrefs.GetInt("savvalscarab1");
		feature1script.textpos1.text = feature1script.valpos1.ToString();
	};
	if(tempscarab1==1) {
		feature1script.scarab1picked=true;
		feature1script.scarab1posx = 0.8f;
		feature1script.scarab1posy= 1;
		feature1script.scarab1uvAnimationTileX = 5;
		feature1script.scarab1uvAnimationTileY = 1;
		// Tile counts of 5 by 1 give a scale of (0.2, 1), so the material shows one fifth of the
		// texture's width.
		feature1script.scarab1size = new Vector2(1.0f / feature1script.scarab1uvAnimationTileX,1.0f / feature1script.scarab1uvAnimationTileY);
		// With that scale, an x offset of 0.8 shows the last of the five columns, from 0.8 to 1.0,
		// as the frame for a picked scarab.
		feature1script.scarab1offset = new Vector2(feature1script.scarab1posx,feature1script.scarab1posy);
		// The offset and scale are both applied to _MainTex so that the single frame is what
		// appears.
		feature1script.scarab1.renderer.material.SetTextureOffset ("_MainTex", feature1script.scarab1offset);								
		feature1script.scarab1.renderer.material.SetTextureScale ("_MainTex", feature1script.scarab1size);
		feature1script.valpos1 = PlayerPrefs.GetInt("savvalscarab1");
		print(feature1script.valpos1);
		feature1script.textpos1.text = feature1script.valpos1.ToString();		
	
		
		};		

	// Scarabs 2 to 7 repeat the same two branches with their own keys and fields, so any change to
	// the frame layout must be made in all seven blocks.
	tempscarab2 = PlayerPrefs.GetInt("savscarabpicked2");	
	if(tempscarab2==0) {
		feature1script.scarab2picked = false;
		feature1script.valpos2 = PlayerPrefs.GetInt("savvalscarab2");
		feature1script.textpos2.text = feature1script.valpos2.ToString();
	};
	if(tempscarab2==1) {
		feature1script.scarab2picked=true;
		feature1script.scarab2posx = 0.8f;
		feature1script.scarab2posy= 1;
		feature1script.scarab2uvAnimationTileX = 5;
		feature1script.scarab2uvAnimationTileY = 1;
		feature1script.scarab2size = new Vector2(1.0f / feature1script.scarab2uvAnimationTileX,1.0f / feature1script.scarab2uvAnimationTileY);
		feature1script.scarab2offset = new Vector2(feature1script.scarab2posx,feature1script.scarab2posy);
		feature1script.scarab2.renderer.material.SetTextureOffset ("_MainTex", feature1script.scarab2offset);								
		feature1script.scarab2.renderer.material.SetTextureScale ("_MainTex", feature1script.scarab2size);
		feature1script.valpos2 = PlayerPrefs.GetInt("savvalscarab2");
		feature1script.textpos2.text = feature1script.valpos2.ToString();
		
		};		




	tempscarab3 = PlayerPrefs.GetInt("savscarabpicked3");	
	if(tempscarab3==0) {
		feature1script.valpos3 = PlayerPrefs.GetInt("savvalscarab3");
		feature1script.textpos3.text = feature1script.valpos3.ToString();		
		feature1script.scarab3picked = false;
		
	};
	if(tempscarab3==1) {
		feature1script.scarab3picked=true;
		feature1script.scarab3posx = 0.8f;
		feature1script.scarab3posy= 1;
		feature1script.scarab3uvAnimationTileX = 5;
		feature1script.scarab3uvAnimationTileY = 1;
		feature1script.scarab3size = new Vector2(1.0f / feature1script.scarab3uvAnimationTileX,1.0f / feature1script.scarab3uvAnimationTileY);
		feature1script.scarab3offset = new Vector2(feature1script.scarab3posx,feature1script.scarab3posy);
		feature1script.scarab3.renderer.material.SetTextureOffset ("_MainTex", feature1script.scarab3offset);								
		feature1script.scarab3.renderer.material.SetTextureScale ("_MainTex", feature1script.scarab3size);
		feature1script.valpos3 = PlayerPrefs.GetInt("savvalscarab3");
		feature1script.textpos3.text = feature1script.valpos3.ToString();		
		

		};		

	tempscarab4 = PlayerPrefs.GetInt("savscarabpicked4");	
	if(tempscarab4==0) {
		feature1script.valpos4 = PlayerPrefs.GetInt("savvalscarab4");
		feature1script.textpos4.text = feature1script.valpos4.ToString();		
		feature1script.scarab4picked = false;
		
	};
	if(tempscarab4==1) {
		feature1script.scarab4picked=true;
		feature1script.scarab4posx = 0.8f;
		feature1script.scarab4posy= 1;
		feature1script.scarab4uvAnimationTileX = 5;
		feature1script.scarab4uvAnimationTileY = 1;
		feature1script.scarab4size = new Vector2(1.0f / feature1script.scarab4uvAnimationTileX,1.0f / feature1script.scarab4uvAnimationTileY);
		feature1script.scarab4offset = new Vector2(feature1script.scarab4posx,feature1script.scarab4posy);
		feature1script.scarab4.renderer.material.SetTextureOffset ("_MainTex", feature1script.scarab4offset);								
		feature1script.scarab4.renderer.material.SetTextureScale ("_MainTex", feature1script.scarab4size);
		feature1script.valpos4 = PlayerPrefs.GetInt("savvalscarab4");
		feature1script.textpos4.text = feature1script.valpos4.ToString();		
	
		
		};		


	tempscarab5 = PlayerPrefs.GetInt("savscarabpicked5");	
	if(tempscarab5==0) {
		feature1script.valpos5 = PlayerPrefs.GetInt("savvalscarab5");
		feature1script.textpos5.text = feature1script.valpos5.ToString();		
		feature1script.scarab5picked = false;
		
	};
	if(tempscarab5==1) {
		feature1script.scarab5picked=true;
		feature1script.scarab5posx = 0.8f;
		feature1script.scarab5posy= 1;
		feature1script.scarab5uvAnimationTileX = 5;
		feature1script.scarab5uvAnimationTileY = 1;
		feature1script.scarab5size = new Vector2(1.0f / feature1script.scarab5uvAnimationTileX,1.0f / feature1script.scarab5uvAnimationTileY);
		feature1script.scarab5offset = new Vector2(feature1script.scarab5posx,feature1script.scarab5posy);
		feature1script.scarab5.renderer.material.SetTextureOffset ("_MainTex", feature1script.scarab5offset);								
		feature1script.scarab5.renderer.material.SetTextureScale ("_MainTex", feature1script.scarab5size);
		feature1script.valpos5 = PlayerPrefs.GetInt("savvalscarab5");
		feature1script.textpos5.text = feature1script.valpos5.ToString();		
		

		};		


	tempscarab6 = PlayerPrefs.GetInt("savscarabpicked6");	
	if(tempscarab6==0) {
		feature1script.valpos6 = PlayerPrefs.GetInt("savvalscarab6");
		feature1script.textpos6.text = feature1script.valpos6.ToString();		
		feature1script.scarab6picked = false;
		
	};
	if(tempscarab6==1) {
		feature1script.scarab6picked=true;
		feature1script.scarab6posx = 0.8f;
		feature1script.scarab6posy= 1;
		feature1script.scarab6uvAnimationTileX = 5;
		feature1script.scarab6uvAnimationTileY = 1;
		feature1script.scarab6size = new Vector2(1.0f / feature1script.scarab6uvAnimationTileX,1.0f / feature1script.scarab6uvAnimationTileY);
		feature1script.scarab6offset = new Vector2(feature1script.scarab6posx,feature1script.scarab6posy);
		feature1script.scarab6.renderer.material.SetTextureOffset ("_MainTex", feature1script.scarab6offset);								
		feature1script.scarab6.renderer.material.SetTextureScale ("_MainTex", feature1script.scarab6size);
		feature1script.valpos6 = PlayerPrefs.GetInt("savvalscarab6");
		feature1script.textpos6.text = feature1script.valpos6.ToString();		

		};		


	tempscarab7 = PlayerPrefs.GetInt("savscarabpicked7");	
	if(tempscarab7==0) {
		feature1script.valpos7 = PlayerPrefs.GetInt("savvalscarab7");
		feature1script.textpos7.text = feature1script.valpos7.ToString();		
		feature1script.scarab7picked = false;
		
	};
	if(tempscarab7==1) {
		feature1script.scarab7picked=true;
		feature1script.scarab7posx = 0.8f;
		feature1script.scarab7posy= 1;
		feature1script.scarab7uvAnimationTileX = 5;
		feature1script.scarab7uvAnimationTileY = 1;
		feature1script.scarab7size = new Vector2(1.0f / feature1script.scarab7uvAnimationTileX,1.0f / feature1script.scarab7uvAnimationTileY);
		feature1script.scarab7offset = new Vector2(feature1script.scarab7posx,feature1script.scarab7posy);
		feature1script.scarab7.renderer.material.SetTextureOffset ("_MainTex", feature1script.scarab7offset);								
		feature1script.scarab7.renderer.material.SetTextureScale ("_MainTex", feature1script.scarab7size);
		feature1script.valpos7 = PlayerPrefs.GetInt("savvalscarab7");
		feature1script.textpos7.text = feature1script.valpos7.ToString();		

		};		

	// The free-game total and remaining picks are restored and shown in their labels, so both are
	// already set when featurerecall runs.
	GameInit.freegames = PlayerPrefs.GetInt("savcasfreeg");
	feature1script.picksleft = PlayerPrefs.GetInt("savcaspicksleft");

	feature1script.textfreegamestot.text = GameInit.freegames.ToString();
	feature1script.textpickinfo.text = feature1script.picksleft.ToString();

	
	// featurerecall is called directly, before the cover has started to fade in.
	feature1script.featurerecall();


    // Alpha is reset to 0 so the fade starts from transparent, whatever the material held before.
    float a=0;
    // Color is a struct, so the colour is copied, changed and written back; changing the copy
    // alone would not affect the material.
    Color colorTemp = transbg.renderer.material.color;
    colorTemp.a = a;
  	transbg.renderer.material.color = colorTemp;

	// Each pass adds 0.05 and waits 0.05 s, so from 0 it takes about twenty passes, roughly one
	// second, for alpha to pass 1.
	while (transbg.renderer.material.color.a < 1)
		{
			a = transbg.renderer.material.color.a + 0.05f;
			Color col = transbg.renderer.material.color;
			col.a = a;
			transbg.renderer.material.color = col;
				// The handoff happens here, once alpha is past 1. The logo is hidden behind the
				// full cover and the second stage starts before this coroutine ends.
				if(transbg.renderer.material.color.a > 1) {

						a = 0;
						Color col2 = mainlogo.renderer.material.color;
						col2.a = a;
						mainlogo.renderer.material.color = col2;
						
						StartCoroutine(recalllevel3p2());
						yield break;
						}
			yield return new WaitForSeconds(0.05f);
		}

	}



/// <summary>
/// Second stage of restoring the pick feature. With the screen covered it switches to the feature
/// camera and theme sound, fades the cover out, then brings in the pick buttons and all seven
/// scarabs.
/// </summary>
public IEnumerator recalllevel3p2() {

	transbg.renderer.material = transgomat;

	// The main camera goes off and the feature camera on while the cover hides the change.
	initscript.maincamera.enabled = false;
	initscript.featurecam.enabled = true;
	audio.clip = initscript.featurethemesnd;
	audio.Play();

	mainmenuscript.StartCoroutine(mainmenuscript.musiccome());

    // Alpha starts fully opaque and drops 0.05 every 0.05 s, so the cover clears in about a
    // second.
    float a=1;
    Color colorTemp = transbg.renderer.material.color;
    colorTemp.a = a;
  	transbg.renderer.material.color = colorTemp;

	while (transbg.renderer.material.color.a > 0)
		{
			a = transbg.renderer.material.color.a - 0.05f;
			Color col = transbg.renderer.material.color;
			col.a = a;
			transbg.renderer.material.color = col;
				// Once alpha drops below 0, the transition camera is turned off, the pick buttons
				// start coming in, and the scarabs are activated afterwards.
				if(transbg.renderer.material.color.a < 0) {
					initscript.transitioncam.enabled = false;
					pickscreenscript.StartCoroutine(pickscreenscript.buttcome());
					
					// The scarabs start 0.25 s after the button animation begins.
					yield return new WaitForSeconds(0.25f);	
					scrscab1.StartCoroutine(scrscab1.pickscarabon());
					scrscab2.StartCoroutine(scrscab2.pickscarabon());
					scrscab3.StartCoroutine(scrscab3.pickscarabon());
					scrscab4.StartCoroutine(scrscab4.pickscarabon());
					scrscab5.StartCoroutine(scrscab5.pickscarabon());
					scrscab6.StartCoroutine(scrscab6.pickscarabon());
					scrscab7.StartCoroutine(scrscab7.pickscarabon());					
					yield break;
						}
			yield return new WaitForSeconds(0.05f);
		}

	}


/// <summary>
/// Restores a free-game round. It fades the menu music and the cover in just as the pick recall
/// does, without reading any scarab data, then hands over to recalllevel4p2.
/// </summary>
public IEnumerator recalllevel4p1() {

	mainmenuscript.StartCoroutine(mainmenuscript.musicgo());

	transbg.renderer.material = transcomemat;
	initscript.transitioncam.enabled = true;

    float a=0;
    Color colorTemp = transbg.renderer.material.color;
    colorTemp.a = a;
  	transbg.renderer.material.color = colorTemp;

	while (transbg.renderer.material.color.a < 1)
		{
			a = transbg.renderer.material.color.a + 0.05f;
			Color col = transbg.renderer.material.color;
			col.a = a;
			transbg.renderer.material.color = col;
				if(transbg.renderer.material.color.a > 1) {

						a = 0;
						Color col2 = mainlogo.renderer.material.color;
						col2.a = a;
						mainlogo.renderer.material.color = col2;

									
						StartCoroutine(recalllevel4p2());
						yield break;
						}
			yield return new WaitForSeconds(0.05f);
		}

	}

/// <summary>
/// Second stage of the free-game restore. Under the cover it plays the free-spin sound, shows the
/// slot cameras and swaps cabinet, panels, backgrounds and symbol materials to their free-game
/// versions. It then reloads the free-game count, sets level 4 and fades the cover out.
/// </summary>
public IEnumerator recalllevel4p2() {

	audio.clip = initscript.freespinsnd;
	audio.Play();

	mainmenuscript.StartCoroutine(mainmenuscript.musiccome());

	transbg.renderer.material = transgomat;

	initscript.maincamera.enabled = true;
	initscript.slotcam.enabled = true;
	initscript.pancam.enabled = true;
	initscript.featurecam.enabled = false;

	// These are the same gamerun and play-button values that transmain2basep1 writes on entering
	// the base game.
	initscript.gamerun=0;
	basegamescript.playbutty=51;
	basegamescript.playbuttyinakt=-1000;

	
	gehaeuse.renderer.material = gehfreegamemat;
	infoframe.renderer.material = infoframefreegamemat;
	gameleftpan.renderer.material = gameleftpanfreegamemat;
	toppanbg.renderer.material = toppanbgfreegamemat;

	infobg.renderer.material = infobgfreegamemat;
	bgslot.renderer.material = bgslotfreegamemat;
	gehaeuseframe.renderer.material = gehframefreegamemat;

	basegamescript.bg1Skin = basegamescript.bg1Skinfreegame;	
	basegamescript.bg2Skin = basegamescript.bg2Skinfreegame;

		
	// Symbol sprite materials are switched one by one, so a symbol added to initscript needs its
	// own line here and in transmain2basep1.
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


	// Only the free-game count is reloaded here; picksleft is restored by the pick recall, not by
	// this one.
	GameInit.freegames = PlayerPrefs.GetInt("savcasfreeg");
				 
	gameleft.font = gameleftfont;
	gameleft.renderer.material = gameleftfontmat;	

	// setslot starts after the symbol materials are swapped, while the cover is still opaque.
	basegamescript.StartCoroutine(basegamescript.setslot());

	GameInit.level = 4;

    float a=1;
    Color colorTemp = transbg.renderer.material.color;
    colorTemp.a = a;
  	transbg.renderer.material.color = colorTemp;

	while (transbg.renderer.material.color.a > 0)
		{
			a = transbg.renderer.material.color.a - 0.05f;
			Color col = transbg.renderer.material.color;
			col.a = a;
			transbg.renderer.material.color = col;
				// Once the cover is clear, the transition camera is turned off and layoutcome
				// brings the base layout in.
				if(transbg.renderer.material.color.a < 0) {
				

					initscript.transitioncam.enabled = false;
					basegamescript.StartCoroutine(basegamescript.layoutcome());				
					yield break;
						}
			yield return new WaitForSeconds(0.05f);
		}

	}



/// <summary>
/// Enters the base game from the main menu. It applies base-game skins, using the score panel and
/// credit font when GameInit.gamemode is 1, resets win lines and scatter and starts setslot. Unlike
/// the other moves, this skin swap happens before the cover appears; after half a second the fade
/// stage starts.
/// </summary>
public IEnumerator transmain2basep1() {

	

	gehaeuse.renderer.material = gehbasegamemat;
	infoframe.renderer.material = infoframebasegamemat;
	
	// gamemode 1 selects the score panel; any other value uses the normal base-game panel.
	if(GameInit.gamemode==1) {
		gameleftpan.renderer.material = gameleftscoregamemat;
		}
			else {
				gameleftpan.renderer.material = gameleftpanbasegamemat;
				}

	toppanbg.renderer.material = toppanbgbasegamemat;

	infobg.renderer.material = infobgbasegamemat;
	bgslot.renderer.material = bgslotbasegamemat;
	gehaeuseframe.renderer.material = gehframebasegamemat;

	basegamescript.bg1Skin = basegamescript.bg1Skinbasegame;	
	basegamescript.bg2Skin = basegamescript.bg2Skinbasegame;

		initscript.gamerun=0;
		basegamescript.playbutty=51;
		basegamescript.playbuttyinakt=-1000;


		
		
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

	
	// The same gamemode test picks the font: 1 gives the credit font, anything else the games-left
	// font.
	if(GameInit.gamemode==1) {
		gameleft.font = creditfont;
		gameleft.renderer.material = creditfontmat;
		}
			else {				
		 		gameleft.font = gameleftfont;
				gameleft.renderer.material = gameleftfontmat;	
				}
	linesscript.setwinlines();
	scatter.setinv();

	initscript.gamerun=0;
	basegamescript.playbutty=51;
	basegamescript.playbuttyinakt=-1000;
			


	// setslot is started here and again in transmain2basep2, once the cover is fully opaque.
	basegamescript.StartCoroutine(basegamescript.setslot());

	// Half a second passes between starting setslot and starting the cover fade.
	yield return new WaitForSeconds(0.5f);	
	StartCoroutine(transmain2basep2());

	}



/// <summary>
/// Fades the cover in with 0.04 s waits, so the twenty-odd steps take about 0.8 s. At full cover it
/// hides both logo parts, starts setslot again and starts transmain2basep3.
/// </summary>
public IEnumerator transmain2basep2() {

	mainmenuscript.StartCoroutine(mainmenuscript.musicgo());

	transbg.renderer.material = transcomemat;

	initscript.transitioncam.enabled = true;

    float a=0;
    Color colorTemp = transbg.renderer.material.color;
    colorTemp.a = a;
  	transbg.renderer.material.color = colorTemp;

	while (transbg.renderer.material.color.a < 1)
		{
			a = transbg.renderer.material.color.a + 0.05f;
			Color col = transbg.renderer.material.color;
			col.a = a;
			transbg.renderer.material.color = col;
				if(transbg.renderer.material.color.a > 1) {

						a = 0;
						Color col2 = mainlogo.renderer.material.color;
						col2.a = a;
						mainlogo.renderer.material.color = col2;

						a = 0;
						Color col3 = mainlogoitem.renderer.material.color;
						col3.a = a;
						mainlogoitem.renderer.material.color = col3;

							
						basegamescript.StartCoroutine(basegamescript.setslot());
						StartCoroutine(transmain2basep3());
						yield break;
						}
			yield return new WaitForSeconds(0.04f);
		}

	}







/// <summary>
/// Final stage into the base game. It hides both logo parts again, brings the menu music back and
/// turns on the main, slot and panel cameras. It sets level 2 and fades the cover out before
/// starting layoutcome.
/// </summary>
public IEnumerator transmain2basep3() {

		float a = 0;
		Color col2 = mainlogo.renderer.material.color;
		col2.a = a;
		mainlogo.renderer.material.color = col2;	

		float a2 = 0;
		Color col3 = mainlogoitem.renderer.material.color;
		col3.a = a2;
		mainlogoitem.renderer.material.color = col3;	

	// Play followed at once by Stop leaves the free-spin clip assigned to the audio source without
	// it sounding.
	audio.clip = initscript.freespinsnd;
	audio.Play();
	audio.Stop();

	mainmenuscript.StartCoroutine(mainmenuscript.musiccome());

	transbg.renderer.material = transgomat;

	initscript.maincamera.enabled = true;
	initscript.slotcam.enabled = true;
	initscript.pancam.enabled = true;

	GameInit.level = 2;

    // a is reused from the logo reset and now holds the cover alpha, starting at 1.
    a=1;
    Color colorTemp = transbg.renderer.material.color;
    colorTemp.a = a;
  	transbg.renderer.material.color = colorTemp;

	while (transbg.renderer.material.color.a > 0)
		{
			a = transbg.renderer.material.color.a - 0.05f;
			Color col = transbg.renderer.material.color;
			col.a = a;
			transbg.renderer.material.color = col;
				if(transbg.renderer.material.color.a < 0) {
				

					initscript.transitioncam.enabled = false;
					basegamescript.StartCoroutine(basegamescript.layoutcome());				
					yield break;
						}
			yield return new WaitForSeconds(0.04f);
		}

	}







/// <summary>
/// Second stage from the base game to the pick feature. It plays the feature theme, hides the slot
/// cameras, shows the feature camera, sets up the feature with one pick per scatter and activates
/// the scarabs. It then fades the cover out before bringing in the pick buttons.
/// </summary>
public IEnumerator base2pickp2() {

	audio.clip = initscript.featurethemesnd;
	audio.Play();
	mainmenuscript.StartCoroutine(mainmenuscript.musiccome());

	transbg.renderer.material = transgomat;

	initscript.maincamera.enabled = false;
	initscript.slotcam.enabled = false;
	initscript.pancam.enabled = false;
	initscript.featurecam.enabled = true;
	// picksleft takes the board's scatter count directly; for example, 3 scatters give 3 picks. It
	// is set before setfeature1 runs.
	feature1script.picksleft = ScatterBoard.nrscatter;
	feature1script.setfeature1();

	GameInit.level = 3;
	
		// Unlike recalllevel3p2, the scarabs are activated while the screen is still covered, and
		// the buttons only come in after the fade.
		scrscab1.StartCoroutine(scrscab1.pickscarabon());
		scrscab2.StartCoroutine(scrscab2.pickscarabon());
		scrscab3.StartCoroutine(scrscab3.pickscarabon());
		scrscab4.StartCoroutine(scrscab4.pickscarabon());
		scrscab5.StartCoroutine(scrscab5.pickscarabon());
		scrscab6.StartCoroutine(scrscab6.pickscarabon());
		scrscab7.StartCoroutine(scrscab7.pickscarabon());					

    float a=1;
    Color colorTemp = transbg.renderer.material.color;
    colorTemp.a = a;
  	transbg.renderer.material.color = colorTemp;

	while (transbg.renderer.material.color.a > 0)
		{
			a = transbg.renderer.material.color.a - 0.05f;
			Color col = transbg.renderer.material.color;
			col.a = a;
			transbg.renderer.material.color = col;
				if(transbg.renderer.material.color.a < 0) {
				

					initscript.transitioncam.enabled = false;
						pickscreenscript.StartCoroutine(pickscreenscript.buttcome());				
					
					yield break;
						}
			yield return new WaitForSeconds(0.04f);
		}

	}


/// <summary>
/// First stage from the base game to the pick feature. It hides both logo parts, sends the base
/// layout out with layoutgo, fades the music, sets level 3 and fades the cover in, then starts
/// base2pickp2.
/// </summary>
public IEnumerator base2pick() {


		float a = 0;
		Color col2 = mainlogo.renderer.material.color;
		col2.a = a;
		mainlogo.renderer.material.color = col2;	

		float a2 = 0;
		Color col3 = mainlogoitem.renderer.material.color;
		col3.a = a2;
		mainlogoitem.renderer.material.color = col3;

	basegamescript.StartCoroutine(basegamescript.layoutgo());

	mainmenuscript.StartCoroutine(mainmenuscript.musicgo());

	transbg.renderer.material = transcomemat;

	initscript.transitioncam.enabled = true;

	GameInit.level = 3;



    // a is reused from the logo reset as the cover alpha, starting from 0.
    a=0;
    Color colorTemp = transbg.renderer.material.color;
    colorTemp.a = a;
  	transbg.renderer.material.color = colorTemp;

	while (transbg.renderer.material.color.a < 1)
		{
			a = transbg.renderer.material.color.a + 0.05f;
			Color col = transbg.renderer.material.color;
			col.a = a;
			transbg.renderer.material.color = col;
				if(transbg.renderer.material.color.a > 1) {					
					StartCoroutine(base2pickp2());				
					yield break;
						}
			yield return new WaitForSeconds(0.04f);
		}

	}





/// <summary>
/// Starts the move from the pick feature to free games. It hides both logo parts, fades the music,
/// applies the free-game skins and font, sends the pick buttons out and resets win lines and
/// scatter. It then fades the cover in and hands over to feature1tofreep2.
/// </summary>
public IEnumerator feature1tofreep1() {

		float a2 = 0;
		Color col3 = mainlogo.renderer.material.color;
		col3.a = a2;
		mainlogo.renderer.material.color = col3;

		float a3 = 0;
		Color col4 = mainlogoitem.renderer.material.color;
		col4.a = a3;
		mainlogoitem.renderer.material.color = col4;

	mainmenuscript.StartCoroutine(mainmenuscript.musicgo());

	gehaeuse.renderer.material = gehfreegamemat;
	infoframe.renderer.material = infoframefreegamemat;
	gameleftpan.renderer.material = gameleftpanfreegamemat;
	toppanbg.renderer.material = toppanbgfreegamemat;

	infobg.renderer.material = infobgfreegamemat;
	bgslot.renderer.material = bgslotfreegamemat;
	gehaeuseframe.renderer.material = gehframefreegamemat;

	basegamescript.bg1Skin = basegamescript.bg1Skinfreegame;	
	basegamescript.bg2Skin = basegamescript.bg2Skinfreegame;

	gameleft.font = gameleftfont;
	gameleft.renderer.material = gameleftfontmat;	
	pickscreenscript.StartCoroutine(pickscreenscript.buttgo());
	
	linesscript.setwinlines();
	scatter.setinv();

	// The cover material and transition camera are set only after the skins and buttons have been
	// dealt with.
	transbg.renderer.material = transcomemat;

	initscript.transitioncam.enabled = true;

	// level is written as 3 here; this stage does not set the free-game value.
	GameInit.level = 3;

    float a=0;
    Color colorTemp = transbg.renderer.material.color;
    colorTemp.a = a;
  	transbg.renderer.material.color = colorTemp;

	while (transbg.renderer.material.color.a < 1)
		{
			a = transbg.renderer.material.color.a + 0.05f;
			Color col = transbg.renderer.material.color;
			col.a = a;
			transbg.renderer.material.color = col;
				// At the handoff, alpha is set back to exactly 1, so the next stage starts from a
				// fully opaque cover rather than a value just above 1.
				if(transbg.renderer.material.color.a > 1) {

						a = 1;
						Color col2 = transbg.renderer.material.color;
						col2.a = a;
						transbg.renderer.material.color = col2;
						
					StartCoroutine(feature1tofreep2());				
					yield break;
						}
			yield return new WaitForSeconds(0.05f);
		}

	}

}
