/*
 * Shows Main and Again buttons sized by the game's buttbigx and buttbigy, and slides them up from
 * the bottom edge by raising playbutty. buttcome picks the skin from the screen height before the
 * slide, so OnGUI draws with whatever bg1Skin holds until buttcome runs. Either button slides the
 * buttons out, stops the blinking on all three score displays and starts a transition, to the menu
 * or back to the game.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class guihiquick : MonoBehaviour {

public int playbutty;
public GUISkin bg1Skin;
public GUISkin bg1Skinsmall;
public GUISkin bg1Skinnormal;

[Header ("Holt Kontakt zum andern Skript auf")]
public GameInit initscript;
public transition transscript;
public highquick scorequick;
public highmagic scoremagic;
public highcasino scorecas;
public Rect mainbuttRect;
public Rect playagainbuttRect;
public int buttwide;
public int buttheight;

public IEnumerator buttcome()
{
 if (Screen.height<500) bg1Skin = bg1Skinsmall;
 else bg1Skin = bg1Skinnormal;

 yield return new WaitForSeconds(0.8f);
 // The target is the button height plus 2, so the button rests 2 px above the bottom. Steps of 5
 // may pass it: a height of 46 ends at 50, not 48.
 while (playbutty < initscript.buttbigy+2)
 {
  playbutty += 5;
  yield return null;
 }
}
public IEnumerator buttgo()
{
 while (playbutty > 0)
 {
  playbutty -= 5;
  if (playbutty < 0) playbutty = 0;
  yield return null;
 }
}

public void OnGUI()
{
 GUI.skin = bg1Skin;
 buttwide = initscript.buttbigx;
 buttheight = initscript.buttbigy;
 mainbuttRect = new Rect(Screen.width-Screen.width+5,Screen.height-playbutty,buttwide,buttheight);
 playagainbuttRect = new Rect(Screen.width-initscript.buttbigx-5,Screen.height-playbutty,buttwide,buttheight);
     
 if (GUI.Button(mainbuttRect, "Main"))
 {
  AudioSource.PlayClipAtPoint(initscript.buttpushsnd,new Vector3(250,0,220),GameInit.volume);
  StartCoroutine(buttgo());

  //disables blinking score
  scorequick.scoreblink = false;
  scoremagic.scoreblink = false;
  scorecas.scoreblink = false;

  transscript.StartCoroutine(transscript.hightomain());
 }

 if (GUI.Button(playagainbuttRect, "Again"))
 {
  AudioSource.PlayClipAtPoint(initscript.buttpushsnd,new Vector3(250,0,220),GameInit.volume);
  StartCoroutine(buttgo());

  //disables blinking score
  scorequick.scoreblink = false;
  scoremagic.scoreblink = false;
  scorecas.scoreblink = false;

  transscript.StartCoroutine(transscript.hightobasep1());
 }
}
}
