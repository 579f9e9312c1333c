using UnityEngine;
using System.Collections;

/// <summary>
/// Main menu: the name entry slides down from the top edge, one button per mode and the Wall of Fame
/// button slide up from the bottom edge. A mode button starts a new round of that mode; Casino
/// resumes a saved casino round instead when one was left in levels 2 to 4.
/// </summary>
public class init_mainmenue : MonoBehaviour {

/// <summary>
/// 0 until the splash has faded once; transition.Start reads it after every scene load.
/// </summary>
public static int firststart = 0;

public GameInit initscript;
public transition transscript;
public GUISkin bg1Skin;
/// <summary>
/// Height of the mode buttons above the bottom edge; 0 parks them below the screen.
/// </summary>
public int menuey = 0;
/// <summary>
/// Depth of the name entry below the top edge; 0 parks it above the screen.
/// </summary>
public int entery = 0;

public void Update()
{
 // The listener follows the shared volume, so the musiccome and musicgo fades are heard.
 AudioListener.volume = GameInit.volume;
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
  if (GameInit.volume < 0) GameInit.volume = 0;
  yield return new WaitForSeconds(0.04f);
 }
}

// helpaktiv stays 1 while the menu moves, so no button counts until it stands.
public IEnumerator menuecome()
{
 GameInit.helpaktiv = 1;
 while (menuey < initscript.buttbigy+2)
 {
  menuey += 2;
  if (menuey > initscript.buttbigy+2) menuey = initscript.buttbigy+2;
  yield return null;
 }
 GameInit.helpaktiv = 0;
}
public IEnumerator entercome()
{
 GameInit.helpaktiv = 1;
 while (entery < initscript.buttbigy+2)
 {
  entery += 2;
  if (entery > initscript.buttbigy+2) entery = initscript.buttbigy+2;
  yield return null;
 }
 GameInit.helpaktiv = 0;
}
// As guipickscreen's buttgo, helpaktiv stays 1 after the slide out; the next screen clears it.
public IEnumerator menuego()
{
 GameInit.helpaktiv = 1;
 while (menuey > 0)
 {
  menuey -= 2;
  if (menuey < 0) menuey = 0;
  yield return null;
 }
}
public IEnumerator entergo()
{
 GameInit.helpaktiv = 1;
 while (entery > 0)
 {
  entery -= 2;
  if (entery < 0) entery = 0;
  yield return null;
 }
}

public void OnGUI()
{
 GUI.skin = bg1Skin;
 int buttwide = initscript.buttbigx;
 int buttheight = initscript.buttbigy;
 GameInit.playername = GUI.TextField(new Rect(Screen.width/2-buttwide,entery-buttheight,buttwide*2,buttheight/2),GameInit.playername);

 if (GUI.Button(new Rect(5,Screen.height-menuey,buttwide,buttheight),"Quick") && GameInit.helpaktiv == 0) newround(0);
 if (GUI.Button(new Rect(10+buttwide,Screen.height-menuey,buttwide,buttheight),"Casino") && GameInit.helpaktiv == 0) casino();
 if (GUI.Button(new Rect(15+buttwide*2,Screen.height-menuey,buttwide,buttheight),"Magic") && GameInit.helpaktiv == 0) newround(2);
 if (GUI.Button(new Rect(20+buttwide*3,Screen.height-menuey,buttwide,buttheight),"World") && GameInit.helpaktiv == 0) newround(4);
 if (GUI.Button(new Rect(25+buttwide*4,Screen.height-menuey,buttwide,buttheight),"Wall of Fame") && GameInit.helpaktiv == 0)
 {
  leave();
  transscript.StartCoroutine(transscript.maintowof());
 }
}

/// <summary>
/// A new round of the mode, with the values hightobasep2 gives it. A casino round takes the next
/// session number, which maintowof reads back from "savcassession".
/// </summary>
void newround(int mode)
{
 GameInit.gamemode = mode;
 GameInit.gamesleft = 15;
 GameInit.credit = 100;
 GameInit.lastwin = 0;
 if (mode == 1)
 {
  GameInit.casrecall = 0;
  GameInit.cascredit = 100;
  GameInit.cashighscore = 100;
  GameInit.cassessionnr = PlayerPrefs.GetInt("savcassession")+1;
  PlayerPrefs.SetInt("savcassession",GameInit.cassessionnr);
  PlayerPrefs.Save();
 }
 initscript.GuiGamesleft.text = GameInit.gamesleft.ToString();
 leave();
 transscript.StartCoroutine(transscript.transmain2basep1());
}

/// <summary>
/// Resumes the casino round that savevals left in level 2, 3 or 4, else starts a new one.
/// </summary>
void casino()
{
 int savedlevel = PlayerPrefs.GetInt("savcaslevel");
 if (savedlevel < 2 || savedlevel > 4)
 {
  newround(1);
  return;
 }
 GameInit.gamemode = 1;
 GameInit.level = savedlevel;
 GameInit.caslevel = savedlevel;
 GameInit.cascredit = PlayerPrefs.GetInt("savcascredit");
 GameInit.cashighscore = PlayerPrefs.GetInt("savcashighscore");
 GameInit.caslines = PlayerPrefs.GetInt("savcaslines");
 GameInit.casbet = PlayerPrefs.GetInt("savcasbet");
 GameInit.cassessionnr = PlayerPrefs.GetInt("savcasactsession");
 GameInit.casspinsleft = PlayerPrefs.GetInt("savcasspins");
 GameInit.gamesleft = GameInit.casspinsleft;
 GameInit.credit = GameInit.cascredit;
 initscript.GuiGamesleft.text = GameInit.gamesleft.ToString();
 leave();
 transscript.transmain2basecasp1();
}

void leave()
{
 AudioSource.PlayClipAtPoint(initscript.buttpushsnd,new Vector3(250,0,220),GameInit.volume);
 StartCoroutine(menuego());
 StartCoroutine(entergo());
}
}
