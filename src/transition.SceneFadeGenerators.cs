/*
 * Coroutine state machines that fade the transbg overlay's material alpha up from 0 and, once it
 * passes 1, hand off to a scene load or a follow-up coroutine. Each enumerator does its setup and
 * alpha reset on the first call. It then adds a fixed increment per step, with a WaitForSeconds
 * between steps, and stores in _state which branch to resume; state 1 means finished. All of them
 * share the transbg material color and the GameInit statics with the owning transition component
 * and its companion scripts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public partial class transition : MonoBehaviour
{
	internal sealed partial class FadeTransoutGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal sealed partial class FadeTransoutEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>
		{
			/// <summary>
			/// Steps the same fade as FadeTransout: state 0 clears the overlay, states 2 and 3 fade toward
			/// "wof", states 4 and 5 fade toward "mainmenue", and state 1 means finished.
			/// </summary>
			public override bool MoveNext()
			{
				// The switch only decides whether setup runs. States 2 to 5 skip to the fade
				// branches below, which choose their work by _state.
				switch (this._state)
				{
					case 1:
						return false;

					case 2:
					case 3:
					case 4:
					case 5:
						break;

					default:
						// First call: set the overlay fully transparent so every fade starts at
						// alpha 0.
						this.ClearAlphaValue = 0;
						this.ClearColor = this.Owner.transbg.renderer.material.color;
						this.ClearColor.a = this.ClearAlphaValue;
						this.Owner.transbg.renderer.material.color = this.ClearColor;
						// At level 1, the menu coroutines start and the enumerator waits 0.5 s
						// before the wof fade. Other levels fall through still in state 0, so the
						// level tests below pick the branch.
						if (GameInit.level == 1)
						{
							this.Owner.mainmenuscript.StartCoroutine_Auto(this.Owner.mainmenuscript.menuego());
							this.Owner.mainmenuscript.StartCoroutine_Auto(this.Owner.mainmenuscript.entergo());
							return base.Yield(2, new WaitForSeconds(0.5f));
						}
						break;
				}

				// Each step adds 0.02 alpha and waits 0.04 s, so from 0 it takes about 50 steps,
				// roughly two seconds, before alpha passes 1.
				if ((this._state == 2 || this._state == 3) && this.Owner.transbg.renderer.material.color.a < 1f)
				{
					this.WofStepAlpha = this.Owner.transbg.renderer.material.color.a + 0.02f;
					this.WofStepColor = this.Owner.transbg.renderer.material.color;
					this.WofStepColor.a = this.WofStepAlpha;
					this.Owner.transbg.renderer.material.color = this.WofStepColor;
					// When alpha exceeds 1, it is clamped back to 1 and wof is loaded. On the next
					// call, alpha is no longer below 1, so this branch is skipped.
					if (this.Owner.transbg.renderer.material.color.a > 1)
					{
						this.WofEndAlpha = 1;
						this.WofEndColor = this.Owner.transbg.renderer.material.color;
						this.WofEndColor.a = this.WofEndAlpha;
						this.Owner.transbg.renderer.material.color = this.WofEndColor;
						Application.LoadLevel("wof");
					}
					return base.Yield(3, new WaitForSeconds(0.04f));
				}

				// Entered from state 4, or from any state other than 5 when GameInit.level is 3.
				// From state 0 this is how level 3 starts its mainmenue fade.
				if ((this._state == 4 || (this._state != 5 && GameInit.level == 3)) && this.Owner.transbg.renderer.material.color.a < 1f)
				{
					this.PickStepAlpha = this.Owner.transbg.renderer.material.color.a + 0.02f;
					this.PickStepColor = this.Owner.transbg.renderer.material.color;
					this.PickStepColor.a = this.PickStepAlpha;
					this.Owner.transbg.renderer.material.color = this.PickStepColor;
					if (this.Owner.transbg.renderer.material.color.a > 1)
					{
						this.PickEndAlpha = 1;
						this.PickEndColor = this.Owner.transbg.renderer.material.color;
						this.PickEndColor.a = this.PickEndAlpha;
						this.Owner.transbg.renderer.material.color = this.PickEndColor;
						Application.LoadLevel("mainmenue");
					}
					return base.Yield(4, new WaitForSeconds(0.04f));
				}

				// Entered from state 5, or whenever GameInit.level is 5, while alpha is below 1.
				// Uses the same 0.02 step and also loads mainmenue when complete.
				if ((this._state == 5 || GameInit.level == 5) && this.Owner.transbg.renderer.material.color.a < 1f)
				{
					this.WallStepAlpha = this.Owner.transbg.renderer.material.color.a + 0.02f;
					this.WallStepColor = this.Owner.transbg.renderer.material.color;
					this.WallStepColor.a = this.WallStepAlpha;
					this.Owner.transbg.renderer.material.color = this.WallStepColor;
					if (this.Owner.transbg.renderer.material.color.a > 1)
					{
						this.WallEndAlpha = 1;
						this.WallEndColor = this.Owner.transbg.renderer.material.color;
						this.WallEndColor.a = this.WallEndAlpha;
						this.Owner.transbg.renderer.material.color = this.WallEndColor;
						Application.LoadLevel("mainmenue");
					}
					return base.Yield(5, new WaitForSeconds(0.04f));
				}

				// Reached when no branch applies, for example once alpha is no longer below 1, or
				// when the level matched none of the fades.
				base.YieldDefault(1);
				return false;
			}
		}
	}

	[Serializable]
	internal sealed class FadeInMainMenuGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal transition Owner;

		public FadeInMainMenuGenerator(transition self_)
		{
			Owner = self_;
		}

		/// <summary>
		/// Each call builds a new enumerator, so every enumeration repeats the setup from state 0.
		/// </summary>
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new FadeInMainMenuEnumerator(Owner);
		}

		[Serializable]
		internal sealed class FadeInMainMenuEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>
		{
			internal int ClearAlphaValue;

			internal Color ClearColor;

			internal float StepAlpha;

			internal Color StepColor;

			internal int WofEndAlpha;
			internal Color WofEndColor;
			internal transition Owner;

			public FadeInMainMenuEnumerator(transition self_)
			{
				Owner = self_;
			}

			public override bool MoveNext()
			{
				switch (this._state)
				{
				case 1:
					return false;
				case 2:
					break;
				default:
					// Setup runs only on the first call. It saves values, starts the music and
					// layout coroutines, swaps the overlay to transcomemat, clears gamerun and
					// shows the transition camera.
					this.Owner.savevals();
					this.Owner.mainmenuscript.StartCoroutine_Auto(this.Owner.mainmenuscript.musicgo());
					this.Owner.transbg.renderer.material = this.Owner.transcomemat;
					this.Owner.initscript.gamerun = 0;
					this.Owner.basegamescript.StartCoroutine_Auto(this.Owner.basegamescript.layoutgo());
					this.Owner.initscript.transitioncam.enabled = true;
					// In gamemode 1, caslevel is forced to 3 and written to PlayerPrefs under
					// "savcaslevel", so the value persists across sessions.
					if (GameInit.gamemode == 1)
					{
						GameInit.caslevel = 3;
						PlayerPrefs.SetInt("savcaslevel", GameInit.caslevel);
					}
					// The alpha reset comes after the material swap, so it acts on the newly
					// assigned transcomemat.
					this.ClearAlphaValue = 0;
					this.ClearColor = this.Owner.transbg.renderer.material.color;
					this.ClearColor.a = this.ClearAlphaValue;
					this.Owner.transbg.renderer.material.color = this.ClearColor;
					break;
				}
				if (this.Owner.transbg.renderer.material.color.a < 1f)
				{
					// Steps of 0.05 every 0.04 s: from 0, about 20 steps, roughly 0.8 s.
					this.StepAlpha = this.Owner.transbg.renderer.material.color.a + 0.05f;
					this.StepColor = this.Owner.transbg.renderer.material.color;
					this.StepColor.a = this.StepAlpha;
					this.Owner.transbg.renderer.material.color = this.StepColor;
					// When alpha passes 1, the main camera replaces the feature camera,
					// transbase2mainp2 takes over, alpha is clamped to 1 and help is cleared.
					// Returning false then ends the coroutine with no further wait.
					if (this.Owner.transbg.renderer.material.color.a > 1f)
					{
						this.Owner.initscript.maincamera.enabled = true;
						this.Owner.initscript.featurecam.enabled = false;
						this.Owner.StartCoroutine_Auto(this.Owner.transbase2mainp2());
						this.WofEndAlpha = 1;
						this.WofEndColor = this.Owner.transbg.renderer.material.color;
						this.WofEndColor.a = this.WofEndAlpha;
						this.Owner.transbg.renderer.material.color = this.WofEndColor;
						GameInit.helpaktiv = 0;
						return false;
					}
					return base.Yield(2, new WaitForSeconds(0.04f));
				}
				this.YieldDefault(1);
				return false;
			}
		}
	}

	//Transitionswitch - high to base
	[Serializable]
	internal sealed class FadeHighToBaseGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal transition Owner;

		public FadeHighToBaseGenerator(transition self_)
		{
			Owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new FadeHighToBaseEnumerator(Owner);
		}

		[Serializable]
		internal sealed class FadeHighToBaseEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>
		{
			internal int ClearAlphaValue;

			internal Color ClearColor;

			internal float StepAlpha;

			internal Color StepColor;

			internal transition Owner;

			public FadeHighToBaseEnumerator(transition self_)
			{
				Owner = self_;
			}

			public override bool MoveNext()
			{
				switch (this._state)
				{
				case 1:
					return false;
				case 2:
					break;
				default:
					// Same setup as the main-menu fade, but without the gamerun, layout and
					// caslevel steps.
					this.Owner.savevals();
					this.Owner.mainmenuscript.StartCoroutine_Auto(this.Owner.mainmenuscript.musicgo());
					this.Owner.transbg.renderer.material = this.Owner.transcomemat;
					this.Owner.initscript.transitioncam.enabled = true;
					this.ClearAlphaValue = 0;
					this.ClearColor = this.Owner.transbg.renderer.material.color;
					this.ClearColor.a = this.ClearAlphaValue;
					this.Owner.transbg.renderer.material.color = this.ClearColor;
					break;
				}
				if (this.Owner.transbg.renderer.material.color.a < 1f)
				{
					// Also 0.05 per 0.04 s, about 20 steps from 0.
					this.StepAlpha = this.Owner.transbg.renderer.material.color.a + 0.05f;
					this.StepColor = this.Owner.transbg.renderer.material.color;
					this.StepColor.a = this.StepAlpha;
					this.Owner.transbg.renderer.material.color = this.StepColor;
					// On crossing 1, the global score camera is hidden and hightobasep2 is
					// started. Alpha is not clamped and one more wait follows. The next call then
					// finds alpha not below 1 and finishes, so hightobasep2 starts only once.
					if (this.Owner.transbg.renderer.material.color.a > 1)
					{
						this.Owner.initscript.globscorecam.enabled = false;
						this.Owner.StartCoroutine_Auto(this.Owner.hightobasep2());
					}
					return base.Yield(2, new WaitForSeconds(0.04f));
				}
				this.YieldDefault(1);
				return false;
			}
		}
	}
}
