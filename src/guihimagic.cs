/*
 * Drives the end screen of the second game mode: two buttons that slide in from the bottom, and a
 * fade of the shared volume. sethimagic must run first, as it zeroes GameInit.volume and starts
 * musiccome. Update pushes that value into AudioListener.volume each frame. How high the buttons
 * sit follows playbutty, which buttcome raises to 70 after a 0.8 s pause and buttgo lowers to 0.
 * Play Again switches to mode 2, level 2, with 100 credit and 15 games, then starts the
 * transition.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class guihimagic : MonoBehaviour {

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

public void sethimagic()
{
 //sets music volume 
 GameInit.volume = 0;
 if (PlayerPrefs.HasKey("savvolume")==true) GameInit.volbuffer = PlayerPrefs.GetInt("savvolume");
 else GameInit.volbuffer = 500;
 StartCoroutine(musiccome());
}
//music komen/gehen -------------------------------------------------------------------------
public IEnumerator musiccome()
{
 float tempmusic = GameInit.volbuffer/1000f;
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
  // The clamp keeps the volume at zero or above, since steps of 0.05 from a value like 0.47 would
  // end at -0.03.
  if (GameInit.volume < 0) GameInit.volume = 0;
  yield return new WaitForSeconds(0.04f);
 }
}
public IEnumerator buttcome()
{
 yield return new WaitForSeconds(0.8f);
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
  GameInit.gamemode = 2;
  GameInit.level = 2;
  transscript.StartCoroutine(transscript.hightobasep1());
  GameInit.credit = 100;
  GameInit.gamesleft = 15;
 }
}
}
