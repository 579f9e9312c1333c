/*
 * Renames its game object to "w2p5" when started and does nothing else.
 */
using System;
using UnityEngine;

[Serializable]
public class WorldTwoPieceFive : MonoBehaviour
{
	public WorldTwoPieceFive()
	{
	}

	public virtual void Start()
	{
		this.name = "w2p5";
	}

	public virtual void Main()
	{
	}
}
