/*
 * Keeps a five-place quick high-score table in static fields of GameInit and shows it through ten
 * TextMesh objects, one name text and one value text per place. hsquickcheck compares
 * GameInit.credit with the stored values from the top down. It moves lower entries down one place
 * to fit the player in, copies the whole table into the texts and starts a blink on the place that
 * was filled. Each place has a pair of coroutines that start each other in turn, switching the
 * alpha of that place's two texts until scoreblink is false.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class highquick : MonoBehaviour {
	public int playbutty = 70;
	public GUISkin bg1Skin;
	public GameInit initscript;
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
	public Material invisibmat;
	public Material textmat;
	/// <summary>
	/// Read only at the end of each visible phase. Clearing it lets the current cycle finish and
	/// leaves the place shown at full alpha, because the off coroutines always hand back to the on
	/// ones.
	/// </summary>
	public bool scoreblink = true;
	
	/// <summary>
	/// Visible phase of place 1: sets alpha to 1 on both texts for 0.75 s, then hands over to
	/// pos1off if scoreblink still holds. Color is a struct, so a copy is edited and assigned back;
	/// setting .a on the property directly would not compile.
	/// </summary>
	public IEnumerator pos1on() {
		var x = quickpos1name.renderer.material.color;
		var a = 1;
		x.a = a;
		quickpos1name.renderer.material.color = x;
		var o = 1;
		var by = quickpos1val.renderer.material.color;
		by.a = o;
		quickpos1val.renderer.material.color = by;
		yield return new WaitForSeconds (0.75f);
		if(scoreblink){ StartCoroutine(pos1off());}
	
	}
	
	/// <summary>
	/// Hidden phase: alpha 0 for 0.25 s, then it always restarts pos1on, so a full cycle lasts 1
	/// second.
	/// </summary>
	public IEnumerator pos1off() {
		var a = 0;
		var x = quickpos1name.renderer.material.color;
		x.a = a;
		quickpos1name.renderer.material.color = x;
		var o = 0;
		var by = quickpos1val.renderer.material.color;
		by.a = o;
		quickpos1val.renderer.material.color = by;
		yield return new WaitForSeconds (0.25f);
		StartCoroutine(pos1on());
	}
	
	/// <summary>
	/// Same 0.75 s visible and 0.25 s hidden cycle as place 1, applied to the place 2 texts; places
	/// 3 to 5 below repeat it for their own texts.
	/// </summary>
	public IEnumerator pos2on() {
		var x = quickpos2name.renderer.material.color;
		var a = 1;
		x.a = a;
		quickpos2name.renderer.material.color = x;
		var o = 1;
		var by = quickpos2val.renderer.material.color;
		by.a = o;
		quickpos2val.renderer.material.color = by;
		yield return new WaitForSeconds (0.75f);
		if(scoreblink){ StartCoroutine(pos2off());}
	}
	
	public IEnumerator pos2off() {
		var a = 0;
		var x = quickpos2name.renderer.material.color;
		x.a = a;
		quickpos2name.renderer.material.color = x;
		var o = 0;
		var by = quickpos2val.renderer.material.color;
		by.a = o;
		quickpos2val.renderer.material.color = by;
		yield return new WaitForSeconds (0.25f);
		StartCoroutine(pos2on());
	}
	
	public IEnumerator pos3on() {
		var x = quickpos3name.renderer.material.color;
		var a = 1;
		x.a = a;
		quickpos3name.renderer.material.color = x;
		var o = 1;
		var by = quickpos3val.renderer.material.color;
		by.a = o;
		quickpos3val.renderer.material.color = by;
		yield return new WaitForSeconds (0.75f);
		if(scoreblink){ StartCoroutine(pos3off());}
	}
	
	public IEnumerator pos3off() {
		var a = 0;
		var x = quickpos3name.renderer.material.color;
		x.a = a;
		quickpos3name.renderer.material.color = x;
		var o = 0;
		var by = quickpos3val.renderer.material.color;
		by.a = o;
		quickpos3val.renderer.material.color = by;
		yield return new WaitForSeconds (0.25f);
		StartCoroutine(pos3on());
	}
	
	public IEnumerator pos4on() {
		var x = quickpos4name.renderer.material.color;
		var a = 1;
		x.a = a;
		quickpos4name.renderer.material.color = x;
		var o = 1;
		var by = quickpos4val.renderer.material.color;
		by.a = o;
		quickpos4val.renderer.material.color = by;
		yield return new WaitForSeconds (0.75f);
		if(scoreblink){ StartCoroutine(pos4off());}
	}
	
	public IEnumerator pos4off() {
		var a = 0;
		var x = quickpos4name.renderer.material.color;
		x.a = a;
		quickpos4name.renderer.material.color = x;
		var o = 0;
		var by = quickpos4val.renderer.material.color;
		by.a = o;
		quickpos4val.renderer.material.color = by;
		yield return new WaitForSeconds (0.25f);
		StartCoroutine(pos4on());
	}
	
	public IEnumerator pos5on() {
		var x = quickpos5name.renderer.material.color;
		var a = 1;
		x.a = a;
		quickpos5name.renderer.material.color = x;
		var o = 1;
		var by = quickpos5val.renderer.material.color;
		by.a = o;
		quickpos5val.renderer.material.color = by;
		yield return new WaitForSeconds (0.75f);
		if(scoreblink){ StartCoroutine(pos5off());}
	}
	
	public IEnumerator pos5off() {
		var a = 0;
		var x = quickpos5name.renderer.material.color;
		x.a = a;
		quickpos5name.renderer.material.color = x;
		var o = 0;
		var by = quickpos5val.renderer.material.color;
		by.a = o;
		quickpos5val.renderer.material.color = by;
		yield return new WaitForSeconds (0.25f);
		StartCoroutine(pos5on());
	}
	
	/// <summary>
	/// Inserts the current credit with playername into the table. Each block tests credit against
	/// the slot above (strictly less) and the slot below (equal or more), so a tie puts the new
	/// score above the existing one. Lower entries move down before the slot is overwritten, which
	/// drops the old fifth entry. Example: with 500, 400, 300, 200, 100 and credit 350, the third
	/// block runs and the table becomes 500, 400, 350, 300, 200.
	/// </summary>
	public void hsquickcheck() {
		if(GameInit.credit >= GameInit.quickpos1val) { 
			GameInit.quickpos5val = GameInit.quickpos4val;
			GameInit.quickpos5name = GameInit.quickpos4name;
			GameInit.quickpos4val = GameInit.quickpos3val;
			GameInit.quickpos4name = GameInit.quickpos3name;
			GameInit.quickpos3val = GameInit.quickpos2val;
			GameInit.quickpos3name = GameInit.quickpos2name;
			GameInit.quickpos2val = GameInit.quickpos1val;
			GameInit.quickpos2name = GameInit.quickpos1name;
			GameInit.quickpos1val = GameInit.credit;
			GameInit.quickpos1name = GameInit.playername;
			StartCoroutine(pos1on());}
		// The blocks are not chained with else. After a block writes credit into a slot, the next
		// block's strict test against that same slot is false, so in a table kept in descending
		// order only one block runs.
		if(GameInit.credit < GameInit.quickpos1val && GameInit.credit >= GameInit.quickpos2val) {
			GameInit.quickpos5val = GameInit.quickpos4val;
			GameInit.quickpos5name = GameInit.quickpos4name;
			GameInit.quickpos4val = GameInit.quickpos3val;
			GameInit.quickpos4name = GameInit.quickpos3name;
			GameInit.quickpos3val = GameInit.quickpos2val;
			GameInit.quickpos3name = GameInit.quickpos2name;
			GameInit.quickpos2val = GameInit.credit;
			GameInit.quickpos2name = GameInit.playername;
			StartCoroutine(pos2on());}
		if(GameInit.credit < GameInit.quickpos2val && GameInit.credit >= GameInit.quickpos3val) {
			GameInit.quickpos5val = GameInit.quickpos4val;
			GameInit.quickpos5name = GameInit.quickpos4name;
			GameInit.quickpos4val = GameInit.quickpos3val;
			GameInit.quickpos4name = GameInit.quickpos3name;
			GameInit.quickpos3val = GameInit.credit;
			GameInit.quickpos3name = GameInit.playername;
			StartCoroutine(pos3on());}
		if(GameInit.credit < GameInit.quickpos3val && GameInit.credit >= GameInit.quickpos4val) {
			GameInit.quickpos5val = GameInit.quickpos4val;
			GameInit.quickpos5name = GameInit.quickpos4name;
			GameInit.quickpos4val = GameInit.credit;
			GameInit.quickpos4name = GameInit.playername;
			StartCoroutine(pos4on());}
		// A credit below the fifth value matches no block, so the table stays as it was and
		// nothing blinks.
		if(GameInit.credit < GameInit.quickpos4val && GameInit.credit >= GameInit.quickpos5val) {
			GameInit.quickpos5val = GameInit.credit;
			GameInit.quickpos5name = GameInit.playername;
			StartCoroutine(pos5on());}
		
		// The texts are refreshed on every call, whether or not the table changed.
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
	}
	
	public void Main () {		
	}
	
}
