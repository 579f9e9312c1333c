/*
 * Sends the score once. A left click on buttonsub through submitcam greys the button and starts
 * hsscript.postScore, and the submitted flag stops later clicks from posting again.
 */
using System;
using UnityEngine;

[Serializable]
public class submit : MonoBehaviour
{
	public GameInit initscript;

	public globalhighscore hsscript;
	
	public GameObject buttonsub;
	
	public Material submitnorm;
	
	public Material submitclick;
	
	public Material submitinakt;
	
	/// <summary>
	/// 0 until the first accepted click, then 1; nothing here resets it.
	/// </summary>
	public int submitted;

	public Camera submitcam;


    // Update is called once per frame
    public virtual void Update ()
    {
		RaycastHit hit = new RaycastHit();	
		Ray ray = submitcam.ScreenPointToRay(Input.mousePosition);
        if (submitted==0 && Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit) && hit.collider == buttonsub.collider){
			submitted=1; buttonsub.renderer.material=submitinakt; hsscript.StartCoroutine( hsscript.postScore() ); 
			}
				
    }
}
