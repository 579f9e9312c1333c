/*
 * Lets the player click one symbol object while pick mode is on. The pick coroutine raycasts from
 * the mouse each frame and passes a valid click to symbchscript.dragvalw2p1. PickLoopGenerator
 * runs the same test as an explicit state machine. Start renames the object to "w2p1".
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

[Serializable]
public class WorldTwoPieceOne : MonoBehaviour
{
	public GameObject PieceObject;

	public GameInit initscript;

	public symbolchange symbchscript;

	public Camera maincamera;

	public GameObject symbolpick;

	public WorldTwoPieceOne()
	{
	}

	public virtual void Start()
	{
		this.name = "w2p1";
	}

	/// <summary>
	/// Repeats once per frame while GameInit.inpickmode is true. It ends the first time the loop
	/// test reads false, including right at the start.
	/// </summary>
	public virtual IEnumerator pick()
	{
		while (GameInit.inpickmode == true)
		{
			RaycastHit hitInfo = default(RaycastHit);
			Ray ray = this.maincamera.ScreenPointToRay(Input.mousePosition);
			// The raycast runs only on the frame the left button goes down. A click counts only on
			// symbolpick's collider, and only while GameInit.inventorystate and GameInit.helpaktiv
			// are both 0.
			if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hitInfo) && hitInfo.collider == this.symbolpick.collider && GameInit.inventorystate == 0 && GameInit.helpaktiv == 0)
			{
				this.symbchscript.dragvalw2p1();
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
		internal WorldTwoPieceOne Owner;

		public PickLoopGenerator(WorldTwoPieceOne self_)
		{
			this.Owner = self_;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new PickLoopEnumerator(this.Owner);
		}

		[Serializable]
		internal sealed class PickLoopEnumerator : Boo.Lang.GenericGeneratorEnumerator<object>
		{
			internal RaycastHit PickHit;

			internal Ray PickRay;

			internal WorldTwoPieceOne Owner;

			public PickLoopEnumerator(WorldTwoPieceOne self_)
			{
				this.Owner = self_;
			}

			/// <summary>
			/// State 1 means finished. Otherwise one call equals one frame: test the click, then
			/// yield null with state 2, or set state 1 and stop once pick mode is off.
			/// </summary>
			public override bool MoveNext()
			{
				bool active = true;
				if (this._state == 1)
				{
					return false;
				}
				if (GameInit.inpickmode == active)
				{
					this.PickHit = default(RaycastHit);
					this.PickRay = this.Owner.maincamera.ScreenPointToRay(Input.mousePosition);
					if (Input.GetMouseButtonDown(0) && Physics.Raycast(this.PickRay, out this.PickHit) && this.PickHit.collider == this.Owner.symbolpick.collider && GameInit.inventorystate == 0 && GameInit.helpaktiv == 0)
					{
						this.Owner.symbchscript.dragvalw2p1();
					}
					return this.YieldDefault(2);
				}
				this.YieldDefault(1);
				return false;
			}
		}
	}
}
