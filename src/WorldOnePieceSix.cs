/*
 * Renames its game object to "w1p6" when started and does nothing else.
 */
using System;
using UnityEngine;

[Serializable]
public class WorldOnePieceSix : MonoBehaviour
{
	public WorldOnePieceSix()
	{
	}

	public virtual void Start()
	{
		this.name = "w1p6";
	}

	public virtual void Main()
	{
	}
}
