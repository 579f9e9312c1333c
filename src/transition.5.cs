using UnityEngine;
using System.Collections;

public partial class transition : MonoBehaviour {
	
	IEnumerator maintowof() {
		
		mainmenuscript.StartCoroutine(mainmenuscript.musicgo());
		// renderer.material gives this renderer its own material instance, so the alpha changes
		// below do not touch other objects that use transcomemat.
		transbg.renderer.material = transcomemat;
		initscript.transitioncam.enabled = true;
		GameInit.level = 1;
		
		int galpha2=0;
		// Color is a struct, so alpha is changed on a copy that is then assigned back. Setting
		// renderer.material.color.a directly would not compile.
		Color myalpha2 = mainlogo.renderer.material.color;
		myalpha2.a = galpha2;
		mainlogo.renderer.material.color = myalpha2;
		
		int galpha = 0;
		Color myalpha = transbg.renderer.material.color;
		myalpha.a = galpha;
		transbg.renderer.material.color = myalpha;
		
		// Each step adds 0.05 to alpha every 0.04 s, so going from 0 to full cover takes about 20
		// steps, or roughly 0.8 s. The next stage starts only in the branch below, once alpha has
		// gone past 1.
		while (transbg.renderer.material.color.a < 1) {
		float galpha3 =transbg.renderer.material.color.a+0.05f;
		Color myalpha3 = transbg.renderer.material.color;
		myalpha3.a = galpha3;
		transbg.renderer.material.color =  myalpha3;
			if (transbg.renderer.material.color.a > 1){
				StartCoroutine(woftomain2());
				yield break;
				} else {
				yield return new WaitForSeconds (0.04f);
				}
				}
		}
	
	IEnumerator maintowof2() {
		
		GetComponent<AudioSource>().Stop();
		GetComponent<AudioSource>().clip = initscript.hiscoresnd; 
		GetComponent<AudioSource>().Play();
		mainmenuscript.StartCoroutine(mainmenuscript.musiccome());
		initscript.wofcam.enabled = true;
		initscript.maincamera.enabled = false;
		transbg.renderer.material = transgomat;
		
		int galpha = 1;
		Color myalpha = transbg.renderer.material.color;
		myalpha.a = galpha;
		transbg.renderer.material.color = myalpha;
		
		while (transbg.renderer.material.color.a > 0) {
		float galpha3 =transbg.renderer.material.color.a-0.05f;
		Color myalpha3 = transbg.renderer.material.color;
		myalpha3.a = galpha3;
		transbg.renderer.material.color =  myalpha3;
			// The overlay is fully gone only once alpha drops below 0. This branch resets alpha to
			// exactly 0, so after the wait the loop condition fails and the loop ends without a
			// yield break.
			if (transbg.renderer.material.color.a < 0){
				int galpha2=0;
				Color myalpha2 = transbg.renderer.material.color;
				myalpha2.a = galpha2;
				transbg.renderer.material.color = myalpha2;
				initscript.transitioncam.enabled = false;
				wofscript.StartCoroutine(wofscript.buttcome());
				}
				yield return new WaitForSeconds (0.04f);
				}
		}
	
