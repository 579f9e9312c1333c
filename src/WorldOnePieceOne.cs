/*
 * Lets the player click one symbol object while pick mode is on. The pick coroutine tests the
 * mouse once per frame and passes a valid click to symbchscript.dragvalw1p1. The nested
 * PickLoopGenerator runs the same test as an explicit state machine. Start renames the object to
 * "w1p1".
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

[Serializable]
public class WorldOnePieceOne : MonoBehaviour
{
	public GameObject PieceObject;

	public GameInit initscript;

	public symbolchange symbchscript;
	public Camera maincamera;
	public GameObject symbolpick;

	public int delay;

	public WorldOnePieceOne()
	{
	}

	public virtual void Start()
	{
		this.name = "w1p1";
	}

	/// <summary>
	/// Reads GameInit.inpickmode at the top of each loop and ends as soon as it is false, so if
	/// pick mode is already off it ends without testing any click.
	/// </summary>
	public virtual IEnumerator pick()
	{
		while (GameInit.inpickmode == true)
		{
			RaycastHit hitInfo = default(RaycastHit);
			Ray ray = maincamera.ScreenPointToRay(Input.mousePosition);
			// Because && short-circuits, the raycast runs only on the frame the left button goes
			// down. The click counts only if the hit collider is symbolpick's and
			// GameInit.inventorystate and GameInit.helpaktiv are both 0.
			if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hitInfo) && hitInfo.collider == symbolpick.collider && GameInit.inventorystate == 0 && GameInit.helpaktiv == 0)
			{
				symbchscript.dragvalw1p1();
			}
			yield return null;
		}
	}

	public virtual void Main()
	{
	}

	[Serializable]
	internal sealed class PickLoopGenerator : Boo.Lang.GenericGenerator<object>
	{
		internal WorldOnePieceOne Owner;

		public PickLoopGenerator(WorldOnePieceOne self_)
		{
			Owner = self_;
		}
		
		public override IEnumerator<object> GetEnumerator()
		{
			return new PickLoopEnumerator(Owner);
		}
		
		[Serializable]
		internal sealed class PickLoopEnumerator : Boo.Lang.GenericGeneratorEnumerator<object>
		{
			internal RaycastHit PickHit;
			
			internal Ray PickRay;
			
			internal WorldOnePieceOne Owner;
			
			public PickLoopEnumerator(WorldOnePieceOne self_)
			{
				Owner = self_;
			}
			
			/// <summary>
			/// State 1 means finished. Otherwise each call runs one frame's click test and yields
			/// with state 2, or sets state 1 and returns false once pick mode is off.
			/// </summary>
			public override bool MoveNext()
			{
				bool active = true;
				if (_state == 1)
				{
					return false;
				}
				if (GameInit.inpickmode == active)
				{
					PickHit = default(RaycastHit);
					PickRay = Owner.maincamera.ScreenPointToRay(Input.mousePosition);
					if (Input.GetMouseButtonDown(0) && Physics.Raycast(PickRay, out PickHit) && PickHit.collider == Owner.symbolpick.collider && GameInit.inventorystate == 0 && GameInit.helpaktiv == 0)
					{
						Owner.symbchscript.dragvalw1p1();
					}
					// Yields null, which Unity treats as resume on the next frame.
					return YieldDefault(2);
				}
				YieldDefault(1);
				return false;
			}
		}
	}
}
