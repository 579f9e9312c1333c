/*
 * Renames its game object to "w1p5" when started and does nothing else.
 */
using System;
using UnityEngine;

[Serializable]
public class WorldOnePieceFive : MonoBehaviour
{
	public WorldOnePieceFive()
	{
	}

	public virtual void Start()
	{
		this.name = "w1p5";
	}

	public virtual void Main()
	{
	}
}
