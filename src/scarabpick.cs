/*
 * Turns one scarab on a pick screen into a prize that can be clicked. While GameInit.level is 3,
 * pickscarabon checks every frame for a left click that hits the fluegel collider through
 * featurecam. The first pick of this scarab plays a sound, swaps in scarabmat, starts the
 * scarabani sprite run and changes the shared GameInit.freegames total using this scarab's value
 * from pickscr. The pick flags and the picks-left count are kept on pickscr, so every scarab reads
 * and writes the same counters.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class scarabpick : MonoBehaviour

{
	public GameObject scarab;
	public pickscreen pickscr;
	public GameInit initscript;
	/// <summary>
	/// Set to 1 when this scarab is picked; nothing here sets it back.
	/// </summary>
	public int scarabpicked;
	/// <summary>
	/// Selects which of pickscr's flag and value pairs this instance uses, from
	/// scarab1picked/valpos1 to scarab7picked/valpos7. A number outside 1 to 7 matches no branch,
	/// so a click then only reruns checkpicks and the text refresh.
	/// </summary>
	public int scarabnr=1;
	public Material scarabmat;
	public Material scarablightmat;
	public int fadeDirection = -1;
	public Camera featurecam;
	public GameObject fluegel;

	/// <summary>
	/// Plays a five-frame strip from one row of the texture. A scale of 0.2 by 1 shows one tile at
	/// a time, and each 0.04 s step moves the x offset by 0.2.
	/// </summary>
	public IEnumerator scarabani () {
		int uvAnimationTileX = 5;  
		int uvAnimationTileY = 1;		
		int steps = 0;
		float posx=0;
		float posy=1f;
		Vector2 offset = new Vector2(posx, posy); 
		Vector2 size = new Vector2(1f / uvAnimationTileX, 1f / uvAnimationTileY);
		float movex=0.20f; 
			
		scarab.renderer.material.SetTextureOffset ("_MainTex", offset);
		scarab.renderer.material.SetTextureScale ("_MainTex", size);
		// The offsets run 0.2, 0.4, 0.6, 0.8 and 1.0. After the fifth step the offset is set back
		// to 0.8, so the run ends on that tile after about 0.2 s in total.
		while (steps<uvAnimationTileX){
			posx=posx+movex;
		  	offset = new Vector2(posx, posy); 
			scarab.renderer.material.SetTextureOffset ("_MainTex", offset);
			scarab.renderer.material.SetTextureScale ("_MainTex", size);
			steps=steps+1;
			if (steps==uvAnimationTileX) {posx=0.8f; posy=1; offset = new Vector2(posx, posy); 
			scarab.renderer.material.SetTextureOffset ("_MainTex", offset);
			scarab.renderer.material.SetTextureScale ("_MainTex", size);}
			yield return new WaitForSeconds(0.04f);}

	              }


	/// <summary>
	/// Polls once per frame and ends once GameInit.level is no longer 3, so it must be started
	/// while the pick level is active.
	/// </summary>
	public IEnumerator pickscarabon () {
		while (GameInit.level == 3) {
			RaycastHit hit = new RaycastHit();
			Ray ray = featurecam.ScreenPointToRay(Input.mousePosition);
			// Only a click on the frame the left button goes down counts as a pick. Picks are ignored
			// while help is open or once none are left.
			if(GameInit.helpaktiv==0 && pickscr.picksleft>0 && Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit) && hit.collider == fluegel.collider){
			// The picked flag makes each scarab count only once: a second click finds it true and
			// skips the prize.
			if (scarabnr==1) if (!(pickscr.scarab1picked)) 	  {AudioSource.PlayClipAtPoint(initscript.picksnd,Camera.main.transform.position,GameInit.volume);scarabpicked=1; scarab.renderer.material=scarabmat; StartCoroutine( scarabani() );
								// Values below 10 add that many free games, 10 doubles the total
								// and 11 triples it. For example, 8 free games with valpos1 = 10
								// become 16, and with 11 they become 24. A value above 11 leaves
								// the total as it was, but the pick is still used up.
								if(pickscr.valpos1<10)GameInit.freegames=GameInit.freegames+pickscr.valpos1; if(pickscr.valpos1==10)GameInit.freegames=GameInit.freegames*2;if(pickscr.valpos1==11)GameInit.freegames=GameInit.freegames*3;
								pickscr.picksleft=pickscr.picksleft-1; pickscr.scarab1picked=true;pickscr.textfreegamestot.text = GameInit.freegames.ToString();pickscr.textpickinfo.text = pickscr.picksleft.ToString();}
			if (scarabnr==2) if (!(pickscr.scarab2picked)) 	  {AudioSource.PlayClipAtPoint(initscript.picksnd,Camera.main.transform.position,GameInit.volume);scarabpicked=1; scarab.renderer.material=scarabmat; StartCoroutine( scarabani() );
								if(pickscr.valpos2<10)GameInit.freegames=GameInit.freegames+pickscr.valpos2; if(pickscr.valpos2==10)GameInit.freegames=GameInit.freegames*2;if(pickscr.valpos2==11)GameInit.freegames=GameInit.freegames*3;
								pickscr.picksleft=pickscr.picksleft-1; pickscr.scarab2picked=true;}
			if (scarabnr==3) if (!(pickscr.scarab3picked)) 	  {AudioSource.PlayClipAtPoint(initscript.picksnd,Camera.main.transform.position,GameInit.volume);scarabpicked=1; scarab.renderer.material=scarabmat; StartCoroutine( scarabani() );
								if(pickscr.valpos3<10)GameInit.freegames=GameInit.freegames+pickscr.valpos3; if(pickscr.valpos3==10)GameInit.freegames=GameInit.freegames*2;if(pickscr.valpos3==11)GameInit.freegames=GameInit.freegames*3;
								pickscr.picksleft=pickscr.picksleft-1; pickscr.scarab3picked=true;}
			if (scarabnr==4) if (!(pickscr.scarab4picked)) 	  {AudioSource.PlayClipAtPoint(initscript.picksnd,Camera.main.transform.position,GameInit.volume);scarabpicked=1; scarab.renderer.material=scarabmat; StartCoroutine( scarabani() );
								if(pickscr.valpos4<10)GameInit.freegames=GameInit.freegames+pickscr.valpos4; if(pickscr.valpos4==10)GameInit.freegames=GameInit.freegames*2;if(pickscr.valpos4==11)GameInit.freegames=GameInit.freegames*3;
								pickscr.picksleft=pickscr.picksleft-1; pickscr.scarab4picked=true;}
			if (scarabnr==5) if (!(pickscr.scarab5picked)) 	  {AudioSource.PlayClipAtPoint(initscript.picksnd,Camera.main.transform.position,GameInit.volume);scarabpicked=1; scarab.renderer.material=scarabmat; StartCoroutine( scarabani() );
								if(pickscr.valpos5<10)GameInit.freegames=GameInit.freegames+pickscr.valpos5; if(pickscr.valpos5==10)GameInit.freegames=GameInit.freegames*2;if(pickscr.valpos5==11)GameInit.freegames=GameInit.freegames*3;
								pickscr.picksleft=pickscr.picksleft-1; pickscr.scarab5picked=true;}
			if (scarabnr==6) if (!(pickscr.scarab6picked)) 	  {AudioSource.PlayClipAtPoint(initscript.picksnd,Camera.main.transform.position,GameInit.volume);scarabpicked=1; scarab.renderer.material=scarabmat; StartCoroutine( scarabani() );
								if(pickscr.valpos6<10)GameInit.freegames=GameInit.freegames+pickscr.valpos6; if(pickscr.valpos6==10)GameInit.freegames=GameInit.freegames*2;if(pickscr.valpos6==11)GameInit.freegames=GameInit.freegames*3;
								pickscr.picksleft=pickscr.picksleft-1; pickscr.scarab6picked=true;}
			if (scarabnr==7) if (!(pickscr.scarab7picked)) 	  {AudioSource.PlayClipAtPoint(initscript.picksnd,Camera.main.transform.position,GameInit.volume);scarabpicked=1; scarab.renderer.material=scarabmat; StartCoroutine( scarabani() );
								if(pickscr.valpos7<10)GameInit.freegames=GameInit.freegames+pickscr.valpos7; if(pickscr.valpos7==10)GameInit.freegames=GameInit.freegames*2;if(pickscr.valpos7==11)GameInit.freegames=GameInit.freegames*3;
								pickscr.picksleft=pickscr.picksleft-1; pickscr.scarab7picked=true;}
				// This runs on every click on the collider, even when the scarab was already picked
				// and nothing changed.
				pickscr.StartCoroutine( pickscr.checkpicks() );
				// The counters are written after every hit, so the screen follows whatever totals
				// the branch above set.
				pickscr.textfreegamestot.text = GameInit.freegames.ToString();
				pickscr.textpickinfo.text = pickscr.picksleft.ToString();}

			// Waiting one frame keeps the loop from blocking and lets GetMouseButtonDown see each
			// new press.
			yield return null;}

			}

	}
