/*
 * Runs a seven-position pick screen: each position has a number label and a scarab quad, animated
 * by sliding its texture offset across a five-frame horizontal sprite sheet. setfeature1 starts a
 * round by clearing every picked flag, rewinding all seven animations to frame one, putting the
 * labels back on the normal material and drawing a fresh 1–9 value for each label. checkpicks is
 * an IEnumerator, so it only advances when run through StartCoroutine. While picksleft is above
 * zero it only updates the prompt. Once picksleft drops below one, it plays the reveal on every
 * scarab still unpicked, one after another, then flashes the free-games message and hands control
 * to the transition component's feature1tofreep1 coroutine.
 */
using UnityEngine;
using System.Collections;
using System;
[Serializable]
public class pickscreen : MonoBehaviour
{
public GameInit initscript;
public guipickscreen pickscreenscript;
public ScatterBoard scatter;
public transition transscript;
/// <summary>
/// The seven scarabpick components; setfeature1 sets the scarabpicked field on each back to 0 at
/// the start of a round.
/// </summary>
public scarabpick scarabpickscr1;
public scarabpick scarabpickscr2;
public scarabpick scarabpickscr3;
public scarabpick scarabpickscr4;
public scarabpick scarabpickscr5;
public scarabpick scarabpickscr6;
public scarabpick scarabpickscr7;

public AudioClip fieldsnd;

/// <summary>
/// Values shown on the seven number labels. setfeature1 draws each from Random.Range(1,10), whose
/// integer upper bound is exclusive, so each lies from 1 to 9.
/// </summary>
public int valpos1 = 0;
public int valpos2 = 0;
public int valpos3 = 0;
public int valpos4 = 0;
public int valpos5 = 0;
public int valpos6 = 0;
public int valpos7 = 0;
/// <summary>
/// Remaining picks. checkpicks reads it only to choose between the reveal and the prompt, and
/// nothing in this class decrements or resets it.
/// </summary>
public int picksleft = 3;
	
public GameObject scarab1;
public GameObject scarab2;
public GameObject scarab3;
public GameObject scarab4;
public GameObject scarab5;
public GameObject scarab6;
public GameObject scarab7;

/// <summary>
/// Per-position picked flags. checkpicks animates only positions whose flag is still false and sets
/// the flag true once that animation ends; setfeature1 clears all seven.
/// </summary>
public bool scarab1picked = false;
public bool scarab2picked = false;
public bool scarab3picked = false;
public bool scarab4picked = false;
public bool scarab5picked = false;
public bool scarab6picked = false;
public bool scarab7picked = false;
	
/// <summary>
/// Number labels. setfeature1 writes the valpos values into them and sets the normal material;
/// checkpicks swaps an unpicked position's label to textnowinmat when that position is revealed.
/// </summary>
public TextMesh textpos1;
public TextMesh textpos2;
public TextMesh textpos3;
public TextMesh textpos4;
public TextMesh textpos5;
public TextMesh textpos6;
public TextMesh textpos7;

public TextMesh textspeech;
public TextMesh textpickinfo;
public TextMesh textfreegamestot;

/// <summary>
/// setfeature1 applies textnormmat to every label, and checkpicks uses textnowinmat to mark the
/// labels of positions revealed without being picked.
/// </summary>
public Material textnormmat;
public Material textnowinmat;
public Material textwinmat;

public bool playspin = false;
public bool playcycle = false;

public GUISkin bg1Skin;
public int poslight = 1;
	
public int freegamestart = 0;
public int freegames = 0;

public float delay = 0.75f;

//scarab1
	public int scarab1uvAnimationTileX = 5; 		// number of columns of the sheet
	public int scarab1uvAnimationTileY = 1; 		// number of rows of the sheet
	public int scarab1steps = 0; 						// the steps currently moved
	public float scarab1posx = 0.0f; 					// must be between 0.0 and 1.0 always
	public float scarab1posy = 1.0f; 					// must be between 0.0 and 1.0 always
	/// <summary>
	/// Texture offset passed to SetTextureOffset. Vector2 is a value type, so it does not follow
	/// later changes to posx or posy, and every change rebuilds it.
	/// </summary>
	public Vector2 scarab1offset;
	/// <summary>
	/// Size of one frame in UV units: with 5 columns and 1 row this is (0.2, 1), which is why a
	/// movex of 0.2 advances exactly one frame.
	/// </summary>
	public Vector2 scarab1size;
	public float scarab1movex = 0.2f;  				// The step used to move from one 'frame' to another.
//scarab2
	public int scarab2uvAnimationTileX = 5; 		// number of columns of the sheet
	public int scarab2uvAnimationTileY = 1; 		// number of rows of the sheet
	public int scarab2steps = 0; 						// the steps currently moved
	public float scarab2posx = 0.0f; 					// must be between 0.0 and 1.0 always
	public float scarab2posy = 1.0f; 					// must be between 0.0 and 1.0 always
	public Vector2 scarab2offset;
	public Vector2 scarab2size;
	public float scarab2movex = 0.2f;  				// The step used to move from one 'frame' to another.
//scarab3
	public int scarab3uvAnimationTileX = 5; 		// number of columns of the sheet
	public int scarab3uvAnimationTileY = 1; 		// number of rows of the sheet
	public int scarab3steps = 0; 						// the steps currently moved
	public float scarab3posx = 0.0f; 					// must be between 0.0 and 1.0 always
	public float scarab3posy = 1.0f; 					// must be between 0.0 and 1.0 always
	public Vector2 scarab3offset;
	public Vector2 scarab3size;
	public float scarab3movex = 0.2f;  				// The step used to move from one 'frame' to another.
//scarab4
	public int scarab4uvAnimationTileX = 5; 		// number of columns of the sheet
	public int scarab4uvAnimationTileY = 1; 		// number of rows of the sheet
	public int scarab4steps = 0; 						// the steps currently moved
	public float scarab4posx = 0.0f; 					// must be between 0.0 and 1.0 always
	public float scarab4posy = 1.0f; 					// must be between 0.0 and 1.0 always
	public Vector2 scarab4offset;
	public Vector2 scarab4size;
	public float scarab4movex = 0.2f;  				// The step used to move from one 'frame' to another.
//scarab5
	public int scarab5uvAnimationTileX = 5; 		// number of columns of the sheet
	public int scarab5uvAnimationTileY = 1; 		// number of rows of the sheet
	public int scarab5steps = 0; 						// the steps currently moved
	public float scarab5posx = 0.0f; 					// must be between 0.0 and 1.0 always
	public float scarab5posy = 1.0f; 					// must be between 0.0 and 1.0 always
	public Vector2 scarab5offset;
	public Vector2 scarab5size;
	public float scarab5movex = 0.2f;  				// The step used to move from one 'frame' to another.
//scarab6
	public int scarab6uvAnimationTileX = 5; 		// number of columns of the sheet
	public int scarab6uvAnimationTileY = 1; 		// number of rows of the sheet
	public int scarab6steps = 0; 						// the steps currently moved
	public float scarab6posx = 0.0f; 					// must be between 0.0 and 1.0 always
	public float scarab6posy = 1.0f; 					// must be between 0.0 and 1.0 always
	public Vector2 scarab6offset;
	public Vector2 scarab6size;
	public float scarab6movex = 0.2f;  				// The step used to move from one 'frame' to another.
//scarab7
	public int scarab7uvAnimationTileX = 5; 		// number of columns of the sheet
	public int scarab7uvAnimationTileY = 1; 		// number of rows of the sheet
	public int scarab7steps = 0; 						// the steps currently moved
	public float scarab7posx = 0.0f; 					// must be between 0.0 and 1.0 always
	public float scarab7posy = 1.0f; 					// must be between 0.0 and 1.0 always
	public Vector2 scarab7offset;
	public Vector2 scarab7size;
	public float scarab7movex = 0.2f;  				// The step used to move from one 'frame' to another.

