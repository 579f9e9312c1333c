/*
 * Coroutine state machines on the transition component that drive screen changes between the main
 * menu, the scarab pick feature, free games and the base game. Each Sequence class is an
 * enumerable that gives each caller a new enumerator bound to the same transition Owner. On its
 * first MoveNext the enumerator runs setup; in most of them it then steps the alpha of transbg's
 * material by 0.05 per call and yields a WaitForSeconds, resuming through a stored _state. When
 * the fade crosses its limit, the enumerator starts the next coroutine (recalllevel3p2,
 * layoutcome, transmain2basep3 and similar) and returns false. The sequences share state only
 * through Owner's scripts, renderers and materials and the static GameInit fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;

public partial class transition : MonoBehaviour
{
	internal sealed partial class RestoreScarabsSequence : GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// The transition component whose scripts, renderers and materials the sequence drives; it
		/// is handed to each enumerator the sequence creates.
		/// </summary>
		internal transition Owner;

		public RestoreScarabsSequence(transition self_)
		{
			Owner = self_;
		}

		/// <summary>
		/// Returns a new enumerator on each call, so every coroutine run starts from the setup step
		/// with its own fade values instead of sharing a finished state.
		/// </summary>
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new RestoreScarabsEnumerator(Owner);
		}

		internal sealed partial class RestoreScarabsEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// Saved pick flag for scarab 1, read from PlayerPrefs. Only 0 and 1 are acted on; any
			/// other stored value leaves feature1script's scarab 1 fields as they were. The same
			/// holds for Scarab2Picked to Scarab7Picked.
			/// </summary>
			internal int Scarab1Picked;

			internal int Scarab2Picked;

			internal int Scarab3Picked;

			internal int Scarab4Picked;

			internal int Scarab5Picked;

			internal int Scarab6Picked;

			internal int Scarab7Picked;


			/// <summary>
			/// StartAlpha through LogoColor hold fade values as fields because MoveNext returns
			/// between steps, and locals would not survive a yield.
			/// </summary>
			internal int StartAlpha;

			internal Color StartColor;

			internal float FadeAlpha;

			internal Color FadeColor;

			internal int LogoStartAlpha;

			internal Color LogoColor;

			/// <summary>
			/// Every step reads and writes scene objects through this reference.
			/// </summary>
			internal transition Owner;

			public RestoreScarabsEnumerator(transition self_)
			{
				Owner = self_;
			}

			/// <summary>
			/// _state 1 means finished and returns false at once. State 2 resumes the fade after a
			/// wait. Any other value, including the initial one, runs the one-time restore and
			/// makes transbg transparent before the first fade step.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					break;
				default:
					// Starts musicgo on the menu script, then swaps in transcomemat and enables
					// the transition camera, so the fade-in below uses that material on the
					// overlay.
					Owner.mainmenuscript.StartCoroutine_Auto(Owner.mainmenuscript.musicgo());
					Owner.transbg.renderer.material = Owner.transcomemat;
					Owner.initscript.transitioncam.enabled = true;
					Scarab1Picked = 100;
					Scarab2Picked = 100;
					Scarab3Picked = 100;
					Scarab4Picked = 100;
					Scarab5Picked = 100;
					Scarab6Picked = 100;
					Scarab7Picked = 100;
					// PlayerPrefs.GetInt returns 0 for a missing key, so a scarab with no saved
					// flag is restored as not picked. Its value likewise reads as 0 when
					// savvalscarab1 is absent.
					Scarab1Picked = PlayerPrefs.GetInt("savscarabpicked1");
					// Not-picked branch: only the flag and the value text are restored. The
					// scarab's texture offset and scale keep whatever they currently hold.
					if (Scarab1Picked == 0)
					{
						Owner.feature1script.scarab1picked = false;
						Owner.feature1script.valpos1 = PlayerPrefs.GetInt("savvalscarab1");
						Owner.feature1script.textpos1.text = Owner.feature1script.valpos1.ToString();
					}
					if (Scarab1Picked == 1)
					{
						// Picked branch: 5 by 1 tiles give a scale of (1/5, 1/1) = (0.2, 1). With
						// an offset x of 0.8, this shows the fifth tile, U 0.8 to 1.0, on
						// scarab1's material.
						Owner.feature1script.scarab1picked = true;
						Owner.feature1script.scarab1posx = 0.8f;
						Owner.feature1script.scarab1posy = 1f;
						Owner.feature1script.scarab1uvAnimationTileX = 5;
						Owner.feature1script.scarab1uvAnimationTileY = 1;
						Owner.feature1script.scarab1size = new Vector2(1f / Owner.feature1script.scarab1uvAnimationTileX, 1f / Owner.feature1script.scarab1uvAnimationTileY);
						Owner.feature1script.scarab1offset = new Vector2(Owner.feature1script.scarab1posx, Owner.feature1script.scarab1posy);
						Owner.feature1script.scarab1.renderer.material.SetTextureOffset("_MainTex", Owner.feature1script.scarab1offset);
						Owner.feature1script.scarab1.renderer.material.SetTextureScale("_MainTex", Owner.feature1script.scarab1size);
						Owner.feature1script.valpos1 = PlayerPrefs.GetInt("savvalscarab1");
						// Writes the restored value to the Unity console; of the seven scarabs,
						// only scarab 1 does this.
						MonoBehaviour.print(Owner.feature1script.valpos1);
						Owner.feature1script.textpos1.text = Owner.feature1script.valpos1.ToString();
					}
					// Scarabs 2 to 7 repeat the scarab 1 restore with their own keys, the same 0/1
					// branches and the same fifth-tile UV values.
					Scarab2Picked = PlayerPrefs.GetInt("savscarabpicked2");
					if (Scarab2Picked == 0)
					{
						Owner.feature1script.scarab2picked = false;
						Owner.feature1script.valpos2 = PlayerPrefs.GetInt("savvalscarab2");
						Owner.feature1script.textpos2.text = Owner.feature1script.valpos2.ToString();
					}
					if (Scarab2Picked == 1)
					{
						Owner.feature1script.scarab2picked = true;
						Owner.feature1script.scarab2posx = 0.8f;
						Owner.feature1script.scarab2posy = 1f;
						Owner.feature1script.scarab2uvAnimationTileX = 5;
						Owner.feature1script.scarab2uvAnimationTileY = 1;
						Owner.feature1script.scarab2size = new Vector2(1f / Owner.feature1script.scarab2uvAnimationTileX, 1f / Owner.feature1script.scarab2uvAnimationTileY);
						Owner.feature1script.scarab2offset = new Vector2(Owner.feature1script.scarab2posx, Owner.feature1script.scarab2posy);
						Owner.feature1script.scarab2.renderer.material.SetTextureOffset("_MainTex", Owner.feature1script.scarab2offset);
						Owner.feature1script.scarab2.renderer.material.SetTextureScale("_MainTex", Owner.feature1script.scarab2size);
						Owner.feature1script.valpos2 = PlayerPrefs.GetInt("savvalscarab2");
						Owner.feature1script.textpos2.text = Owner.feature1script.valpos2.ToString();
					}
					Scarab3Picked = PlayerPrefs.GetInt("savscarabpicked3");
					if (Scarab3Picked == 0)
					{
						Owner.feature1script.valpos3 = PlayerPrefs.GetInt("savvalscarab3");
						Owner.feature1script.textpos3.text = Owner.feature1script.valpos3.ToString();
						Owner.feature1script.scarab3picked = false;
					}
					if (Scarab3Picked == 1)
					{
						Owner.feature1script.scarab3picked = true;
						Owner.feature1script.scarab3posx = 0.8f;
						Owner.feature1script.scarab3posy = 1f;
						Owner.feature1script.scarab3uvAnimationTileX = 5;
						Owner.feature1script.scarab3uvAnimationTileY = 1;
						Owner.feature1script.scarab3size = new Vector2(1f / Owner.feature1script.scarab3uvAnimationTileX, 1f / Owner.feature1script.scarab3uvAnimationTileY);
						Owner.feature1script.scarab3offset = new Vector2(Owner.feature1script.scarab3posx, Owner.feature1script.scarab3posy);
						Owner.feature1script.scarab3.renderer.material.SetTextureOffset("_MainTex", Owner.feature1script.scarab3offset);
						Owner.feature1script.scarab3.renderer.material.SetTextureScale("_MainTex", Owner.feature1script.scarab3size);
						Owner.feature1script.valpos3 = PlayerPrefs.GetInt("savvalscarab3");
						Owner.feature1script.textpos3.text = Owner.feature1script.valpos3.ToString();
					}
					Scarab4Picked = PlayerPrefs.GetInt("savscarabpicked4");
					if (Scarab4Picked == 0)
					{
						Owner.feature1script.valpos4 = PlayerPrefs.GetInt("savvalscarab4");
						Owner.feature1script.textpos4.text = Owner.feature1script.valpos4.ToString();
						Owner.feature1script.scarab4picked = false;
					}
					if (Scarab4Picked == 1)
					{
						Owner.feature1script.scarab4picked = true;
						Owner.feature1script.scarab4posx = 0.8f;
						Owner.feature1script.scarab4posy = 1f;
						Owner.feature1script.scarab4uvAnimationTileX = 5;
						Owner.feature1script.scarab4uvAnimationTileY = 1;
						Owner.feature1script.scarab4size = new Vector2(1f / Owner.feature1script.scarab4uvAnimationTileX, 1f / Owner.feature1script.scarab4uvAnimationTileY);
						Owner.feature1script.scarab4offset = new Vector2(Owner.feature1script.scarab4posx, Owner.feature1script.scarab4posy);
						Owner.feature1script.scarab4.renderer.material.SetTextureOffset("_MainTex", Owner.feature1script.scarab4offset);
						Owner.feature1script.scarab4.renderer.material.SetTextureScale("_MainTex", Owner.feature1script.scarab4size);
						Owner.feature1script.valpos4 = PlayerPrefs.GetInt("savvalscarab4");
						Owner.feature1script.textpos4.text = Owner.feature1script.valpos4.ToString();
					}
					Scarab5Picked = PlayerPrefs.GetInt("savscarabpicked5");
					if (Scarab5Picked == 0)
					{
						Owner.feature1script.valpos5 = PlayerPrefs.GetInt("savvalscarab5");
						Owner.feature1script.textpos5.text = Owner.feature1script.valpos5.ToString();
						Owner.feature1script.scarab5picked = false;
					}
					if (Scarab5Picked == 1)
					{
						Owner.feature1script.scarab5picked = true;
						Owner.feature1script.scarab5posx = 0.8f;
						Owner.feature1script.scarab5posy = 1f;
						Owner.feature1script.scarab5uvAnimationTileX = 5;
						Owner.feature1script.scarab5uvAnimationTileY = 1;
						Owner.feature1script.scarab5size = new Vector2(1f / Owner.feature1script.scarab5uvAnimationTileX, 1f / Owner.feature1script.scarab5uvAnimationTileY);
						Owner.feature1script.scarab5offset = new Vector2(Owner.feature1script.scarab5posx, Owner.feature1script.scarab5posy);
						Owner.feature1script.scarab5.renderer.material.SetTextureOffset("_MainTex", Owner.feature1script.scarab5offset);
						Owner.feature1script.scarab5.renderer.material.SetTextureScale("_MainTex", Owner.feature1script.scarab5size);
						Owner.feature1script.valpos5 = PlayerPrefs.GetInt("savvalscarab5");
						Owner.feature1script.textpos5.text = Owner.feature1script.valpos5.ToString();
					}
					Scarab6Picked = PlayerPrefs.GetInt("savscarabpicked6");
					if (Scarab6Picked == 0)
					{
						Owner.feature1script.valpos6 = PlayerPrefs.GetInt("savvalscarab6");
						Owner.feature1script.textpos6.text = Owner.feature1script.valpos6.ToString();
						Owner.feature1script.scarab6picked = false;
					}
					if (Scarab6Picked == 1)
					{
						Owner.feature1script.scarab6picked = true;
						Owner.feature1script.scarab6posx = 0.8f;
						Owner.feature1script.scarab6posy = 1f;
						Owner.feature1script.scarab6uvAnimationTileX = 5;
						Owner.feature1script.scarab6uvAnimationTileY = 1;
						Owner.feature1script.scarab6size = new Vector2(1f / Owner.feature1script.scarab6uvAnimationTileX, 1f / Owner.feature1script.scarab6uvAnimationTileY);
						Owner.feature1script.scarab6offset = new Vector2(Owner.feature1script.scarab6posx, Owner.feature1script.scarab6posy);
						Owner.feature1script.scarab6.renderer.material.SetTextureOffset("_MainTex", Owner.feature1script.scarab6offset);
						Owner.feature1script.scarab6.renderer.material.SetTextureScale("_MainTex", Owner.feature1script.scarab6size);
						Owner.feature1script.valpos6 = PlayerPrefs.GetInt("savvalscarab6");
						Owner.feature1script.textpos6.text = Owner.feature1script.valpos6.ToString();
					}
					Scarab7Picked = PlayerPrefs.GetInt("savscarabpicked7");
					if (Scarab7Picked == 0)
					{
						Owner.feature1script.valpos7 = PlayerPrefs.GetInt("savvalscarab7");
						Owner.feature1script.textpos7.text = Owner.feature1script.valpos7.ToString();
						Owner.feature1script.scarab7picked = false;
					}
					if (Scarab7Picked == 1)
					{
						Owner.feature1script.scarab7picked = true;
						Owner.feature1script.scarab7posx = 0.8f;
						Owner.feature1script.scarab7posy = 1f;
						Owner.feature1script.scarab7uvAnimationTileX = 5;
						Owner.feature1script.scarab7uvAnimationTileY = 1;
						Owner.feature1script.scarab7size = new Vector2(1f / Owner.feature1script.scarab7uvAnimationTileX, 1f / Owner.feature1script.scarab7uvAnimationTileY);
						Owner.feature1script.scarab7offset = new Vector2(Owner.feature1script.scarab7posx, Owner.feature1script.scarab7posy);
						Owner.feature1script.scarab7.renderer.material.SetTextureOffset("_MainTex", Owner.feature1script.scarab7offset);
						Owner.feature1script.scarab7.renderer.material.SetTextureScale("_MainTex", Owner.feature1script.scarab7size);
						Owner.feature1script.valpos7 = PlayerPrefs.GetInt("savvalscarab7");
						Owner.feature1script.textpos7.text = Owner.feature1script.valpos7.ToString();
					}
					// Restores the free-game count into the static GameInit.freegames and the
					// remaining picks into feature1script. Both text fields are updated before
					// featurerecall runs on the restored state.
					GameInit.freegames = PlayerPrefs.GetInt("savcasfreeg");
					Owner.feature1script.picksleft = PlayerPrefs.GetInt("savcaspicksleft");
					Owner.feature1script.textfreegamestot.text = GameInit.freegames.ToString();
					Owner.feature1script.textpickinfo.text = Owner.feature1script.picksleft.ToString();
					Owner.feature1script.featurerecall();
					// Transbg starts fully transparent. Color is a struct, so the alpha is set on
					// a copy and written back, as every fade step below does.
					StartAlpha = 0;
					StartColor = Owner.transbg.renderer.material.color;
					StartColor.a = StartAlpha;
					Owner.transbg.renderer.material.color = StartColor;
					break;
				}
				// Fade-in step: alpha rises by 0.05 per call with 0.05 s waits. Starting from 0,
				// it passes 1 after about 20 steps, roughly one second.
				if (Owner.transbg.renderer.material.color.a < 1f)
				{
					FadeAlpha = Owner.transbg.renderer.material.color.a + 0.05f;
					FadeColor = Owner.transbg.renderer.material.color;
					FadeColor.a = FadeAlpha;
					Owner.transbg.renderer.material.color = FadeColor;
					// Only the step that lifts alpha above 1 hides mainlogo, starts recalllevel3p2
					// on Owner and ends this coroutine by returning false.
					if (Owner.transbg.renderer.material.color.a > 1f)
					{
						LogoStartAlpha = 0;
						LogoColor = Owner.mainlogo.renderer.material.color;
						LogoColor.a = LogoStartAlpha;
						Owner.mainlogo.renderer.material.color = LogoColor;
						Owner.StartCoroutine_Auto(Owner.recalllevel3p2());
						return false;
					}
					// Yield stores state 2, so the next MoveNext skips the restore and continues
					// the fade.
					return Yield(2, new WaitForSeconds(0.05f));
				}
				// Reached only when alpha is already at least 1 on entry. State 1 makes later
				// calls return false.
				YieldDefault(1);
				return false;
			}
		}
	}

	[Serializable]
	internal sealed class FeatureEntrySequence : GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// The transition component this sequence drives; it is handed to each new enumerator.
		/// </summary>
		internal transition Owner;

		public FeatureEntrySequence(transition self_)
		{
			Owner = self_;
		}

		/// <summary>
		/// Returns a fresh enumerator each time, so repeated runs do not share fade state.
		/// </summary>
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new FeatureEntryEnumerator(Owner);
		}

		[Serializable]
		internal sealed class FeatureEntryEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// An int, so the fade-out starts from exactly 1.
			/// </summary>
			internal int InitialAlpha;

			internal Color StartColor;

			internal float FadeAlpha;

			internal Color FadeColor;

			internal transition Owner;

			public FeatureEntryEnumerator(transition self_)
			{
				Owner = self_;
			}

			/// <summary>
			/// State numbering differs here: 3 resumes the fade-out, 2 runs the final step after
			/// the 0.25 s wait, and 1 means finished. Any other value runs the setup.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// After the 0.25 s pause, starts pickscarabon on all seven scrscab scripts in
					// the same step and ends the sequence.
					Owner.scrscab1.StartCoroutine_Auto(Owner.scrscab1.pickscarabon());
					Owner.scrscab2.StartCoroutine_Auto(Owner.scrscab2.pickscarabon());
					Owner.scrscab3.StartCoroutine_Auto(Owner.scrscab3.pickscarabon());
					Owner.scrscab4.StartCoroutine_Auto(Owner.scrscab4.pickscarabon());
					Owner.scrscab5.StartCoroutine_Auto(Owner.scrscab5.pickscarabon());
					Owner.scrscab6.StartCoroutine_Auto(Owner.scrscab6.pickscarabon());
					Owner.scrscab7.StartCoroutine_Auto(Owner.scrscab7.pickscarabon());
					return false;
				case 3:
					break;
				default:
					// Setup switches to the feature camera and theme under the transgomat overlay
					// and starts musiccome on the menu script. Transbg is then set opaque, so the
					// fade-out reveals the feature screen.
					Owner.transbg.renderer.material = Owner.transgomat;
					Owner.initscript.maincamera.enabled = false;
					Owner.initscript.featurecam.enabled = true;
					Owner.audio.clip = Owner.initscript.featurethemesnd;
					Owner.audio.Play();
					Owner.mainmenuscript.StartCoroutine_Auto(Owner.mainmenuscript.musiccome());
					InitialAlpha = 1;
					StartColor = Owner.transbg.renderer.material.color;
					StartColor.a = InitialAlpha;
					Owner.transbg.renderer.material.color = StartColor;
					break;
				}
				// Fade-out: alpha falls by 0.05 every 0.05 s, going from 1 through about 20 steps
				// until it drops below 0.
				if (Owner.transbg.renderer.material.color.a > 0f)
				{
					FadeAlpha = Owner.transbg.renderer.material.color.a - 0.05f;
					FadeColor = Owner.transbg.renderer.material.color;
					FadeColor.a = FadeAlpha;
					Owner.transbg.renderer.material.color = FadeColor;
					// While alpha is still at or above 0, the fade continues. The first negative
					// value disables the transition camera, starts buttcome on pickscreenscript
					// and waits 0.25 s before the scarab coroutines.
					if (Owner.transbg.renderer.material.color.a >= 0f)
					{
						return Yield(3, new WaitForSeconds(0.05f));
					}
					Owner.initscript.transitioncam.enabled = false;
					Owner.pickscreenscript.StartCoroutine_Auto(Owner.pickscreenscript.buttcome());
					return Yield(2, new WaitForSeconds(0.25f));
				}
				// Reached only if alpha is already 0 or lower on entry; in that case buttcome and
				// the scarab coroutines are skipped.
				YieldDefault(1);
				return false;
			}
		}
	}

	[Serializable]
	internal sealed class Level4ReturnSequence : GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// The transition component this sequence drives; it is handed to each new enumerator.
		/// </summary>
		internal transition Owner;

		public Level4ReturnSequence(transition self_)
		{
			Owner = self_;
		}

		/// <summary>
		/// Returns a fresh enumerator each time, so each run starts from setup.
		/// </summary>
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Level4ReturnEnumerator(Owner);
		}

		[Serializable]
		internal sealed class Level4ReturnEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal int StartAlpha;

			internal Color StartColor;

			internal float FadeAlpha;

			internal Color FadeColor;

			internal int LogoAlpha;

			internal Color LogoColor;

			internal transition Owner;

			public Level4ReturnEnumerator(transition self_)
			{
				Owner = self_;
			}

			/// <summary>
			/// Same fade-in as the scarab restore, without any PlayerPrefs reads. State 2 resumes,
			/// state 1 is finished, and any other value runs setup.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					break;
				default:
					// Starts musicgo, puts transcomemat on transbg and enables the transition
					// camera before the overlay is set to alpha 0.
					Owner.mainmenuscript.StartCoroutine_Auto(Owner.mainmenuscript.musicgo());
					Owner.transbg.renderer.material = Owner.transcomemat;
					Owner.initscript.transitioncam.enabled = true;
					StartAlpha = 0;
					StartColor = Owner.transbg.renderer.material.color;
					StartColor.a = StartAlpha;
					Owner.transbg.renderer.material.color = StartColor;
					break;
				}
				// Alpha rises by 0.05 every 0.05 s, about 20 steps from 0 to past 1.
				if (Owner.transbg.renderer.material.color.a < 1f)
				{
					FadeAlpha = Owner.transbg.renderer.material.color.a + 0.05f;
					FadeColor = Owner.transbg.renderer.material.color;
					FadeColor.a = FadeAlpha;
					Owner.transbg.renderer.material.color = FadeColor;
					// Only the step that passes 1 hides mainlogo and starts recalllevel4p2 on
					// Owner, ending this coroutine.
					if (Owner.transbg.renderer.material.color.a > 1f)
					{
						LogoAlpha = 0;
						LogoColor = Owner.mainlogo.renderer.material.color;
						LogoColor.a = LogoAlpha;
						Owner.mainlogo.renderer.material.color = LogoColor;
						Owner.StartCoroutine_Auto(Owner.recalllevel4p2());
						return false;
					}
					// State 2 makes the next call continue the fade instead of repeating setup.
					return Yield(2, new WaitForSeconds(0.05f));
				}
				// Reached only when alpha is at least 1 on entry; no hand-off coroutine is started
				// then.
				YieldDefault(1);
				return false;
			}
		}
	}

	[Serializable]
	internal sealed class FreeGamesStartSequence : GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// The transition component this sequence drives; it is handed to each new enumerator.
		/// </summary>
		internal transition Owner;

		public FreeGamesStartSequence(transition self_)
		{
			Owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new FreeGamesStartEnumerator(Owner);
		}

		[Serializable]
		internal sealed class FreeGamesStartEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal int StartAlpha;

			internal Color StartColor;

			internal float FadeAlpha;

			internal Color FadeColor;

			internal transition Owner;

			public FreeGamesStartEnumerator(transition self_)
			{
				Owner = self_;
			}

			/// <summary>
			/// State 2 resumes the fade-out, state 1 is finished, and any other value runs the
			/// switch into free games.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					break;
				default:
					// Setup plays freespinsnd, enables the main, slot and pan cameras and disables
					// the feature camera while the overlay, set opaque below, hides the change.
					Owner.audio.clip = Owner.initscript.freespinsnd;
					Owner.audio.Play();
					Owner.mainmenuscript.StartCoroutine_Auto(Owner.mainmenuscript.musiccome());
					Owner.transbg.renderer.material = Owner.transgomat;
					Owner.initscript.maincamera.enabled = true;
					Owner.initscript.slotcam.enabled = true;
					Owner.initscript.pancam.enabled = true;
					Owner.initscript.featurecam.enabled = false;
					// gamerun 0, playbutty 51 and playbuttyinakt -1000 are the same values
					// BaseGameLayoutEnumerator sets when returning to the base game.
					Owner.initscript.gamerun = 0;
					Owner.basegamescript.playbutty = 51;
					Owner.basegamescript.playbuttyinakt = -1000;
					// Each panel renderer and basegamescript skin gets its free-game material.
					// BaseGameLayoutEnumerator assigns the base-game counterparts to these same
					// fields.
					Owner.gehaeuse.renderer.material = Owner.gehfreegamemat;
					Owner.infoframe.renderer.material = Owner.infoframefreegamemat;
					Owner.gameleftpan.renderer.material = Owner.gameleftpanfreegamemat;
					Owner.toppanbg.renderer.material = Owner.toppanbgfreegamemat;
					Owner.infobg.renderer.material = Owner.infobgfreegamemat;
					Owner.bgslot.renderer.material = Owner.bgslotfreegamemat;
					Owner.gehaeuseframe.renderer.material = Owner.gehframefreegamemat;
					Owner.basegamescript.bg1Skin = Owner.basegamescript.bg1Skinfreegame;
					Owner.basegamescript.bg2Skin = Owner.basegamescript.bg2Skinfreegame;
					// Sprite materials for symbols 0 to 8, wild and scatter switch to the
					// free-game set before setslot is started below.
					Owner.initscript.symb0spriteMaterial = Owner.initscript.symb0freegMaterial;
					Owner.initscript.symb1spriteMaterial = Owner.initscript.symb1freegMaterial;
					Owner.initscript.symb2spriteMaterial = Owner.initscript.symb2freegMaterial;
					Owner.initscript.symb3spriteMaterial = Owner.initscript.symb3freegMaterial;
					Owner.initscript.symb4spriteMaterial = Owner.initscript.symb4freegMaterial;
					Owner.initscript.symb5spriteMaterial = Owner.initscript.symb5freegMaterial;
					Owner.initscript.symb6spriteMaterial = Owner.initscript.symb6freegMaterial;
					Owner.initscript.symb7spriteMaterial = Owner.initscript.symb7freegMaterial;
					Owner.initscript.symb8spriteMaterial = Owner.initscript.symb8freegMaterial;
					Owner.initscript.symbwildspriteMaterial = Owner.initscript.symbwildfreegMaterial;
					Owner.initscript.symbscatterspriteMaterial = Owner.initscript.symbscatterfreegMaterial;
					// Reloads the free-game count from PlayerPrefs; a missing key yields 0.
					GameInit.freegames = PlayerPrefs.GetInt("savcasfreeg");
					Owner.gameleft.font = Owner.gameleftfont;
					Owner.gameleft.renderer.material = Owner.gameleftfontmat;
					// StartCoroutine runs setslot up to its first yield at once, before
					// GameInit.level becomes 4 on the next line.
					Owner.basegamescript.StartCoroutine_Auto(Owner.basegamescript.setslot());
					GameInit.level = 4;
					// The overlay starts opaque (int 1) and fades out from there.
					StartAlpha = 1;
					StartColor = Owner.transbg.renderer.material.color;
					StartColor.a = StartAlpha;
					Owner.transbg.renderer.material.color = StartColor;
					break;
				}
				// Fade-out by 0.05 every 0.05 s. The step that takes alpha below 0 disables the
				// transition camera, starts layoutcome on basegamescript and ends the coroutine.
				if (Owner.transbg.renderer.material.color.a > 0f)
				{
					FadeAlpha = Owner.transbg.renderer.material.color.a - 0.05f;
					FadeColor = Owner.transbg.renderer.material.color;
					FadeColor.a = FadeAlpha;
					Owner.transbg.renderer.material.color = FadeColor;
					if (Owner.transbg.renderer.material.color.a < 0f)
					{
						Owner.initscript.transitioncam.enabled = false;
						Owner.basegamescript.StartCoroutine_Auto(Owner.basegamescript.layoutcome());
						return false;
					}
					return Yield(2, new WaitForSeconds(0.05f));
				}
				// Reached only when alpha is 0 or less on entry, so layoutcome is not started.
				YieldDefault(1);
				return false;
			}
		}
	}

	[Serializable]
	internal sealed class BaseGameLayoutSequence : GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// The transition component this sequence drives; it is handed to each new enumerator.
		/// </summary>
		internal transition Owner;

		public BaseGameLayoutSequence(transition self_)
		{
			Owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new BaseGameLayoutEnumerator(Owner);
		}

		[Serializable]
		internal sealed class BaseGameLayoutEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal transition Owner;

			public BaseGameLayoutEnumerator(transition self_)
			{
				Owner = self_;
			}

			/// <summary>
			/// No fade here. State 2 follows the single 0.5 s wait and starts transmain2basep2, and
			/// state 1 is finished. Any other state falls out of the switch and runs the base-game
			/// layout.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					Owner.StartCoroutine_Auto(Owner.transmain2basep2());
					YieldDefault(1);
					return false;
				}
				// Reverses the free-game swap: panel materials, skins and symbol materials go back
				// to their base-game versions.
				Owner.gehaeuse.renderer.material = Owner.gehbasegamemat;
				Owner.infoframe.renderer.material = Owner.infoframebasegamemat;
				// GameInit.gamemode 1 selects the score panel material here and the credit font
				// further down. Every other mode uses the base-game panel material and
				// gameleftfont.
				if (GameInit.gamemode == 1)
				{
					Owner.gameleftpan.renderer.material = Owner.gameleftscoregamemat;
				}
				else
				{
					Owner.gameleftpan.renderer.material = Owner.gameleftpanbasegamemat;
				}
				Owner.toppanbg.renderer.material = Owner.toppanbgbasegamemat;
				Owner.infobg.renderer.material = Owner.infobgbasegamemat;
				Owner.bgslot.renderer.material = Owner.bgslotbasegamemat;
				Owner.gehaeuseframe.renderer.material = Owner.gehframebasegamemat;
				Owner.basegamescript.bg1Skin = Owner.basegamescript.bg1Skinbasegame;
				Owner.basegamescript.bg2Skin = Owner.basegamescript.bg2Skinbasegame;
				Owner.initscript.gamerun = 0;
				Owner.basegamescript.playbutty = 51;
				Owner.basegamescript.playbuttyinakt = -1000;
				Owner.initscript.symb0spriteMaterial = Owner.initscript.symb0basegMaterial;
				Owner.initscript.symb1spriteMaterial = Owner.initscript.symb1basegMaterial;
				Owner.initscript.symb2spriteMaterial = Owner.initscript.symb2basegMaterial;
				Owner.initscript.symb3spriteMaterial = Owner.initscript.symb3basegMaterial;
				Owner.initscript.symb4spriteMaterial = Owner.initscript.symb4basegMaterial;
				Owner.initscript.symb5spriteMaterial = Owner.initscript.symb5basegMaterial;
				Owner.initscript.symb6spriteMaterial = Owner.initscript.symb6basegMaterial;
				Owner.initscript.symb7spriteMaterial = Owner.initscript.symb7basegMaterial;
				Owner.initscript.symb8spriteMaterial = Owner.initscript.symb8basegMaterial;
				Owner.initscript.symbwildspriteMaterial = Owner.initscript.symbwildbasegMaterial;
				Owner.initscript.symbscatterspriteMaterial = Owner.initscript.symbscatterbasegMaterial;
				if (GameInit.gamemode == 1)
				{
					Owner.gameleft.font = Owner.creditfont;
					Owner.gameleft.renderer.material = Owner.creditfontmat;
				}
				else
				{
					Owner.gameleft.font = Owner.gameleftfont;
					Owner.gameleft.renderer.material = Owner.gameleftfontmat;
				}
				// Win lines and scatter are set after the symbol materials are restored. gamerun
				// and the two play button values are then assigned again before setslot is
				// started.
				Owner.linesscript.setwinlines();
				Owner.scatter.setinv();
				Owner.initscript.gamerun = 0;
				Owner.basegamescript.playbutty = 51;
				Owner.basegamescript.playbuttyinakt = -1000;
				Owner.basegamescript.StartCoroutine_Auto(Owner.basegamescript.setslot());
				// setslot runs up to its first yield, then this coroutine waits 0.5 s before state
				// 2 starts transmain2basep2.
				return Yield(2, new WaitForSeconds(0.5f));
			}
		}
	}

	[Serializable]
	internal sealed class MainToBaseSequence : GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// The transition component this sequence drives; it is handed to each new enumerator.
		/// </summary>
		internal transition Owner;

		public MainToBaseSequence(transition self_)
		{
			Owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new MainToBaseEnumerator(Owner);
		}

		[Serializable]
		internal sealed class MainToBaseEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal int StartAlpha;

			internal Color StartColor;

			internal float FadeAlpha;

			internal Color FadeColor;

			internal int LogoAlpha;

			internal Color LogoColor;

			internal int ItemAlpha;

			internal Color ItemColor;

			internal transition Owner;

			public MainToBaseEnumerator(transition self_)
			{
				Owner = self_;
			}

			/// <summary>
			/// State 2 resumes the fade-in, state 1 is finished, and any other value starts
			/// musicgo, shows the transcomemat overlay at alpha 0 and enables the transition
			/// camera.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					break;
				default:
					Owner.mainmenuscript.StartCoroutine_Auto(Owner.mainmenuscript.musicgo());
					Owner.transbg.renderer.material = Owner.transcomemat;
					Owner.initscript.transitioncam.enabled = true;
					StartAlpha = 0;
					StartColor = Owner.transbg.renderer.material.color;
					StartColor.a = StartAlpha;
					Owner.transbg.renderer.material.color = StartColor;
					break;
				}
				// Fade-in at 0.05 per step with 0.04 s waits, so about 20 steps take roughly 0.8
				// s.
				if (Owner.transbg.renderer.material.color.a < 1f)
				{
					FadeAlpha = Owner.transbg.renderer.material.color.a + 0.05f;
					FadeColor = Owner.transbg.renderer.material.color;
					FadeColor.a = FadeAlpha;
					Owner.transbg.renderer.material.color = FadeColor;
					// Passing 1 hides both mainlogo and mainlogoitem, then starts setslot on
					// basegamescript and transmain2basep3 on Owner, in that order, and ends the
					// coroutine.
					if (Owner.transbg.renderer.material.color.a > 1f)
					{
						LogoAlpha = 0;
						LogoColor = Owner.mainlogo.renderer.material.color;
						LogoColor.a = LogoAlpha;
						Owner.mainlogo.renderer.material.color = LogoColor;
						ItemAlpha = 0;
						ItemColor = Owner.mainlogoitem.renderer.material.color;
						ItemColor.a = ItemAlpha;
						Owner.mainlogoitem.renderer.material.color = ItemColor;
						Owner.basegamescript.StartCoroutine_Auto(Owner.basegamescript.setslot());
						Owner.StartCoroutine_Auto(Owner.transmain2basep3());
						return false;
					}
					return Yield(2, new WaitForSeconds(0.04f));
				}
				// Reached only when alpha is already at least 1 on entry, so neither setslot nor
				// transmain2basep3 is started.
				YieldDefault(1);
				return false;
			}
		}
	}

	[Serializable]
	internal sealed partial class MainToBaseRevealSequence : GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// The transition component this sequence drives; it is handed to each new enumerator.
		/// </summary>
		internal transition Owner;

		public MainToBaseRevealSequence(transition self_)
		{
			Owner = self_;
		}

		/// <summary>
		/// Builds a new MainToBaseRevealEnumerator from Owner for each enumeration, so runs do not
		/// share state.
		/// </summary>
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new MainToBaseRevealEnumerator(Owner);
		}
	}
}
