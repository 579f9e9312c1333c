using UnityEngine;
using System.Collections;

/// <summary>
/// The casino high-score table. Like highquick's, a new score goes in above the first row it ties
/// or beats and pushes the rows below it down; each row keeps the session number of its round, so
/// the wall of fame can mark the current session.
/// </summary>
[System.Serializable]
public class highcasino : MonoBehaviour {
	public GameInit initscript;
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
	public bool scoreblink = true;

	/// <summary>
	/// Places the round's credit, shows the table and blinks the new row while scoreblink.
	/// </summary>
	public void hscasinocheck() {
		int row = place();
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
		if (row > 0) StartCoroutine(blink(row));
	}

	/// <summary>
	/// Places the running round when it is left, and saves the table and the session under the
	/// keys maintowof reads back.
	/// </summary>
	public void placecasinoactual() {
		place();
		string[] names = {GameInit.caspos1name, GameInit.caspos2name, GameInit.caspos3name, GameInit.caspos4name, GameInit.caspos5name};
		int[] vals = {GameInit.caspos1val, GameInit.caspos2val, GameInit.caspos3val, GameInit.caspos4val, GameInit.caspos5val};
		int[] sessnrs = {GameInit.casp1sessnr, GameInit.casp2sessnr, GameInit.casp3sessnr, GameInit.casp4sessnr, GameInit.casp5sessnr};
		for (int i = 0; i < 5; i++) {
			PlayerPrefs.SetString("savcaspos" + (i + 1) + "name", names[i]);
			PlayerPrefs.SetInt("savcaspos" + (i + 1) + "val", vals[i]);
			PlayerPrefs.SetInt("savcaspos" + (i + 1) + "sessnr", sessnrs[i]);
		}
		PlayerPrefs.SetInt("savcassession", GameInit.cassessionnr);
	}

	/// <summary>
	/// Puts GameInit.credit with the player's name and session in the table; a tie ranks above the
	/// old row, and a credit below the fifth row is not placed. The running session keeps one row:
	/// the row it got when it was left before is taken out first. Returns the row, or 0.
	/// </summary>
	int place() {
		string[] names = {GameInit.caspos1name, GameInit.caspos2name, GameInit.caspos3name, GameInit.caspos4name, GameInit.caspos5name};
		int[] vals = {GameInit.caspos1val, GameInit.caspos2val, GameInit.caspos3val, GameInit.caspos4val, GameInit.caspos5val};
		int[] sessnrs = {GameInit.casp1sessnr, GameInit.casp2sessnr, GameInit.casp3sessnr, GameInit.casp4sessnr, GameInit.casp5sessnr};
		int own = System.Array.IndexOf(sessnrs, GameInit.cassessionnr);
		if (own >= 0) {
			for (int i = own; i < 4; i++) {
				names[i] = names[i + 1];
				vals[i] = vals[i + 1];
				sessnrs[i] = sessnrs[i + 1];
			}
			names[4] = "";
			vals[4] = 0;
			sessnrs[4] = 0;
		}
		int row = 0;
		while (row < 5 && GameInit.credit < vals[row]) row++;
		if (row < 5) {
			// Shift from the bottom up, so each row is copied before it is overwritten.
			for (int i = 4; i > row; i--) {
				names[i] = names[i - 1];
				vals[i] = vals[i - 1];
				sessnrs[i] = sessnrs[i - 1];
			}
			names[row] = GameInit.playername;
			vals[row] = GameInit.credit;
			sessnrs[row] = GameInit.cassessionnr;
		}
		GameInit.caspos1name = names[0]; GameInit.caspos1val = vals[0]; GameInit.casp1sessnr = sessnrs[0];
		GameInit.caspos2name = names[1]; GameInit.caspos2val = vals[1]; GameInit.casp2sessnr = sessnrs[1];
		GameInit.caspos3name = names[2]; GameInit.caspos3val = vals[2]; GameInit.casp3sessnr = sessnrs[2];
		GameInit.caspos4name = names[3]; GameInit.caspos4val = vals[3]; GameInit.casp4sessnr = sessnrs[3];
		GameInit.caspos5name = names[4]; GameInit.caspos5val = vals[4]; GameInit.casp5sessnr = sessnrs[4];
		return row < 5 ? row + 1 : 0;
	}

	/// <summary>
	/// The blink of highquick's pos1on and pos1off: 0.75 s shown, 0.25 s hidden, and shown for good
	/// once scoreblink is off.
	/// </summary>
	public IEnumerator blink(int row) {
		TextMesh[] names = {caspos1name, caspos2name, caspos3name, caspos4name, caspos5name};
		TextMesh[] vals = {caspos1val, caspos2val, caspos3val, caspos4val, caspos5val};
		while (true) {
			setalpha(names[row - 1], vals[row - 1], 1);
			yield return new WaitForSeconds(0.75f);
			if (!scoreblink) yield break;
			setalpha(names[row - 1], vals[row - 1], 0);
			yield return new WaitForSeconds(0.25f);
		}
	}

	void setalpha(TextMesh name, TextMesh val, float alpha) {
		Color x = name.renderer.material.color;
		x.a = alpha;
		name.renderer.material.color = x;
		Color by = val.renderer.material.color;
		by.a = alpha;
		val.renderer.material.color = by;
	}
}