	IEnumerator woftomain() {
		
		mainmenuscript.StartCoroutine(mainmenuscript.musicgo());
		transbg.renderer.material = transcomemat;
		initscript.transitioncam.enabled = true;
		
		// Each saved entry is read only when its key exists. A missing key leaves the current
		// GameInit value in place.
		if (PlayerPrefs.HasKey ("savcaspos1sessnr")) {GameInit.casp1sessnr = PlayerPrefs.GetInt("savcaspos1sessnr");}
		if (PlayerPrefs.HasKey ("savcaspos2sessnr")) {GameInit.casp2sessnr = PlayerPrefs.GetInt("savcaspos2sessnr");}
		if (PlayerPrefs.HasKey ("savcaspos3sessnr")) {GameInit.casp3sessnr = PlayerPrefs.GetInt("savcaspos3sessnr");}
		if (PlayerPrefs.HasKey ("savcaspos4sessnr")) {GameInit.casp4sessnr = PlayerPrefs.GetInt("savcaspos4sessnr");}
		if (PlayerPrefs.HasKey ("savcaspos5sessnr")) {GameInit.casp5sessnr = PlayerPrefs.GetInt("savcaspos5sessnr");}
		
		if (PlayerPrefs.HasKey ("savcassession")) {GameInit.cassessionnr = PlayerPrefs.GetInt("savcassession");}
		
		if (PlayerPrefs.HasKey ("savcaspos1name")) {GameInit.caspos1name = PlayerPrefs.GetString("savcaspos1name");}
		if (PlayerPrefs.HasKey ("savcaspos2name")) {GameInit.caspos2name = PlayerPrefs.GetString("savcaspos2name");}
		if (PlayerPrefs.HasKey ("savcaspos3name")) {GameInit.caspos3name = PlayerPrefs.GetString("savcaspos3name");}
		if (PlayerPrefs.HasKey ("savcaspos4name")) {GameInit.caspos4name = PlayerPrefs.GetString("savcaspos4name");}
		if (PlayerPrefs.HasKey ("savcaspos5name")) {GameInit.caspos5name = PlayerPrefs.GetString("savcaspos5name");}
		
		if (PlayerPrefs.HasKey ("savcaspos1val")) {GameInit.caspos1val = PlayerPrefs.GetInt("savcaspos1val");}
		if (PlayerPrefs.HasKey ("savcaspos2val")) {GameInit.caspos2val = PlayerPrefs.GetInt("savcaspos2val");}
		if (PlayerPrefs.HasKey ("savcaspos3val")) {GameInit.caspos3val = PlayerPrefs.GetInt("savcaspos3val");}
		if (PlayerPrefs.HasKey ("savcaspos4val")) {GameInit.caspos4val = PlayerPrefs.GetInt("savcaspos4val");}
		if (PlayerPrefs.HasKey ("savcaspos5val")) {GameInit.caspos5val = PlayerPrefs.GetInt("savcaspos5val");}
		wofscript.setwof();
		
		int galpha=0;
		Color myalpha = transbg.renderer.material.color;
		myalpha.a = galpha;
		transbg.renderer.material.color = myalpha;
		while (transbg.renderer.material.color.a < 1) {
		float galpha3 =transbg.renderer.material.color.a+0.05f;
		Color myalpha3 = transbg.renderer.material.color;
		myalpha3.a = galpha3;
		transbg.renderer.material.color =  myalpha3;
			// The logo is hidden only once the overlay covers the screen, so it never vanishes
			// while still visible.
			if (transbg.renderer.material.color.a > 1){
				int galpha2=0;
				Color myalpha2 = mainlogo.renderer.material.color;
				myalpha2.a = galpha2;
				mainlogo.renderer.material.color = myalpha2;
				StartCoroutine(maintowof2());
				yield break;
				} else {
				yield return new WaitForSeconds (0.04f);
				}
				}
		}
	
	IEnumerator recalllevel() {
		
		mainmenuscript.StartCoroutine(mainmenuscript.musicgo());
		transbg.renderer.material = transcomemat;
		initscript.transitioncam.enabled = true;
		
		int galpha=0;
		Color myalpha = transbg.renderer.material.color;
		myalpha.a = galpha;
		transbg.renderer.material.color = myalpha;
		
		while (transbg.renderer.material.color.a < 1) {
		float galpha3 =transbg.renderer.material.color.a+0.05f;
		Color myalpha3 = transbg.renderer.material.color;
		myalpha3.a = galpha3;
		transbg.renderer.material.color =  myalpha3;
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
	
	IEnumerator recalllevel2() {
		
		// The reels and panels are switched back to the base-game look here, while the overlay is
		// still fully opaque.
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
		
		
		basegamescript.StartCoroutine(basegamescript.setslot());
		
		// The material was just swapped to transgomat, so alpha is forced to 1. The fade-out then
		// starts fully opaque whatever alpha that material held.
		int galpha=1;
		Color myalpha = transbg.renderer.material.color;
		myalpha.a = galpha;
		transbg.renderer.material.color = myalpha;
		
// The fade-out steps by 0.05 every 0.05 s, about 1 s in total. The transition camera is switched
// off and layoutcome starts only after alpha falls below 0.
while (transbg.renderer.material.color.a > 0) {
		float galpha3 =transbg.renderer.material.color.a-0.05f;
		Color myalpha3 = transbg.renderer.material.color;
		myalpha3.a = galpha3;
		transbg.renderer.material.color =  myalpha3;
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
