/*
 * Animates a pick screen's Main button and a yes/no leave panel, using GameInit.helpaktiv as a
 * lock. Each coroutine sets the lock to 1 while it moves things; in this class only buttcome at
 * its end and leavgo after its pause set it back to 0. The Main button acts only while the lock is
 * 0, and a click slides it down with buttgo while leavpancome grows the panel. YES sets level 1
 * and shrinks the panel before the menu transition, and No shrinks the panel and slides Main back
 * up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pick screen with a Main button. Main opens a yes/no panel, and YES saves a casino round's
/// progress and picks before going back to the menu.
/// </summary>
public class guipickscreen : MonoBehaviour {
public GameInit initscript;
public transition transscript;
public HelpPanel helpscript;
public pickscreen pickscr;
public GUISkin bg1Skin;
public GUISkin bg1Skinsmall;
public GUISkin bg1Skinnormal;
public highcasino scorecas;
public Rect exitRect;
public Rect helpRect;
public int playbutty = 0;
public int buttony = 51;
public int helppos = -2000;
public int buttheight;
public int buttwide;

public int againxwide;
public int againywide;

public int YesButtonX;
public int yesbuttposy;
public int NoButtonX;
public Rect nobuttRect;
public Rect yesbuttRect;
public int leavpos = -2000;
public int leavxwide;
public int leavywide;
public Rect leavRect;
public Texture2D bgleav;
public int panbuttheight;
public int panbuttwide;

public void Start()
{
 // Screen may not be read in a MonoBehaviour constructor, so the panel is parked here, at
 // helppos with the scene's sizes.
 leavRect = new Rect(Screen.width-Screen.width/2-150,helppos,leavxwide,leavywide);
}

public IEnumerator buttcome() 
{
 // The lock is held for the whole slide, so OnGUI ignores Main clicks until the button is fully
 // up.
 GameInit.helpaktiv = 1;
 if (Screen.height < 450) bg1Skin = bg1Skinsmall;
 else bg1Skin = bg1Skinnormal;
 while (playbutty < initscript.buttbigy+2)
 {
  // Steps of 2 px, with the clamp fixing the end at buttbigy+2, e.g. 50 for a height of 48, so the
  // button rests 2 px above the bottom.
  playbutty += 2;
  if (playbutty >= initscript.buttbigy+2)
  {
   playbutty = initscript.buttbigy+2;
   GameInit.helpaktiv = 0;
  }
  yield return null;
 }
}
public IEnumerator buttgo()
{
 GameInit.helpaktiv = 1; 
 while (playbutty > 0)
 {
  playbutty -= 2;
  if (playbutty <= 0) playbutty = 0;
  yield return null;
 }
}

public IEnumerator leavpancome()
{
 GameInit.helpaktiv = 1;
 //initializing variablen for leavpan-------------
  leavxwide = 0;
  leavywide = 0;
  YesButtonX = 0;
  yesbuttposy = 0;
  NoButtonX = 0;
  panbuttheight = 0;
  panbuttwide = 0;
 leavRect = new Rect(Screen.width-Screen.width/2-150,Screen.height-Screen.height/2-64,leavxwide,leavywide);
 nobuttRect = new Rect(leavxwide-NoButtonX,leavywide-yesbuttposy,buttwide,buttheight);
 yesbuttRect = new Rect(leavxwide-YesButtonX,leavywide-yesbuttposy,buttwide,buttheight);
 //----------------------------------------------
 
 while (leavxwide < 256)
 {
 buttwide = initscript.buttbigx;
 buttheight = buttwide/2;
 
 // With steps of 20 the width runs 20, 40 up to 260 in 13 frames, when the block below clamps it
 // to 256; the height ends at 104.
 leavxwide += 20;
 leavywide += 8;
 
 panbuttwide += buttwide/15;
 panbuttheight += buttheight/15;
 
 // These in-loop positions only animate the growth; the block below replaces them with the final
 // layout.
 YesButtonX = YesButtonX+leavxwide-(panbuttwide);
 yesbuttposy += leavywide/2/15;
 
 NoButtonX = NoButtonX+panbuttwide/2+5;
 
 leavRect = new Rect(Screen.width-Screen.width/2-leavxwide/2,Screen.height-Screen.height/2-leavywide/2,leavxwide,leavywide);
 yesbuttRect = new Rect(leavxwide-YesButtonX,leavywide-yesbuttposy,panbuttwide,panbuttheight);
 nobuttRect = new Rect(leavxwide-leavxwide+NoButtonX,leavywide-yesbuttposy,panbuttwide,panbuttheight);

 // The final layout is set only when the width passes 256; a step that lands on 256 exactly would
 // end the loop without it.
 if (leavxwide > 256)
 {
  leavxwide = 256;
  panbuttwide = buttwide;
  panbuttheight = buttheight;
  NoButtonX = panbuttwide/2+10;
  yesbuttposy = leavywide/2;
  YesButtonX = (int)(panbuttwide*1.5f+10);
  yesbuttRect = new Rect(leavxwide-YesButtonX,leavywide-yesbuttposy,panbuttwide,panbuttheight);
  nobuttRect = new Rect(leavxwide-leavxwide+NoButtonX,leavywide-yesbuttposy,panbuttwide,panbuttheight);
 }


 yield return null;
}
}

public IEnumerator leavgo()
{
 GameInit.helpaktiv = 1;
 
 //resize leavpan
 while (leavxwide > 30)
 {
 // From 256 the width goes 226, 196 and on down to 16 in 8 frames, and the height from 104 to 8,
 // before the block below parks the panel.
 leavxwide -= 30;
 leavywide -= 12;
 

 //scales the buttons
 panbuttwide = buttwide/10;
 panbuttheight = buttheight/10;

 YesButtonX -= 11;
 yesbuttposy -= 6;

 NoButtonX -= 2;
 //---------------------------------------------------
 leavRect = new Rect(Screen.width-Screen.width/2-leavxwide/2,Screen.height-Screen.height/2-leavywide/2,leavxwide,leavywide);
 yesbuttRect = new Rect(leavxwide-YesButtonX,leavywide-yesbuttposy,panbuttwide,panbuttheight);
 nobuttRect = new Rect(leavxwide-leavxwide+NoButtonX,leavywide-yesbuttposy,panbuttwide,panbuttheight);
 if (leavxwide < 30)
 {
  leavxwide = 0;
  leavywide = 0;
  panbuttwide = 0;
  panbuttheight = 0;
  leavRect = new Rect(Screen.width-Screen.width/2-150,helppos,leavxwide,leavywide);
  // After No, this and buttcome both clear the lock, so Main responds as soon as either finishes,
  // even while the other still runs.
  yield return new WaitForSeconds(0.25f);
  GameInit.helpaktiv = 0;
  yield break;
 }
 yield return null;
}
}

public void OnGUI()
{
 GUI.skin = bg1Skin;
 exitRect = new Rect(Screen.width-initscript.buttbigx-5,Screen.height-playbutty,initscript.buttbigx,initscript.buttbigy);
 // The button is drawn and checked before the lock, so a click while helpaktiv is 1 is consumed
 // without effect.
 if (GUI.Button(exitRect, "Main") && GameInit.helpaktiv == 0)
 {
  AudioSource.PlayClipAtPoint(initscript.buttpushsnd,new Vector3(250,0,220),GameInit.volume);
  StartCoroutine(buttgo());     //main dreht weg
  StartCoroutine (leavpancome());
  GameInit.helpaktiv = 1;
 }

//leaving pannel-------------------------------------------
 GUILayout.BeginArea(leavRect);
 GUI.DrawTexture(new Rect(0,0,leavxwide,leavywide),bgleav,ScaleMode.ScaleToFit,true,0);
 // The panel buttons are not gated by helpaktiv, so they respond while the panel is still growing
 // or shrinking.
 if (GUI.Button(yesbuttRect,"YES"))
 {
  GameInit.level = 1;
  AudioSource.PlayClipAtPoint(initscript.buttpushsnd,new Vector3(250,0,220),GameInit.volume);
  // Only a casino round is resumed, so only its picks and table row are saved; another mode's
  // would overwrite them.
  if (GameInit.gamemode == 1) {
  PlayerPrefs.SetInt("savcasfreeg",GameInit.freegames);
  PlayerPrefs.SetInt("savcaspicksleft", pickscr.picksleft);
  PlayerPrefs.SetInt("savscarabpicked1", pickscr.scarab1picked == true ? 1 : 0);
  PlayerPrefs.SetInt("savvalscarab1", pickscr.valpos1);
  PlayerPrefs.SetInt("savscarabpicked2", pickscr.scarab2picked == true ? 1 : 0);
  PlayerPrefs.SetInt("savvalscarab2", pickscr.valpos2);
  PlayerPrefs.SetInt("savscarabpicked3", pickscr.scarab3picked == true ? 1 : 0);
  PlayerPrefs.SetInt("savvalscarab3", pickscr.valpos3);
  PlayerPrefs.SetInt("savscarabpicked4", pickscr.scarab4picked == true ? 1 : 0);
  PlayerPrefs.SetInt("savvalscarab4", pickscr.valpos4);
  PlayerPrefs.SetInt("savscarabpicked5", pickscr.scarab5picked == true ? 1 : 0);
  PlayerPrefs.SetInt("savvalscarab5", pickscr.valpos5);
  PlayerPrefs.SetInt("savscarabpicked6", pickscr.scarab6picked == true ? 1 : 0);
  PlayerPrefs.SetInt("savvalscarab6", pickscr.valpos6);
  PlayerPrefs.SetInt("savscarabpicked7", pickscr.scarab7picked == true ? 1 : 0);
  PlayerPrefs.SetInt("savvalscarab7", pickscr.valpos7);

  // Current bet and line count are copied into the casino fields first, so the saves below store
  // this round's values.
  GameInit.casbet = GameInit.bet;
  GameInit.caslines = GameInit.nrwlines;
  PlayerPrefs.SetInt("savcasinvl3tol5val",GameInit.casinvl3tol5val);
  PlayerPrefs.SetInt("savcasinvbet2val",GameInit.casinvbet2val);
  PlayerPrefs.SetInt("savcasinvl6tol10val",GameInit.casinvl6tol10val);
  PlayerPrefs.SetInt("savcasinvbet5val",GameInit.casinvbet5val);
  PlayerPrefs.SetInt("savcasinvl11tol15val",GameInit.casinvl11tol15val);
  PlayerPrefs.SetInt("savcasinvbet10val",GameInit.casinvbet10val);
  PlayerPrefs.SetInt("savcasinvl16tol20val",GameInit.casinvl16tol20val);
  PlayerPrefs.SetInt("savcasinvbet20val",GameInit.casinvbet20val);
  PlayerPrefs.SetInt("savcasinvl21tol25val",GameInit.casinvl21tol25val);
  PlayerPrefs.SetInt("savcasinvbet50val",GameInit.casinvbet50val);
  PlayerPrefs.SetInt("savcas2wayval",GameInit.cas2wayval);
  PlayerPrefs.SetInt("savcascredit",GameInit.cascredit);
  PlayerPrefs.SetInt("savcaslines",GameInit.caslines);
  PlayerPrefs.SetInt("savcasbet",GameInit.casbet);
  PlayerPrefs.SetInt("savcaslevel",GameInit.caslevel);
  PlayerPrefs.SetInt("savcasstatus",GameInit.casinvstatus);

  PlayerPrefs.SetInt("savcashighscore",GameInit.cashighscore);
  scorecas.placecasinoactual();
  }
 
  // Save runs in every mode, writing out all pending changes, including this round's keys when
  // gamemode is 1.
  PlayerPrefs.Save();

  StartCoroutine(leavgo());
  transscript.StartCoroutine(transscript.featuretomain());
 }
 if (GUI.Button(nobuttRect,"No"))
 {
  AudioSource.PlayClipAtPoint(initscript.buttpushsnd,new Vector3(250,0,220),GameInit.volume);
  StartCoroutine(leavgo());
  StartCoroutine(buttcome());

 }
 GUILayout.EndArea();
//------------------------ leavpannel
}
}
