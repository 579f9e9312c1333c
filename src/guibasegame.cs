using UnityEngine;
using System.Collections;

/// <summary>
/// The base game's buttons and reels: Play spins (one of the games left, or in the free games one
/// of the free games), Main leaves for the menu, and in magic mode Magic lets the player turn one
/// piece into the wild symbol.
/// </summary>
public class guibasegame : MonoBehaviour {
public GameInit initscript;
public transition transscript;
public checklinelast checkline;
public GUISkin bg1Skin;
public GUISkin bg2Skin;
public GUISkin bg1Skinbasegame;
public GUISkin bg2Skinbasegame;
public GUISkin bg1Skinfreegame;
public GUISkin bg2Skinfreegame;
/// <summary>
/// Height above the bottom edge of the active and of the inactive Play button: 51 shows one,
/// -1000 parks it off screen.
/// </summary>
public int playbutty = -1000;
public int playbuttyinakt = -1000;
/// <summary>
/// How far the game's buttons are pushed below their place: 120 hides them, 0 shows them.
/// </summary>
public int layoutdown = 120;

//reel pieces: p1 to p3 of each reel are the visible ones
public GameObject w1p1;
public GameObject w1p2;
public GameObject w1p3;
public GameObject w1p4;
public GameObject w1p5;
public GameObject w1p6;
public GameObject w2p1;
public GameObject w2p2;
public GameObject w2p3;
public GameObject w2p4;
public GameObject w2p5;
public GameObject w2p6;
public GameObject w3p1;

/// <summary>
/// Turns the reels: for a few frames every piece shows a random symbol of the current sprite set,
/// and the last ones stay.
/// </summary>
public IEnumerator setslot()
{
 GameObject[] pieces = {w1p1,w1p2,w1p3,w1p4,w1p5,w1p6,w2p1,w2p2,w2p3,w2p4,w2p5,w2p6,w3p1};
 Material[] symbols = {initscript.symb0spriteMaterial,initscript.symb1spriteMaterial,initscript.symb2spriteMaterial,
  initscript.symb3spriteMaterial,initscript.symb4spriteMaterial,initscript.symb5spriteMaterial,initscript.symb6spriteMaterial,
  initscript.symb7spriteMaterial,initscript.symb8spriteMaterial,initscript.symbwildspriteMaterial,initscript.symbscatterspriteMaterial};
 for (int turn = 0; turn < 15; turn++)
 {
  foreach (GameObject piece in pieces) piece.renderer.material = symbols[Random.Range(0,symbols.Length)];
  yield return null;
 }
}

// helpaktiv stays 1 while the buttons move in, as in guipickscreen's buttcome.
public IEnumerator layoutcome()
{
 GameInit.helpaktiv = 1;
 while (layoutdown > 0)
 {
  layoutdown -= 4;
  if (layoutdown < 0) layoutdown = 0;
  yield return null;
 }
 GameInit.helpaktiv = 0;
}
public IEnumerator layoutgo()
{
 GameInit.helpaktiv = 1;
 while (layoutdown < 120)
 {
  layoutdown += 4;
  if (layoutdown > 120) layoutdown = 120;
  yield return null;
 }
}

/// <summary>
/// One spin. When the scatters have not started the pick screen, the round ends on its mode's
/// score screen once no games are left, and the free games go back to the base game once none are
/// left; else Play comes back.
/// </summary>
public IEnumerator play()
{
 AudioSource.PlayClipAtPoint(initscript.buttpushsnd,new Vector3(250,0,220),GameInit.volume);
 initscript.gamerun = 1;
 playbutty = -1000;
 playbuttyinakt = 51;
 if (GameInit.level == 4)
 {
  GameInit.freegames -= 1;
  initscript.GuiGamesleft.text = GameInit.freegames.ToString();
 }
 else
 {
  GameInit.gamesleft -= 1;
  if (GameInit.gamemode == 1) GameInit.casspinsleft = GameInit.gamesleft;
  initscript.GuiGamesleft.text = GameInit.gamesleft.ToString();
 }
 yield return StartCoroutine(setslot());
 checkline.checkline15();
 if (GameInit.level == 3) yield break;
 if (GameInit.level == 2 && GameInit.gamesleft < 1)
 {
  if (GameInit.gamemode == 0) transscript.tohsquick();
  if (GameInit.gamemode == 1)
  {
   GameInit.caslevel = 1;
   transscript.tohscasino();
  }
  if (GameInit.gamemode == 2) transscript.tohsmagic();
  if (GameInit.gamemode == 4) transscript.ToHighscoreWorld();
  yield break;
 }
 if (GameInit.level == 4 && GameInit.freegames < 1)
 {
  transscript.StartCoroutine(transscript.free2base());
  yield break;
 }
 initscript.gamerun = 0;
 playbutty = 51;
 playbuttyinakt = -1000;
}

public void OnGUI()
{
 GUI.skin = bg1Skin;
 int buttwide = initscript.buttbigx;
 int buttheight = initscript.buttbigy;
 if (GUI.Button(new Rect(Screen.width-buttwide-5,Screen.height-playbutty+layoutdown,buttwide,buttheight),"Play") && initscript.gamerun == 0 && GameInit.helpaktiv == 0)
 {
  StartCoroutine(play());
 }
 // The inactive Play button stands in while a spin runs and does nothing.
 GUI.Button(new Rect(Screen.width-buttwide-5,Screen.height-playbuttyinakt+layoutdown,buttwide,buttheight),"Play");

 if (GUI.Button(new Rect(5,Screen.height-51+layoutdown,buttwide,buttheight),"Main") && initscript.gamerun == 0 && GameInit.helpaktiv == 0)
 {
  AudioSource.PlayClipAtPoint(initscript.buttpushsnd,new Vector3(250,0,220),GameInit.volume);
  // A casino round left here is resumed from the menu at this level with the games it had left;
  // the free games it had are read back under "savcasfreeg".
  if (GameInit.gamemode == 1)
  {
   GameInit.caslevel = GameInit.level;
   GameInit.casspinsleft = GameInit.gamesleft;
   PlayerPrefs.SetInt("savcasfreeg",GameInit.freegames);
  }
  StartCoroutine(layoutgo());
  transscript.StartCoroutine(transscript.transbase2main());
 }

 if (GameInit.gamemode == 2 && GUI.Button(new Rect(Screen.width/2-buttwide/2,Screen.height-51+layoutdown,buttwide,buttheight),"Magic") && initscript.gamerun == 0 && GameInit.helpaktiv == 0 && !GameInit.inpickmode)
 {
  AudioSource.PlayClipAtPoint(initscript.buttpushsnd,new Vector3(250,0,220),GameInit.volume);
  // Each pickable piece watches for a click until one of them has turned wild.
  GameInit.inpickmode = true;
  WorldOnePieceOne piece11 = w1p1.GetComponent<WorldOnePieceOne>();
  WorldOnePieceTwo piece12 = w1p2.GetComponent<WorldOnePieceTwo>();
  WorldOnePieceThree piece13 = w1p3.GetComponent<WorldOnePieceThree>();
  WorldTwoPieceOne piece21 = w2p1.GetComponent<WorldTwoPieceOne>();
  WorldTwoPieceTwo piece22 = w2p2.GetComponent<WorldTwoPieceTwo>();
  WorldTwoPieceThree piece23 = w2p3.GetComponent<WorldTwoPieceThree>();
  WorldThreePieceOne piece31 = w3p1.GetComponent<WorldThreePieceOne>();
  piece11.StartCoroutine(piece11.pick());
  piece12.StartCoroutine(piece12.pick());
  piece13.StartCoroutine(piece13.pick());
  piece21.StartCoroutine(piece21.pick());
  piece22.StartCoroutine(piece22.pick());
  piece23.StartCoroutine(piece23.pick());
  piece31.StartCoroutine(piece31.pick());
 }
}
}
