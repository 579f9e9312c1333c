/*
 * Runs a score screen: five-row tables of names and values are written into 3D text meshes from
 * GameInit's static fields, and the world table is then fetched over HTTP and overwritten when the
 * download succeeds. A touch drag turns the center object, and dodumb lets the leftover spin fade
 * out once the finger lifts. A "Leave" button slides up from the bottom edge and back down.
 * Lowering ends by starting the transition's woftomain coroutine. GameInit.helpaktiv is shared
 * with the other scripts: it is 1 while a slide runs, and the button only reacts while it is 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class walloffame : MonoBehaviour
{
	//Variablendefinition
	public int playbutty;

	public GUISkin bg1Skin;
	public GUISkin bg1Skinsmall;
	public GUISkin bg1Skinnormal;

	public GameInit initscript;
	public transition transscript;

	public GameObject center;
	public GameObject casactive;

	public Vector2 mousePosition;
	public bool spinright = true;
	public float spinspeed;
	public float vertpos;

	public float anglefaktor;
	public float spinangle;
	public float speed = 0.1f;
	public int posxnew;
	public int posxold;
	/// <summary>
	/// Set by a touch drag and cleared by dodumb when the spin has died down, so a lifted finger
	/// only starts braking after a real drag.
	/// </summary>
	public int deltapos;

	public bool touched;

	public TextMesh caspos1name;
	public TextMesh caspos1val;
	public TextMesh caspos2name;
	public TextMesh caspos2val;
	public TextMesh caspos3name;
	public TextMesh caspos3val;
	public TextMesh caspos4name;
	public TextMesh caspos4val;
	public TextMesh caspos5name;
	public TextMesh caspos5val;
	public TextMesh magicpos1name;
	public TextMesh magicpos1val;
	public TextMesh magicpos2name;
	public TextMesh magicpos2val;
	public TextMesh magicpos3name;
	public TextMesh magicpos3val;
	public TextMesh magicpos4name;
	public TextMesh magicpos4val;
	public TextMesh magicpos5name;
	public TextMesh magicpos5val;
	public TextMesh quickpos1name;
	public TextMesh quickpos1val;
	public TextMesh quickpos2name;
	public TextMesh quickpos2val;
	public TextMesh quickpos3name;
	public TextMesh quickpos3val;
	public TextMesh quickpos4name;
	public TextMesh quickpos4val;
	public TextMesh quickpos5name;
	public TextMesh quickpos5val;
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
	public TextMesh worldinfotext;

	public string highscoreUrl = "http://scores.example/scores/sendckscore.php";
	public Material standartmat;
	public Material actualmat;

	public Rect mainbuttRect;

	//Fktsdefinition
	public IEnumerator buttcome()
	{
		// Blocks the Leave button while it moves; the flag goes back to 0 only when the full
		// height is reached.
		GameInit.helpaktiv = 1;
		if (Screen.height < 450) {
			bg1Skin = bg1Skinsmall;
		}
		else {
			bg1Skin = bg1Skinnormal;
		}
		// Raises the button 2 pixels per frame and clamps at buttbigy + 2. With buttbigy 60 it
		// takes 31 frames from 0 to reach 62, leaving the button's bottom edge 2 pixels above the
		// screen's.
		while (playbutty < initscript.buttbigy + 2) {
			playbutty = playbutty + 2;

			if (playbutty >= initscript.buttbigy + 2) {
				playbutty = initscript.buttbigy + 2;
				GameInit.helpaktiv = 0;
				break;
			}
			yield return null;
		}
	}

	public IEnumerator buttgo()
	{
		// helpaktiv is not reset here, so the button stays blocked after the slide-out while the
		// transition takes over.
		GameInit.helpaktiv = 1;

		while (playbutty > 0) {
			playbutty = playbutty - 2;

			if (playbutty <= 0) {
				playbutty = 0;
				// Starts on the transition script's own coroutine runner, so it keeps running
				// regardless of this component.
				transscript.StartCoroutine(transscript.woftomain());
			}
			yield return null;
		}
	}

	public void OnGUI()
	{
		GUI.skin = bg1Skin;
		// Anchored 5 pixels in from the right edge; the y of Screen.height - playbutty makes the
		// button follow playbutty as the slides change it each frame.
		mainbuttRect = new Rect(Screen.width - initscript.buttbigx - 5, Screen.height - playbutty, initscript.buttbigx, initscript.buttbigy);
		// The button is drawn and evaluated first, and a click only counts while no slide is
		// running.
		if (GUI.Button(mainbuttRect, "Leave") && GameInit.helpaktiv == 0)
		{
			AudioSource.PlayClipAtPoint(initscript.buttpushsnd, new Vector3(250, 0, 220), GameInit.volume);
			StartCoroutine(buttgo());
		}
	}

	public void setwof()
	{
		// The coroutine runs up to its first yield right away, so "Loading Scores" is shown before
		// the tables below are filled.
		StartCoroutine(getScores());

		// Level 5 is stored in the shared GameInit.level field.
		GameInit.level = 5;

		// The casactive object is shown only when some stored casino entry has a session number
		// above 5.
		if (GameInit.casp1sessnr > 5 || GameInit.casp2sessnr > 5 || GameInit.casp3sessnr > 5 || GameInit.casp4sessnr > 5 || GameInit.casp5sessnr > 5)
		{
			int alph = 1;
			// The material color is copied into a local Color, changed and assigned back, because
			// changing the alpha of the returned struct alone would not reach the material.
			Color col = casactive.renderer.material.color;
			col.a = alph;
			casactive.renderer.material.color = col;
		}
		else {
			int alph2 = 0;
			Color col2 = casactive.renderer.material.color;
			col2.a = alph2;
			casactive.renderer.material.color = col2;
		}

		magicpos1name.text = GameInit.magicpos1name;
		magicpos2name.text = GameInit.magicpos2name;
		magicpos3name.text = GameInit.magicpos3name;
		magicpos4name.text = GameInit.magicpos4name;
		magicpos5name.text = GameInit.magicpos5name;
		magicpos1val.text = GameInit.magicpos1val.ToString();
		magicpos2val.text = GameInit.magicpos2val.ToString();
		magicpos3val.text = GameInit.magicpos3val.ToString();
		magicpos4val.text = GameInit.magicpos4val.ToString();
		magicpos5val.text = GameInit.magicpos5val.ToString();

		quickpos1name.text = GameInit.quickpos1name;
		quickpos2name.text = GameInit.quickpos2name;
		quickpos3name.text = GameInit.quickpos3name;
		quickpos4name.text = GameInit.quickpos4name;
		quickpos5name.text = GameInit.quickpos5name;
		quickpos1val.text = GameInit.quickpos1val.ToString();
		quickpos2val.text = GameInit.quickpos2val.ToString();
		quickpos3val.text = GameInit.quickpos3val.ToString();
		quickpos4val.text = GameInit.quickpos4val.ToString();
		quickpos5val.text = GameInit.quickpos5val.ToString();

		caspos1name.text = GameInit.caspos1name;
		caspos2name.text = GameInit.caspos2name;
		caspos3name.text = GameInit.caspos3name;
		caspos4name.text = GameInit.caspos4name;
		caspos5name.text = GameInit.caspos5name;
		caspos1val.text = GameInit.caspos1val.ToString();
		caspos2val.text = GameInit.caspos2val.ToString();
		caspos3val.text = GameInit.caspos3val.ToString();
		caspos4val.text = GameInit.caspos4val.ToString();
		caspos5val.text = GameInit.caspos5val.ToString();

		// Each block below sets all ten casino meshes. If several entries match the current
		// session, the last match wins, and if none match, the materials keep whatever they had
		// before.
		if (GameInit.casp1sessnr == GameInit.cassessionnr)
		{
			caspos1name.renderer.material = actualmat;
			caspos1val.renderer.material = actualmat;
			caspos2name.renderer.material = standartmat;
			caspos2val.renderer.material = standartmat;
			caspos3name.renderer.material = standartmat;
			caspos3val.renderer.material = standartmat;
			caspos4name.renderer.material = standartmat;
			caspos4val.renderer.material = standartmat;
			caspos5name.renderer.material = standartmat;
			caspos5val.renderer.material = standartmat;
		}

		if (GameInit.casp2sessnr == GameInit.cassessionnr)
		{
			caspos1name.renderer.material = standartmat;
			caspos1val.renderer.material = standartmat;
			caspos2name.renderer.material = actualmat;
			caspos2val.renderer.material = actualmat;
			caspos3name.renderer.material = standartmat;
			caspos3val.renderer.material = standartmat;
			caspos4name.renderer.material = standartmat;
			caspos4val.renderer.material = standartmat;
			caspos5name.renderer.material = standartmat;
			caspos5val.renderer.material = standartmat;
		}

		if (GameInit.casp3sessnr == GameInit.cassessionnr)
		{
			caspos1name.renderer.material = standartmat;
			caspos1val.renderer.material = standartmat;
			caspos2name.renderer.material = standartmat;
			caspos2val.renderer.material = standartmat;
			caspos3name.renderer.material = actualmat;
			caspos3val.renderer.material = actualmat;
			caspos4name.renderer.material = standartmat;
			caspos4val.renderer.material = standartmat;
			caspos5name.renderer.material = standartmat;
			caspos5val.renderer.material = standartmat;
		}

		if (GameInit.casp4sessnr == GameInit.cassessionnr)
		{
			caspos1name.renderer.material = standartmat;
			caspos1val.renderer.material = standartmat;
			caspos2name.renderer.material = standartmat;
			caspos2val.renderer.material = standartmat;
			caspos3name.renderer.material = standartmat;
			caspos3val.renderer.material = standartmat;
			caspos4name.renderer.material = actualmat;
			caspos4val.renderer.material = actualmat;
			caspos5name.renderer.material = standartmat;
			caspos5val.renderer.material = standartmat;
		}

		if (GameInit.casp5sessnr == GameInit.cassessionnr)
		{
			caspos1name.renderer.material = standartmat;
			caspos1val.renderer.material = standartmat;
			caspos2name.renderer.material = standartmat;
			caspos2val.renderer.material = standartmat;
			caspos3name.renderer.material = standartmat;
			caspos3val.renderer.material = standartmat;
			caspos4name.renderer.material = standartmat;
			caspos4val.renderer.material = standartmat;
			caspos5name.renderer.material = actualmat;
			caspos5val.renderer.material = actualmat;
		}

		// These GameInit values stay on screen if the download fails, and are replaced when it
		// succeeds.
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

	public IEnumerator getScores()
	{
		worldinfotext.text = "Loading Scores";
		// Yielding the WWW suspends the coroutine until the request finishes, with or without an
		// error.
		WWW hs_get = new WWW(highscoreUrl);
		yield return hs_get;

		if (!string.IsNullOrEmpty(hs_get.error)) {
			// Only the status line changes here; the world rows keep the values setwof wrote.
			worldinfotext.text = "Error getting High Score:";
		} else {
			worldinfotext.text = "High Score Loaded";
			string hslist;
			string[] testarray;
			hslist = hs_get.text;
			// The comma-split reply must hold at least ten fields, alternating name and value for
			// rows 1 to 5; any further fields are ignored.
			testarray = hslist.Split(","[0]);

			worldpos1name.text = testarray[0];
			worldpos1val.text = testarray[1];
			worldpos2name.text = testarray[2];
			worldpos2val.text = testarray[3];
			worldpos3name.text = testarray[4];
			worldpos3val.text = testarray[5];
			worldpos4name.text = testarray[6];
			worldpos4val.text = testarray[7];
			worldpos5name.text = testarray[8];
			worldpos5val.text = testarray[9];
		}
	}

	public void Update()
	{
		if (Input.touchCount > 0)
		{
			// A moving first finger rotates the display. When the dragging finger lifts, dodumb
			// brakes the spin it leaves; began and stationary touches leave spinangle as it was.
			if (Input.GetTouch(0).phase == TouchPhase.Ended && touched) StartCoroutine(dodumb());
			if (Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				touched = true;
				Vector2 touchDelta = Input.GetTouch(0).deltaPosition;
				// Converts a horizontal pixel drag into degrees relative to screen width. At 720
				// pixels the factor is 2, so a 10 pixel move gives 10 / 2 * -1.2 = -6 degrees, and
				// the negative sign turns the object against the finger's direction.
				anglefaktor = Screen.width / 360f;
				spinangle = touchDelta.x / anglefaktor * -1.2f;
				center.transform.Rotate(0, spinangle, 0);
			}
		}
	}

	public IEnumerator dodumb()
	{
		// The spin is braked until it drops to a tenth of its starting value. A zero spinangle
		// falls into the else branch, where the loop does not run and touched stays true.
		float dumb = spinangle / 10;
		if (spinangle > 0)
		{
			// Each frame multiplies the spin by 0.9 and applies it. Starting at 12, the cut-off is
			// 1.2, which is passed after 22 steps (12 * 0.9^22 ≈ 1.18). That last small turn is
			// still applied before the reset.
			while (spinangle > dumb) {
				spinangle = spinangle * 0.9f;
				center.transform.Rotate(0, spinangle, 0);
				if (spinangle <= dumb)
				{
					touched = false;
					spinangle = 0;
					posxold = 0;
					break;
				}
				yield return null;
			}
		}
		else
		{
			// Mirror case for a negative spin: dumb is also negative, so the loop runs while the
			// angle is below it and stops once it has risen to it.
			while (spinangle < dumb) {
				spinangle = spinangle * 0.9f;
				center.transform.Rotate(0, spinangle, 0);
				if (spinangle >= dumb)
				{
					touched = false;
					spinangle = 0;
					posxold = 0;
					break;
				}
				yield return null;
			}
		}
	}
}
