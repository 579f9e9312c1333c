/*
 * Two coroutines fade a full-screen transition quad (transbg) to swap between screens. recalllevel
 * starts music on mainmenuscript, enables the transition camera and raises the quad's alpha from
 * 0. When the quad is opaque, it hides mainlogo and chains to recalllevel2p2. recalllevel2
 * restores every base-game material, skin, font and symbol sprite on shared scripts, resets run
 * state, then fades the quad back out.
 */
using UnityEngine;
using System.Collections;

public partial class transition : MonoBehaviour {
	
	/// <summary>
	/// The quad's material is swapped to transcomemat before its alpha is reset, so the fade runs
	/// on that material.
	/// </summary>
	IEnumerator recalllevel() {
		
		mainmenuscript.StartCoroutine(mainmenuscript.musicgo());
		transbg.renderer.material = transcomemat;
		initscript.transitioncam.enabled = true;
		
		int galpha=0;
		Color myalpha = transbg.renderer.material.color;
		myalpha.a = galpha;
		transbg.renderer.material.color = myalpha;
		
		// Alpha rises 0.05 every 0.05 s, so about 20 steps, roughly one second, take it from 0 to
		// just past 1.
		while (transbg.renderer.material.color.a < 1) {
		float galpha3 =transbg.renderer.material.color.a+0.05f;
		Color myalpha3 = transbg.renderer.material.color;
		myalpha3.a = galpha3;
		transbg.renderer.material.color =  myalpha3;
			// Only after alpha overshoots 1 is the logo made transparent and the next stage
			// started; yield break ends this coroutine.
			if (transbg.renderer.material.color.a > 1){
				int galpha2=0;
				Color myalpha2 = mainlogo.renderer.material.color;
				myalpha2.a = galpha2;
				mainlogo.renderer.material.color = myalpha2;
				StartCoroutine(recalllevel2p2());
				yield break;
				} else {
				yield return new WaitForSeconds (0.05f);
				}
				}
		}
	
	/// <summary>
	/// The base-game look is restored while the quad is still opaque, so the switch is not seen.
	/// </summary>
	IEnumerator recalllevel2() {
		
		GetComponent<AudioSource>().Stop();
		mainmenuscript.StartCoroutine(mainmenuscript.musiccome());
		transbg.renderer.material = transgomat;
		initscript.maincamera.enabled = true;
		initscript.slotcam.enabled = true;
		initscript.pancam.enabled = true;
		gehaeuse.renderer.material = gehbasegamemat;
		infoframe.renderer.material = infoframebasegamemat;
		gameleftpan.renderer.material = gameleftscoregamemat;
		toppanbg.renderer.material = toppanbgbasegamemat;
		infobg.renderer.material = infobgbasegamemat;
		bgslot.renderer.material = bgslotbasegamemat;
		gehaeuseframe.renderer.material = gehframebasegamemat;
		basegamescript.bg1Skin = basegamescript.bg1Skinbasegame;
		basegamescript.bg2Skin = basegamescript.bg2Skinbasegame;
		
		gameleft.font = creditfont;
		gameleft.renderer.material = creditfontmat;
		
		initscript.gamerun=0;
		basegamescript.playbutty=51;
		basegamescript.playbuttyinakt=-1000;
		
		initscript.symb0spriteMaterial = initscript.symb0basegMaterial;
		initscript.symb1spriteMaterial = initscript.symb1basegMaterial;
		initscript.symb2spriteMaterial = initscript.symb2basegMaterial;
		initscript.symb3spriteMaterial = initscript.symb3basegMaterial;
		initscript.symb4spriteMaterial = initscript.symb4basegMaterial;
		initscript.symb5spriteMaterial = initscript.symb5basegMaterial;
		initscript.symb6spriteMaterial = initscript.symb6basegMaterial;
		initscript.symb7spriteMaterial = initscript.symb7basegMaterial;
		initscript.symb8spriteMaterial = initscript.symb8basegMaterial;
		initscript.symbwildspriteMaterial = initscript.symbwildbasegMaterial;
		initscript.symbscatterspriteMaterial = initscript.symbscatterbasegMaterial;
		
		
		// setslot runs on basegamescript, so it continues alongside this fade.
		basegamescript.StartCoroutine(basegamescript.setslot());
		
		int galpha=1;
		Color myalpha = transbg.renderer.material.color;
		myalpha.a = galpha;
		transbg.renderer.material.color = myalpha;
		
while (transbg.renderer.material.color.a > 0) {
		float galpha3 =transbg.renderer.material.color.a-0.05f;
		Color myalpha3 = transbg.renderer.material.color;
		myalpha3.a = galpha3;
		transbg.renderer.material.color =  myalpha3;
			// The transition camera is disabled and layoutcome started only once alpha drops below
			// 0.
			if (transbg.renderer.material.color.a < 0){
				initscript.transitioncam.enabled = false;
				basegamescript.StartCoroutine(basegamescript.layoutcome());
				yield break;
				} else {
				yield return new WaitForSeconds (0.05f);
				}
				}
		}
	
}
