using UnityEngine;
using System.Collections;

/// <summary>
/// The world score screen after a world round: the player's score and the world table. The Submit
/// button (submit.cs) posts the score to the score server, which answers with the new table; Again
/// leads to a new round.
/// </summary>
public class globalhighscore : MonoBehaviour {
public GameInit initscript;
public transition transscript;
public GUISkin bg1Skin;
public string highscoreUrl = "http://scores.example/scores/sendckscore.php";
public int playbutty = 0;

public TextMesh playerscore;
public TextMesh infotext;
public TextMesh worldpos1name;
public TextMesh worldpos1val;
public TextMesh worldpos2name;
public TextMesh worldpos2val;
public TextMesh worldpos3name;
public TextMesh worldpos3val;
public TextMesh worldpos4name;
public TextMesh worldpos4val;
public TextMesh worldpos5name;
public TextMesh worldpos5val;

public void setglobalscore()
{
 playerscore.text = GameInit.playername + ": " + GameInit.credit;
 infotext.text = "Submit your Score";
 settable();
 StartCoroutine(buttcome());
}

/// <summary>
/// Sends the name and the credit; the server answers with the five best as ten comma-separated
/// fields, name then score.
/// </summary>
public IEnumerator postScore()
{
 infotext.text = "Sending Score";
 WWWForm form = new WWWForm();
 form.AddField("name", GameInit.playername);
 form.AddField("score", GameInit.credit);
 WWW hs_post = new WWW(highscoreUrl, form);
 yield return hs_post;

 if (!string.IsNullOrEmpty(hs_post.error))
 {
  infotext.text = "Error sending High Score: " + hs_post.error;
  yield break;
 }
 string[] testarray = hs_post.text.Split(","[0]);
 GameInit.worldpos1name = testarray[0];
 GameInit.worldpos1val = int.Parse(testarray[1]);
 GameInit.worldpos2name = testarray[2];
 GameInit.worldpos2val = int.Parse(testarray[3]);
 GameInit.worldpos3name = testarray[4];
 GameInit.worldpos3val = int.Parse(testarray[5]);
 GameInit.worldpos4name = testarray[6];
 GameInit.worldpos4val = int.Parse(testarray[7]);
 GameInit.worldpos5name = testarray[8];
 GameInit.worldpos5val = int.Parse(testarray[9]);
 infotext.text = "High Score Sent";
 settable();
}

void settable()
{
 worldpos1name.text = GameInit.worldpos1name;
 worldpos2name.text = GameInit.worldpos2name;
 worldpos3name.text = GameInit.worldpos3name;
 worldpos4name.text = GameInit.worldpos4name;
 worldpos5name.text = GameInit.worldpos5name;
 worldpos1val.text = GameInit.worldpos1val.ToString();
 worldpos2val.text = GameInit.worldpos2val.ToString();
 worldpos3val.text = GameInit.worldpos3val.ToString();
 worldpos4val.text = GameInit.worldpos4val.ToString();
 worldpos5val.text = GameInit.worldpos5val.ToString();
}

// As walloffame's buttcome and buttgo: no click counts while the button moves.
public IEnumerator buttcome()
{
 GameInit.helpaktiv = 1;
 yield return new WaitForSeconds(0.8f);
 while (playbutty < initscript.buttbigy+2)
 {
  playbutty += 2;
  if (playbutty > initscript.buttbigy+2) playbutty = initscript.buttbigy+2;
  yield return null;
 }
 GameInit.helpaktiv = 0;
}
public IEnumerator buttgo()
{
 GameInit.helpaktiv = 1;
 while (playbutty > 0)
 {
  playbutty -= 2;
  if (playbutty < 0) playbutty = 0;
  yield return null;
 }
}

public void OnGUI()
{
 GUI.skin = bg1Skin;
 if (GUI.Button(new Rect(Screen.width-initscript.buttbigx-5,Screen.height-playbutty,initscript.buttbigx,initscript.buttbigy),"Again") && GameInit.helpaktiv == 0)
 {
  AudioSource.PlayClipAtPoint(initscript.buttpushsnd,new Vector3(250,0,220),GameInit.volume);
  StartCoroutine(buttgo());
  transscript.StartCoroutine(transscript.highworldtobase());
 }
}
}
