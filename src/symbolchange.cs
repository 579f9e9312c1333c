using UnityEngine;

/// <summary>
/// Magic pick mode: the piece the player clicks turns into the wild symbol, and pick mode ends.
/// </summary>
public class symbolchange : MonoBehaviour {
public GameInit initscript;
public guibasegame basegamescript;

public void dragvalw1p1() { setwild(basegamescript.w1p1); }
public void dragvalw1p2() { setwild(basegamescript.w1p2); }
public void dragvalw1p3() { setwild(basegamescript.w1p3); }
public void dragvalw2p1() { setwild(basegamescript.w2p1); }
public void dragvalw2p2() { setwild(basegamescript.w2p2); }
public void dragvalw2p3() { setwild(basegamescript.w2p3); }
public void dragvalw3p1() { setwild(basegamescript.w3p1); }

void setwild(GameObject piece)
{
 piece.renderer.material = initscript.symbwildspriteMaterial;
 GameInit.inpickmode = false;
}
}
