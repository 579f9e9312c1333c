/*
 * Renames its game object to "w2p4" when started and does nothing else.
 */
using System;
using UnityEngine;

[Serializable]
public class WorldTwoPieceFour : MonoBehaviour
{
	public WorldTwoPieceFour()
	{
	}

	public virtual void Start()
	{
		this.name = "w2p4";
	}

	public virtual void Main()
	{
	}
}
