using UnityEngine;
using System.Collections;

/// <summary>
/// Counts the scatter symbols on the visible reel pieces after a spin; three or more in the base
/// game open the scarab pick screen with that many picks.
/// </summary>
public class ScatterBoard : MonoBehaviour {
/// <summary>
/// Scatters found by the last check; base2pickp2 gives that many picks.
/// </summary>
public static int nrscatter = 0;
public GameInit initscript;
public transition transscript;
public guibasegame basegamescript;
/// <summary>
/// The plain overlay material that free2base shows behind the win banner.
/// </summary>
public Material linedefMaterial;

public void setinv()
{
 nrscatter = 0;
}

public IEnumerator checkscatter()
{
 GameObject[] visible = {basegamescript.w1p1,basegamescript.w1p2,basegamescript.w1p3,basegamescript.w2p1,basegamescript.w2p2,basegamescript.w2p3,basegamescript.w3p1};
 nrscatter = 0;
 foreach (GameObject piece in visible)
  if (piece.renderer.sharedMaterial == initscript.symbscatterspriteMaterial) nrscatter += 1;
 if (GameInit.level == 2 && nrscatter >= 3) transscript.StartCoroutine(transscript.base2pick());
 yield break;
}
}
