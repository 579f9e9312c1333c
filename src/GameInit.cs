using UnityEngine;

/// <summary>
/// Shared state of the game. The statics outlive a scene reload; the instance fields are wired in the
/// scene: the cameras, the sounds, the symbol materials and the big-button size.
/// </summary>
[System.Serializable]
public class GameInit : MonoBehaviour
{
	public static bool inpickmode = false;
	public static bool intransition = false;

	// The music volume (0 to 1) and the saved volume on a 0 to 1000 scale; 500 is the fallback that
	// guihicas uses when no volume is saved.
	public static float volume = 0;
	public static float volbuffer = 500;

	public static string playername = "Player";
	public static string caspos1name = "", caspos2name = "", caspos3name = "", caspos4name = "", caspos5name = "";
	public static string magicpos1name = "", magicpos2name = "", magicpos3name = "", magicpos4name = "", magicpos5name = "";
	public static string quickpos1name = "", quickpos2name = "", quickpos3name = "", quickpos4name = "", quickpos5name = "";
	public static string worldpos1name = "", worldpos2name = "", worldpos3name = "", worldpos4name = "", worldpos5name = "";

	// Level 1 is the main menu, 2 the base game, 3 the pick screen, 4 the free games, 5 the wall of
	// fame. A new round has 15 games and 100 credit, as hightobasep2 sets them.
	public static int level = 1;
	public static int gamemode = 0;
	public static int helpaktiv = 0;
	public static int inventorystate = 0;
	public static int freegames = 0;
	public static int credit = 100;
	public static int gamesleft = 15;
	public static int credittemp = 0;
	public static int winfreegame = 0;
	public static int lastwin = 0;
	public static int casrecall = 0;
	public static int bet = 1;
	public static int nrwlines = 15;

	public static int cascredit = 100;
	public static int cashighscore = 100;
	public static int caslevel = 1;
	public static int casbet = 1;
	public static int caslines = 15;
	public static int casfreegames = 0;
	public static int casspinsleft = 0;
	public static int cassessionnr = 0;
	public static int casp1sessnr = 0, casp2sessnr = 0, casp3sessnr = 0, casp4sessnr = 0, casp5sessnr = 0;
	public static int caspos1val = 0, caspos2val = 0, caspos3val = 0, caspos4val = 0, caspos5val = 0;
	public static int magicpos1val = 0, magicpos2val = 0, magicpos3val = 0, magicpos4val = 0, magicpos5val = 0;
	public static int quickpos1val = 0, quickpos2val = 0, quickpos3val = 0, quickpos4val = 0, quickpos5val = 0;
	public static int worldpos1val = 0, worldpos2val = 0, worldpos3val = 0, worldpos4val = 0, worldpos5val = 0;

	public static int casinvstatus = 0, cas2wayval = 0, casinvbet2val = 0, casinvbet5val = 0, casinvbet10val = 0, casinvbet20val = 0, casinvbet50val = 0, casinvl3tol5val = 0, casinvl6tol10val = 0, casinvl11tol15val = 0, casinvl16tol20val = 0, casinvl21tol25val = 0;
	public static int magicinvstatus = 0, magic2wayval = 0, magicinvbet2val = 0, magicinvbet5val = 0, magicinvbet10val = 0, magicinvbet20val = 0, magicinvbet50val = 0, magicinvl3tol5val = 0, magicinvl6tol10val = 0, magicinvl11tol15val = 0, magicinvl16tol20val = 0, magicinvl21tol25val = 0;
	public static int quickinvstatus = 0, quick2wayval = 0, quickinvbet2val = 0, quickinvbet5val = 0, quickinvbet10val = 0, quickinvbet20val = 0, quickinvbet50val = 0, quickinvl3tol5val = 0, quickinvl6tol10val = 0, quickinvl11tol15val = 0, quickinvl16tol20val = 0, quickinvl21tol25val = 0;
	public static int worldinvstatus = 0, world2wayval = 0, worldinvbet2val = 0, worldinvbet5val = 0, worldinvbet10val = 0, worldinvbet20val = 0, worldinvbet50val = 0, worldinvl3tol5val = 0, worldinvl6tol10val = 0, worldinvl11tol15val = 0, worldinvl16tol20val = 0, worldinvl21tol25val = 0;

	public Camera maincamera;
	public Camera transitioncam;
	public Camera slotcam;
	public Camera pancam;
	public Camera featurecam;
	public Camera hscam;
	public Camera globscorecam;
	public Camera wofcam;

