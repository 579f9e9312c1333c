using UnityEngine;

/// <summary>
/// The win lines of a round.
/// </summary>
public class linemani : MonoBehaviour {
public int winlines = 15;

public void setwinlines()
{
 GameInit.nrwlines = winlines;
}
}
