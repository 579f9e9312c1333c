/*
 * Renames its game object to "w1p4" when started and does nothing else.
 */
using System;
using UnityEngine;

[Serializable]
public class WorldOnePieceFour : MonoBehaviour
{
	public WorldOnePieceFour()
	{
	}

	public virtual void Start()
	{
		this.name = "w1p4";
	}

	public virtual void Main()
	{
	}
}