	public AudioClip buttpushsnd;
	public AudioClip picksnd;
	public AudioClip mainthemesnd;
	public AudioClip featurethemesnd;
	public AudioClip freespinsnd;
	public AudioClip hiscoresnd;

	// The sprite materials are the ones the reels paint with; the transitions point them at the
	// base-game or the free-game set.
	public Material symb0spriteMaterial;
	public Material symb0basegMaterial;
	public Material symb0freegMaterial;
	public Material symb1spriteMaterial;
	public Material symb1basegMaterial;
	public Material symb1freegMaterial;
	public Material symb2spriteMaterial;
	public Material symb2basegMaterial;
	public Material symb2freegMaterial;
	public Material symb3spriteMaterial;
	public Material symb3basegMaterial;
	public Material symb3freegMaterial;
	public Material symb4spriteMaterial;
	public Material symb4basegMaterial;
	public Material symb4freegMaterial;
	public Material symb5spriteMaterial;
	public Material symb5basegMaterial;
	public Material symb5freegMaterial;
	public Material symb6spriteMaterial;
	public Material symb6basegMaterial;
	public Material symb6freegMaterial;
	public Material symb7spriteMaterial;
	public Material symb7basegMaterial;
	public Material symb7freegMaterial;
	public Material symb8spriteMaterial;
	public Material symb8basegMaterial;
	public Material symb8freegMaterial;
	public Material symbwildspriteMaterial;
	public Material symbwildbasegMaterial;
	public Material symbwildfreegMaterial;
	public Material symbscatterspriteMaterial;
	public Material symbscatterbasegMaterial;
	public Material symbscatterfreegMaterial;

	// The big buttons are twice as wide as high; the pick screen's leave panel fits two side by side.
	public int buttbigx = 76;
	public int buttbigy = 38;
	// 1 while a spin runs, so Play is not taken twice.
	public int gamerun = 0;
	public TextMesh GuiGamesleft;

	// The tables and the casino round savevals writes come back once per run, when the game starts,
	// so a later savevals keeps a saved round; a scene reload keeps the running values. As in
	// maintowof, a key is read only when it is present.
	public void Start()
	{
		if (init_mainmenue.firststart != 0) return;
		load("savquickpos1name", ref quickpos1name); load("savquickpos1val", ref quickpos1val);
		load("savquickpos2name", ref quickpos2name); load("savquickpos2val", ref quickpos2val);
		load("savquickpos3name", ref quickpos3name); load("savquickpos3val", ref quickpos3val);
		load("savquickpos4name", ref quickpos4name); load("savquickpos4val", ref quickpos4val);
		load("savquickpos5name", ref quickpos5name); load("savquickpos5val", ref quickpos5val);
		load("savmagicpos1name", ref magicpos1name); load("savmagicpos1val", ref magicpos1val);
		load("savmagicpos2name", ref magicpos2name); load("savmagicpos2val", ref magicpos2val);
		load("savmagicpos3name", ref magicpos3name); load("savmagicpos3val", ref magicpos3val);
		load("savmagicpos4name", ref magicpos4name); load("savmagicpos4val", ref magicpos4val);
		load("savmagicpos5name", ref magicpos5name); load("savmagicpos5val", ref magicpos5val);
		load("savcaspos1name", ref caspos1name); load("savcaspos1val", ref caspos1val); load("savcaspos1sessnr", ref casp1sessnr);
		load("savcaspos2name", ref caspos2name); load("savcaspos2val", ref caspos2val); load("savcaspos2sessnr", ref casp2sessnr);
		load("savcaspos3name", ref caspos3name); load("savcaspos3val", ref caspos3val); load("savcaspos3sessnr", ref casp3sessnr);
		load("savcaspos4name", ref caspos4name); load("savcaspos4val", ref caspos4val); load("savcaspos4sessnr", ref casp4sessnr);
		load("savcaspos5name", ref caspos5name); load("savcaspos5val", ref caspos5val); load("savcaspos5sessnr", ref casp5sessnr);
		load("savcassession", ref cassessionnr);
		load("savcaslevel", ref caslevel); load("savcascredit", ref cascredit); load("savcashighscore", ref cashighscore);
		load("savcaslines", ref caslines); load("savcasbet", ref casbet); load("savcasspins", ref casspinsleft); load("savcasfreegames", ref casfreegames);
	}

	static void load(string key, ref string value)
	{
		if (PlayerPrefs.HasKey(key)) value = PlayerPrefs.GetString(key);
	}

	static void load(string key, ref int value)
	{
		if (PlayerPrefs.HasKey(key)) value = PlayerPrefs.GetInt(key);
	}
}
