/*
 * Runs the end screen's two buttons and its music fade-in. sethicas zeroes the shared
 * GameInit.volume and starts musiccome. Update copies that value to AudioListener.volume every
 * frame, so each fade step is heard. OnGUI places both buttons playbutty pixels above the bottom
 * edge, so buttcome and buttgo slide them just by changing that one field. Play Again sets up a
 * fresh casino game, while Main Menue only leaves; both slide the buttons out and start a
 * transition.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class guihicas : MonoBehaviour {

public int playbutty = 70;
public GUISkin bg1Skin;
public GUISkin bg1Skinsmall;

[Header ("Holt Kontakt zum andern Skript auf")]
public GameInit initscript;
public transition transscript;
public Rect mainbuttRect;
public Rect playagainbuttRect;

public void Update()
{
 AudioListener.volume = GameInit.volume;
}

public void sethicas()
{
 //sets music volume 
 GameInit.volume = 0;
 // With no saved volume the target is 500, which musiccome scales to 0.5.
 if (PlayerPrefs.HasKey("savvolume")==true) GameInit.volbuffer = PlayerPrefs.GetInt("savvolume");
 else GameInit.volbuffer = 500;
 StartCoroutine(musiccome());
}
//music komen/gehen -------------------------------------------------------------------------
public IEnumerator musiccome()
{
 float tempmusic = GameInit.volbuffer/1000f;
 // Volume rises in steps of 0.05 every 0.04 s, so a target of 0.5 takes 10 steps, about 0.4 s. The
 // clamp stops on a target that is not a multiple of 0.05.
 while (tempmusic > GameInit.volume)
 {
  GameInit.volume += 0.05f;
  if (GameInit.volume > tempmusic) GameInit.volume = tempmusic;
  yield return new WaitForSeconds(0.04f);  
 }
}
public IEnumerator musicgo()
{
 while (GameInit.volume > 0)
 {
  GameInit.volume -= 0.05f;
  if (GameInit.volume < 0) GameInit.volume = 0;
  yield return new WaitForSeconds(0.04f);
 }
}
public IEnumerator buttcome()
{
 yield return new WaitForSeconds(0.8f);
 // From 0 the buttons reach 70 in 14 frames, after the 0.8 s pause.
 while (playbutty < 70)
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
 GUI.skin = bg1Skinsmall;
 mainbuttRect = new Rect(Screen.width-Screen.width+5,Screen.height-playbutty,96,48);
 playagainbuttRect = new Rect(Screen.width-101,Screen.height-playbutty,96,48);
     
 if (GUI.Button(mainbuttRect, "Main\nMenue"))
 {
  AudioSource.PlayClipAtPoint(initscript.buttpushsnd,new Vector3(250,0,220),GameInit.volume);
  StartCoroutine(buttgo());
  transscript.StartCoroutine(transscript.hightomain());
 }

 if (GUI.Button(playagainbuttRect, "Play\nAgain"))
 {
  AudioSource.PlayClipAtPoint(initscript.buttpushsnd,new Vector3(250,0,220),GameInit.volume);
  StartCoroutine(buttgo());
  GameInit.gamemode = 1;
  GameInit.level = 2;
  transscript.StartCoroutine(transscript.hightobasep1());
  GameInit.credit = 100;
  GameInit.cascredit = 100;
  GameInit.cashighscore = 100;
 }
}
}
