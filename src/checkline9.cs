/*
 * Unity runs Start as a coroutine that waits 1.85 seconds, then ends.
 */
using UnityEngine;
using System.Collections;

public partial class checkline9 : MonoBehaviour
{	
	IEnumerator Start ()
	{
		// The wait uses scaled game time.
		yield return new WaitForSeconds(1.85f);
	}
}
