/*
 * Renames its game object to "w2p6" when started and does nothing else.
 */
using System;
using UnityEngine;

[Serializable]
public class WorldTwoPieceSix : MonoBehaviour
{
	public WorldTwoPieceSix()
	{
	}

	public virtual void Start()
	{
		this.name = "w2p6";
	}

	public virtual void Main()
	{
	}
}