	/// <summary>
	/// Field initializers run before this body, so offset starts at (0, 1) and size at (1/5, 1/1) =
	/// (0.2, 1). A tile count of zero would give an infinite scale, since float division does not
	/// throw. setfeature1 recomputes the same values, so each round picks up the tile counts
	/// current at that time.
	/// </summary>
	public pickscreen()
	{
		scarab1offset = new Vector2(scarab1posx, scarab1posy);
		scarab1size = new Vector2(1f / scarab1uvAnimationTileX, 1f / scarab1uvAnimationTileY);
		scarab2offset = new Vector2(scarab2posx, scarab2posy);
		scarab2size = new Vector2(1f / scarab2uvAnimationTileX, 1f / scarab2uvAnimationTileY);
		scarab3offset = new Vector2(scarab3posx, scarab3posy);
		scarab3size = new Vector2(1f / scarab3uvAnimationTileX, 1f / scarab3uvAnimationTileY);
		scarab4offset = new Vector2(scarab4posx, scarab4posy);
		scarab4size = new Vector2(1f / scarab4uvAnimationTileX, 1f / scarab4uvAnimationTileY);
		scarab5offset = new Vector2(scarab5posx, scarab5posy);
		scarab5size = new Vector2(1f / scarab5uvAnimationTileX, 1f / scarab5uvAnimationTileY);
		scarab6offset = new Vector2(scarab6posx, scarab6posy);
		scarab6size = new Vector2(1f / scarab6uvAnimationTileX, 1f / scarab6uvAnimationTileY);
		scarab7offset = new Vector2(scarab7posx, scarab7posy);
		scarab7size = new Vector2(1f / scarab7uvAnimationTileX, 1f / scarab7uvAnimationTileY);
	}
	
	/// <summary>
	/// Each yield hands control back to Unity, so the steps below spread over many frames and the
	/// seven reveals run one after another, never in parallel.
	/// </summary>
	public virtual IEnumerator checkpicks()
	{
		// Zero picks left starts the end-of-round reveal. The later picksleft > 0 test cannot also
		// pass in the same call, so the prompt never overwrites the win message.
		if (picksleft < 1)
		{
			// Sets the shared GameInit.helpaktiv flag to 1 before the reveal begins.
			GameInit.helpaktiv = 1;
			if (!scarab1picked)
			{
				// This greeting is set only inside the first position's branch, so it appears only
				// when scarab1 was not picked.
				textspeech.text = "Well done, " + GameInit.playername + "!!!"; 
				textpos1.renderer.material = textnowinmat;
				// Applies the current offset and size once before stepping, so the starting frame
				// is on the material before the loop's first wait.
				scarab1.renderer.material.SetTextureOffset ("_MainTex", scarab1offset);
				scarab1.renderer.material.SetTextureScale ("_MainTex", scarab1size);
				// Five steps of 0.2 each move posx through 0.2, 0.4, 0.6, 0.8 and about 1.0. Each
				// step waits 0.04 s, so one reveal takes about 0.2 s.
				while(scarab1steps < 5)
				{
					scarab1posx += scarab1movex;
					scarab1offset = new Vector2(scarab1posx, scarab1posy);
					scarab1.renderer.material.SetTextureOffset ("_MainTex", scarab1offset);
					scarab1.renderer.material.SetTextureScale ("_MainTex", scarab1size);
					scarab1steps++;
					// On the fifth step posx reaches about 1.0, a whole sheet width from the
					// start, so it is snapped back to 0.8, the left edge of the fifth column. Both
					// writes happen before the yield, so the 1.0 offset is never drawn and the
					// last frame stays on screen.
					if (scarab1steps == 5)
					{
						scarab1posx = 0.8f;
						scarab1posy = 1;
						scarab1offset = new Vector2(scarab1posx, scarab1posy);
						scarab1.renderer.material.SetTextureOffset ("_MainTex", scarab1offset);
						scarab1.renderer.material.SetTextureScale ("_MainTex", scarab1size);
						// Once the position is marked picked, a later call skips its reveal. The
						// steps counter also stays at 5 until setfeature1 resets it, so the while
						// loop would not run again either.
						scarab1picked = true;
					}
					yield return new WaitForSeconds(0.04f);
				}	
			}
			// Same reveal as the first position, without the greeting: swap the label to
			// textnowinmat, then five 0.04 s offset steps ending snapped at 0.8.
			if (!scarab2picked)
			{
				textpos2.renderer.material = textnowinmat;
				scarab2.renderer.material.SetTextureOffset ("_MainTex", scarab2offset);
				scarab2.renderer.material.SetTextureScale ("_MainTex", scarab2size);
				while(scarab2steps < 5)
				{
					scarab2posx += scarab2movex;
					scarab2offset = new Vector2(scarab2posx, scarab2posy);
					scarab2.renderer.material.SetTextureOffset ("_MainTex", scarab2offset);
					scarab2.renderer.material.SetTextureScale ("_MainTex", scarab2size);
					scarab2steps++;
					if (scarab2steps == 5)
					{
						scarab2posx = 0.8f;
						scarab2posy = 1;
						scarab2offset = new Vector2(scarab2posx, scarab2posy);
						scarab2.renderer.material.SetTextureOffset ("_MainTex", scarab2offset);
						scarab2.renderer.material.SetTextureScale ("_MainTex", scarab2size);
						scarab2picked = true;
					}
					yield return new WaitForSeconds(0.04f);
				}	
			}
			if (!scarab3picked)
			{
				textpos3.renderer.material = textnowinmat;
				scarab3.renderer.material.SetTextureOffset ("_MainTex", scarab3offset);
				scarab3.renderer.material.SetTextureScale ("_MainTex", scarab3size);
				while(scarab3steps < 5)
				{
					scarab3posx += scarab3movex;
					scarab3offset = new Vector2(scarab3posx, scarab3posy);
					scarab3.renderer.material.SetTextureOffset ("_MainTex", scarab3offset);
					scarab3.renderer.material.SetTextureScale ("_MainTex", scarab3size);
					scarab3steps++;
					if (scarab3steps == 5)
					{
						scarab3posx = 0.8f;
						scarab3posy = 1;
						scarab3offset = new Vector2(scarab3posx, scarab3posy);
						scarab3.renderer.material.SetTextureOffset ("_MainTex", scarab3offset);
						scarab3.renderer.material.SetTextureScale ("_MainTex", scarab3size);
						scarab3picked = true;
					}
					yield return new WaitForSeconds(0.04f);
				}	
			}
			if (!scarab4picked)
			{
				textpos4.renderer.material = textnowinmat;
				scarab4.renderer.material.SetTextureOffset ("_MainTex", scarab4offset);
				scarab4.renderer.material.SetTextureScale ("_MainTex", scarab4size);
				while(scarab4steps < 5)
				{
					scarab4posx += scarab4movex;
					scarab4offset = new Vector2(scarab4posx, scarab4posy);
					scarab4.renderer.material.SetTextureOffset ("_MainTex", scarab4offset);
					scarab4.renderer.material.SetTextureScale ("_MainTex", scarab4size);
					scarab4steps++;
					if (scarab4steps == 5)
					{
						scarab4posx = 0.8f;
						scarab4posy = 1;
						scarab4offset = new Vector2(scarab4posx, scarab4posy);
						scarab4.renderer.material.SetTextureOffset ("_MainTex", scarab4offset);
						scarab4.renderer.material.SetTextureScale ("_MainTex", scarab4size);
						scarab4picked = true;
					}
					yield return new WaitForSeconds(0.04f);
				}	
			}
			if (!scarab5picked)
			{
				textpos5.renderer.material = textnowinmat;
				scarab5.renderer.material.SetTextureOffset ("_MainTex", scarab5offset);
				scarab5.renderer.material.SetTextureScale ("_MainTex", scarab5size);
				while(scarab5steps < 5)
				{
					scarab5posx += scarab5movex;
					scarab5offset = new Vector2(scarab5posx, scarab5posy);
					scarab5.renderer.material.SetTextureOffset ("_MainTex", scarab5offset);
					scarab5.renderer.material.SetTextureScale ("_MainTex", scarab5size);
					scarab5steps++;
					if (scarab5steps == 5)
					{
						scarab5posx = 0.8f;
						scarab5posy = 1;
						scarab5offset = new Vector2(scarab5posx, scarab5posy);
						scarab5.renderer.material.SetTextureOffset ("_MainTex", scarab5offset);
						scarab5.renderer.material.SetTextureScale ("_MainTex", scarab5size);
						scarab5picked = true;
					}
					yield return new WaitForSeconds(0.04f);
				}	
			}
			if (!scarab6picked)
			{
				textpos6.renderer.material = textnowinmat;
				scarab6.renderer.material.SetTextureOffset ("_MainTex", scarab6offset);
				scarab6.renderer.material.SetTextureScale ("_MainTex", scarab6size);
				while(scarab6steps < 5)
				{
					scarab6posx += scarab6movex;
					scarab6offset = new Vector2(scarab6posx, scarab6posy);
					scarab6.renderer.material.SetTextureOffset ("_MainTex", scarab6offset);
					scarab6.renderer.material.SetTextureScale ("_MainTex", scarab6size);
					scarab6steps++;
					if (scarab6steps == 5)
					{
						scarab6posx = 0.8f;
						scarab6posy = 1;
						scarab6offset = new Vector2(scarab6posx, scarab6posy);
						scarab6.renderer.material.SetTextureOffset ("_MainTex", scarab6offset);
						scarab6.renderer.material.SetTextureScale ("_MainTex", scarab6size);
						scarab6picked = true;
					}
					yield return new WaitForSeconds(0.04f);
				}	
			}
			// Last of the seven identical reveal blocks. With k positions unpicked, the reveals
			// together take about k × 0.2 s before the pause below; for example, 4 unpicked
			// positions take about 0.8 s.
			if (!scarab7picked)
			{
				textpos7.renderer.material = textnowinmat;
				scarab7.renderer.material.SetTextureOffset ("_MainTex", scarab7offset);
				scarab7.renderer.material.SetTextureScale ("_MainTex", scarab7size);
				while(scarab7steps < 5)
				{
					scarab7posx += scarab7movex;
					scarab7offset = new Vector2(scarab7posx, scarab7posy);
					scarab7.renderer.material.SetTextureOffset ("_MainTex", scarab7offset);
					scarab7.renderer.material.SetTextureScale ("_MainTex", scarab7size);
					scarab7steps++;
					if (scarab7steps == 5)
					{
						scarab7posx = 0.8f;
						scarab7posy = 1;
						scarab7offset = new Vector2(scarab7posx, scarab7posy);
						scarab7.renderer.material.SetTextureOffset ("_MainTex", scarab7offset);
						scarab7.renderer.material.SetTextureScale ("_MainTex", scarab7size);
						scarab7picked = true;
					}
					yield return new WaitForSeconds(0.04f);
				}	
			}
			// Pause after the last reveal, then replace the text with the total from
			// GameInit.freegames rather than this class's own freegames field.
			yield return new WaitForSeconds(0.75f);
			textspeech.text = GameInit.playername + ", you win " + GameInit.freegames.ToString() + " Free Games!!!"; 
			yield return new WaitForSeconds(0.75f);
			// Blinks the message three times by toggling only alpha; the colour is read back each
			// time so its RGB is kept. Counting from the first pause, alpha goes to 0 at about 1.5
			// s, 2.5 s and 3.5 s, and back to 1 a quarter second later each time, so the text ends
			// visible.
			Color speechcolor = textspeech.renderer.material.color;
			speechcolor.a = 0;
			textspeech.renderer.material.color = speechcolor;
			yield return new WaitForSeconds(0.25f);
			speechcolor = textspeech.renderer.material.color;
			speechcolor.a = 1;
			textspeech.renderer.material.color = speechcolor;
			yield return new WaitForSeconds(0.75f);
			speechcolor = textspeech.renderer.material.color;
			speechcolor.a = 0;
			textspeech.renderer.material.color = speechcolor;
			yield return new WaitForSeconds(0.25f);
			speechcolor = textspeech.renderer.material.color;
			speechcolor.a = 1;
			textspeech.renderer.material.color = speechcolor;
			yield return new WaitForSeconds(0.75f);
			speechcolor = textspeech.renderer.material.color;
			speechcolor.a = 0;
			textspeech.renderer.material.color = speechcolor;
			yield return new WaitForSeconds(0.25f);
			speechcolor = textspeech.renderer.material.color;
			speechcolor.a = 1;
			textspeech.renderer.material.color = speechcolor;
			// Started on transscript, so the coroutine belongs to that component. This coroutine
			// ends right after starting it, about 3.75 s after the last reveal.
			transscript.StartCoroutine(transscript.feature1tofreep1());
		}
		// Writes the prompt only when picks remain. After the reveal branch picksleft is still
		// below one, so nothing is written here then.
		if (picksleft > 0)
			textspeech.text = GameInit.playername + ", pick another Scarabaeus!!!";
	}
	/// <summary>
	/// Rewrites the speech text with the free-games total from GameInit, the same source the
	/// end-of-round message uses.
	/// </summary>
	public virtual void featurerecall()
	{
		textspeech.text = "You win " + GameInit.freegames.ToString() + " Free Games!";
	}
	/// <summary>
	/// Resets the screen for a new round. checkpicks relies on each steps counter being 0 and each
	/// picked flag being false, so this needs to run before checkpicks for the reveal loops to
	/// play.
	/// </summary>
	public virtual void setfeature1()
	{
		textspeech.text = GameInit.playername + ", pick a Scarabaeus!!!";
		// Labels go back to the normal material, undoing the textnowinmat that the last reveal set
		// on unpicked positions.
		textpos1.renderer.material = textnormmat;
		textpos2.renderer.material = textnormmat;
		textpos3.renderer.material = textnormmat;
		textpos4.renderer.material = textnormmat;
		textpos5.renderer.material = textnormmat;
		textpos6.renderer.material = textnormmat;
		textpos7.renderer.material = textnormmat;
		// Clears each scarabpick component's scarabpicked field alongside this class's own flags
		// below.
		scarabpickscr1.scarabpicked = 0;
		scarabpickscr2.scarabpicked = 0;
		scarabpickscr3.scarabpicked = 0;
		scarabpickscr4.scarabpicked = 0;
		scarabpickscr5.scarabpicked = 0;
		scarabpickscr6.scarabpicked = 0;
		scarabpickscr7.scarabpicked = 0;
		scarab1picked = false;
		scarab2picked = false;
		scarab3picked = false;
		scarab4picked = false;
		scarab5picked = false;
		scarab6picked = false;
		scarab7picked = false;
		//scarab1
		scarab1steps = 0;
		// Rewinds the animation: steps to 0 and offset to (0, 1), the first frame, so the next
		// reveal starts from the first column again; size is recomputed from the current tile
		// counts.
		scarab1posx = 0.0f;
		scarab1posy = 1.0f;
		scarab1offset = new Vector2(scarab1posx, scarab1posy);
		scarab1size = new Vector2(1f / scarab1uvAnimationTileX, 1f / scarab1uvAnimationTileY);
		// Pushes the reset offset and scale to the material now, so the quad shows frame one
		// straight away instead of keeping the last frame until a reveal starts.
		scarab1.renderer.material.SetTextureOffset ("_MainTex", scarab1offset);
		scarab1.renderer.material.SetTextureScale ("_MainTex", scarab1size);
		//scarab2
		scarab2steps = 0;
		scarab2posx = 0.0f;
		scarab2posy = 1.0f;
		scarab2offset = new Vector2(scarab2posx, scarab2posy);
		scarab2size = new Vector2(1f / scarab2uvAnimationTileX, 1f / scarab2uvAnimationTileY);
		scarab2.renderer.material.SetTextureOffset ("_MainTex", scarab2offset);
		scarab2.renderer.material.SetTextureScale ("_MainTex", scarab2size);
		//scarab3
		scarab3steps = 0;
		scarab3posx = 0.0f;
		scarab3posy = 1.0f;
		scarab3offset = new Vector2(scarab3posx, scarab3posy);
		scarab3size = new Vector2(1f / scarab3uvAnimationTileX, 1f / scarab3uvAnimationTileY);
		scarab3.renderer.material.SetTextureOffset ("_MainTex", scarab3offset);
		scarab3.renderer.material.SetTextureScale ("_MainTex", scarab3size);
		//scarab4
		scarab4steps = 0;
		scarab4posx = 0.0f;
		scarab4posy = 1.0f;
		scarab4offset = new Vector2(scarab4posx, scarab4posy);
		scarab4size = new Vector2(1f / scarab4uvAnimationTileX, 1f / scarab4uvAnimationTileY);
		scarab4.renderer.material.SetTextureOffset ("_MainTex", scarab4offset);
		scarab4.renderer.material.SetTextureScale ("_MainTex", scarab4size);
		//scarab5
		scarab5steps = 0;
		scarab5posx = 0.0f;
		scarab5posy = 1.0f;
		scarab5offset = new Vector2(scarab5posx, scarab5posy);
		scarab5size = new Vector2(1f / scarab5uvAnimationTileX, 1f / scarab5uvAnimationTileY);
		scarab5.renderer.material.SetTextureOffset ("_MainTex", scarab5offset);
		scarab5.renderer.material.SetTextureScale ("_MainTex", scarab5size);
		//scarab6
		scarab6steps = 0;
		scarab6posx = 0.0f;
		scarab6posy = 1.0f;
		scarab6offset = new Vector2(scarab6posx, scarab6posy);
		scarab6size = new Vector2(1f / scarab6uvAnimationTileX, 1f / scarab6uvAnimationTileY);
		scarab6.renderer.material.SetTextureOffset ("_MainTex", scarab6offset);
		scarab6.renderer.material.SetTextureScale ("_MainTex", scarab6size);
		//scarab7
		scarab7steps = 0;
		scarab7posx = 0.0f;
		scarab7posy = 1.0f;
		scarab7offset = new Vector2(scarab7posx, scarab7posy);
		scarab7size = new Vector2(1f / scarab7uvAnimationTileX, 1f / scarab7uvAnimationTileY);
		scarab7.renderer.material.SetTextureOffset ("_MainTex", scarab7offset);
		scarab7.renderer.material.SetTextureScale ("_MainTex", scarab7size);		
		// Both counters are zeroed and the total label shows 0; the win message in checkpicks
		// reads GameInit.freegames instead of these fields.
		freegamestart = 0;
		freegames = 0;
		textfreegamestot.text = freegamestart.ToString();
		
		// Random.Range with int arguments excludes the maximum, so each position gets 1 through 9.
		// The draws are independent, so duplicates are possible.
		valpos1 =  UnityEngine.Random.Range (1,10);
		valpos2 =  UnityEngine.Random.Range (1,10);
		valpos3 =  UnityEngine.Random.Range (1,10);
		valpos4 =  UnityEngine.Random.Range (1,10);
		valpos5 =  UnityEngine.Random.Range (1,10);
		valpos6 =  UnityEngine.Random.Range (1,10);
		valpos7 =  UnityEngine.Random.Range (1,10);
		textpos1.text = valpos1.ToString();
		textpos2.text = valpos2.ToString();
		textpos3.text = valpos3.ToString();
		textpos4.text = valpos4.ToString();
		textpos5.text = valpos5.ToString();
		textpos6.text = valpos6.ToString();
		textpos7.text = valpos7.ToString();
		// picksleft is not reset here, so the label shows whatever it holds at call time, 3 on a
		// fresh component.
		textpickinfo.text = picksleft.ToString();
	}
	public virtual void Main()
	{
	}
}
