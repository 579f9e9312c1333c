/*
 * Runs the screen-to-screen fades: each routine steps the alpha of the full-screen overlay
 * transbg, or of the main logo, by 0.05 at a time, switches which cameras render, and at the end
 * starts the next screen's coroutines on mainmenuscript, such as menuecome and entercome.
 * featuretomain and highworldtobase are plain C# iterators. The nested generator classes are
 * hand-written state machines in the Boo generator style: _state 0 runs set-up, the number passed
 * to Yield marks the resume point, and 1 marks the end. savevals copies GameInit values into
 * PlayerPrefs and flushes them, and featuretomain, highworldtobase and the level-load fade call it
 * first so values are stored before the screen changes. The routines that fade transbg assign
 * their material before writing the start alpha.
 */
using UnityEngine;
using System.Collections;

public partial class transition : MonoBehaviour
{
	/// <summary>
	/// Leaves the feature screen for the main menu by fading the overlay in. Set-up runs before the
	/// first yield, so the saved values, game state and layout coroutine are already in place when
	/// the fade starts. When the alpha passes 1, the rest of the move to the main menu runs in
	/// transbase2mainp2.
	/// </summary>
	public virtual IEnumerator featuretomain ()
	{
		savevals ();
		mainmenuscript.StartCoroutine_Auto (mainmenuscript.musicgo ());
		transbg.renderer.material = transcomemat;
		// Sets gamerun to 0 before layoutgo starts, so the layout coroutine already sees the game
		// stopped on its first step.
		initscript.gamerun = 0;
		basegamescript.StartCoroutine_Auto (basegamescript.layoutgo ());
		initscript.transitioncam.enabled = true;
		// In game mode 1 the level is reset to 3 and written under savcaslevel, replacing the
		// value savevals wrote just before. PlayerPrefs.Save has already run inside savevals at
		// this point.
		if (GameInit.gamemode == 1) {
			GameInit.caslevel = 3;
			PlayerPrefs.SetInt ("savcaslevel", GameInit.caslevel);
		}
		// transcomemat was assigned just above, so this start alpha of 0 is written to the new
		// material and the fade always begins fully transparent.
		Color startColor = transbg.renderer.material.color;
		startColor.a = 0;
		transbg.renderer.material.color = startColor;
		// Each pass adds 0.05 and then waits 0.04 s, so about 20 steps, roughly 0.8 s, take the
		// overlay from 0 to 1.
		for (;transbg.renderer.material.color.a < 1;) {
			float nextAlpha = transbg.renderer.material.color.a + 0.05f;
			Color stepColor = transbg.renderer.material.color;
			stepColor.a = nextAlpha;
			transbg.renderer.material.color = stepColor;
			// The switch is tied to the step that pushes alpha above 1, not to reaching 1 exactly.
			// The cameras change while the overlay is opaque, so the swap cannot be seen.
			if (!(transbg.renderer.material.color.a <= 1)) {
				initscript.maincamera.enabled = true;
				initscript.featurecam.enabled = false;
				// The alpha is clamped back to 1 after this start. transbase2mainp2 takes over the
				// overlay and this coroutine ends with yield break.
				StartCoroutine_Auto (transbase2mainp2 ());
				Color fullColor = transbg.renderer.material.color;
				fullColor.a = 1;
				transbg.renderer.material.color = fullColor;
				GameInit.helpaktiv = 0;
				yield break;
			}
			yield return new WaitForSeconds (0.04f);
		}
	}

	/// <summary>
	/// Leaves the high-score screen for the base screen with the same save-then-fade-in pattern as
	/// featuretomain. It stops by turning off globscorecam instead of switching the main and
	/// feature cameras.
	/// </summary>
	public virtual IEnumerator highworldtobase ()
	{
		// savevals runs before anything is drawn, so scores are stored even if the fade is cut
		// short.
		savevals ();
		mainmenuscript.StartCoroutine_Auto (mainmenuscript.musicgo ());
		transbg.renderer.material = transcomemat;
		initscript.transitioncam.enabled = true;
		Color startColor = transbg.renderer.material.color;
		startColor.a = 0;
		transbg.renderer.material.color = startColor;
		// This uses the same 0.05 per 0.04 s fade-in as featuretomain. The score camera turns off
		// and hightobasep2 starts on the step that crosses 1, and this fade ends there, since
		// hightobasep2 fades the same overlay.
		for (;transbg.renderer.material.color.a < 1;) {
			float nextAlpha = transbg.renderer.material.color.a + 0.05f;
			Color stepColor = transbg.renderer.material.color;
			stepColor.a = nextAlpha;
			transbg.renderer.material.color = stepColor;
			if (!(transbg.renderer.material.color.a <= 1)) {
				initscript.globscorecam.enabled = false;
				StartCoroutine_Auto (hightobasep2 ());
				yield break;
			}
			yield return new WaitForSeconds (0.04f);
		}
	}

	/// <summary>
	/// Copies the in-memory GameInit values for each game group into PlayerPrefs under fixed
	/// "sav..." keys. Each SetInt or SetString replaces any earlier value stored under that key.
	/// Code that reads these keys back has to use the same key strings.
	/// </summary>
	public virtual void  savevals ()
	{
		// Casino group: status, high score, five named score positions with their values, per-line
		// and per-bet values, credit, lines, bet, level, free games, spins left and per-position
		// session numbers.
		PlayerPrefs.SetInt ("savcasstatus", GameInit.casinvstatus);
		PlayerPrefs.SetInt ("savcashighscore", GameInit.cashighscore);
		PlayerPrefs.SetString ("savcaspos1name", GameInit.caspos1name);
		PlayerPrefs.SetString ("savcaspos2name", GameInit.caspos2name);
		PlayerPrefs.SetString ("savcaspos3name", GameInit.caspos3name);
		PlayerPrefs.SetString ("savcaspos4name", GameInit.caspos4name);
		PlayerPrefs.SetString ("savcaspos5name", GameInit.caspos5name);
		PlayerPrefs.SetInt ("savcaspos1val", GameInit.caspos1val);
		PlayerPrefs.SetInt ("savcaspos2val", GameInit.caspos2val);
		PlayerPrefs.SetInt ("savcaspos3val", GameInit.caspos3val);
		PlayerPrefs.SetInt ("savcaspos4val", GameInit.caspos4val);
		PlayerPrefs.SetInt ("savcaspos5val", GameInit.caspos5val);
		PlayerPrefs.SetInt ("savcasinvl3tol5val", GameInit.casinvl3tol5val);
		PlayerPrefs.SetInt ("savcasinvbet2val", GameInit.casinvbet2val);
		PlayerPrefs.SetInt ("savcasinvl6tol10val", GameInit.casinvl6tol10val);
		PlayerPrefs.SetInt ("savcasinvbet5val", GameInit.casinvbet5val);
		PlayerPrefs.SetInt ("savcasinvl11tol15val", GameInit.casinvl11tol15val);
		PlayerPrefs.SetInt ("savcasinvbet10val", GameInit.casinvbet10val);
		PlayerPrefs.SetInt ("savcasinvl16tol20val", GameInit.casinvl16tol20val);
		PlayerPrefs.SetInt ("savcasinvbet20val", GameInit.casinvbet20val);
		PlayerPrefs.SetInt ("savcasinvl21tol25val", GameInit.casinvl21tol25val);
		PlayerPrefs.SetInt ("savcasinvbet50val", GameInit.casinvbet50val);
		PlayerPrefs.SetInt ("savcas2wayval", GameInit.cas2wayval);
		PlayerPrefs.SetInt ("savcascredit", GameInit.cascredit);
		PlayerPrefs.SetInt ("savcaslines", GameInit.caslines);
		PlayerPrefs.SetInt ("savcasbet", GameInit.casbet);
		PlayerPrefs.SetInt ("savcaslevel", GameInit.caslevel);
		PlayerPrefs.SetInt ("savcasfreegames", GameInit.casfreegames);
		PlayerPrefs.SetInt ("savcasspins", GameInit.casspinsleft);
		PlayerPrefs.SetInt ("savcaspos1sessnr", GameInit.casp1sessnr);
		PlayerPrefs.SetInt ("savcaspos2sessnr", GameInit.casp2sessnr);
		PlayerPrefs.SetInt ("savcaspos3sessnr", GameInit.casp3sessnr);
		PlayerPrefs.SetInt ("savcaspos4sessnr", GameInit.casp4sessnr);
		PlayerPrefs.SetInt ("savcaspos5sessnr", GameInit.casp5sessnr);
		PlayerPrefs.SetInt ("savcasactsession", GameInit.cassessionnr);
		// The magic group stores status, five score positions and the line and bet values, but no
		// credit or session fields.
		PlayerPrefs.SetInt ("savmagicstatus", GameInit.magicinvstatus);
		PlayerPrefs.SetString ("savmagicpos1name", GameInit.magicpos1name);
		PlayerPrefs.SetString ("savmagicpos2name", GameInit.magicpos2name);
		PlayerPrefs.SetString ("savmagicpos3name", GameInit.magicpos3name);
		PlayerPrefs.SetString ("savmagicpos4name", GameInit.magicpos4name);
		PlayerPrefs.SetString ("savmagicpos5name", GameInit.magicpos5name);
		PlayerPrefs.SetInt ("savmagicpos1val", GameInit.magicpos1val);
		PlayerPrefs.SetInt ("savmagicpos2val", GameInit.magicpos2val);
		PlayerPrefs.SetInt ("savmagicpos3val", GameInit.magicpos3val);
		PlayerPrefs.SetInt ("savmagicpos4val", GameInit.magicpos4val);
		PlayerPrefs.SetInt ("savmagicpos5val", GameInit.magicpos5val);
		PlayerPrefs.SetInt ("savmagicinvl3tol5val", GameInit.magicinvl3tol5val);
		PlayerPrefs.SetInt ("savmagicinvbet2val", GameInit.magicinvbet2val);
		PlayerPrefs.SetInt ("savmagicinvl6tol10val", GameInit.magicinvl6tol10val);
		PlayerPrefs.SetInt ("savmagicinvbet5val", GameInit.magicinvbet5val);
		PlayerPrefs.SetInt ("savmagicinvl11tol15val", GameInit.magicinvl11tol15val);
		PlayerPrefs.SetInt ("savmagicinvbet10val", GameInit.magicinvbet10val);
		PlayerPrefs.SetInt ("savmagicinvl16tol20val", GameInit.magicinvl16tol20val);
		PlayerPrefs.SetInt ("savmagicinvbet20val", GameInit.magicinvbet20val);
		PlayerPrefs.SetInt ("savmagicinvl21tol25val", GameInit.magicinvl21tol25val);
		PlayerPrefs.SetInt ("savmagicinvbet50val", GameInit.magicinvbet50val);
		PlayerPrefs.SetInt ("savmagic2wayval", GameInit.magic2wayval);
		PlayerPrefs.SetInt ("savquickstatus", GameInit.quickinvstatus);
		PlayerPrefs.SetString ("savquickpos1name", GameInit.quickpos1name);
		PlayerPrefs.SetString ("savquickpos2name", GameInit.quickpos2name);
		PlayerPrefs.SetString ("savquickpos3name", GameInit.quickpos3name);
		PlayerPrefs.SetString ("savquickpos4name", GameInit.quickpos4name);
		PlayerPrefs.SetString ("savquickpos5name", GameInit.quickpos5name);
		PlayerPrefs.SetInt ("savquickpos1val", GameInit.quickpos1val);
		PlayerPrefs.SetInt ("savquickpos2val", GameInit.quickpos2val);
		PlayerPrefs.SetInt ("savquickpos3val", GameInit.quickpos3val);
		PlayerPrefs.SetInt ("savquickpos4val", GameInit.quickpos4val);
		PlayerPrefs.SetInt ("savquickpos5val", GameInit.quickpos5val);
		PlayerPrefs.SetInt ("savquickinvl3tol5val", GameInit.quickinvl3tol5val);
		PlayerPrefs.SetInt ("savquickinvbet2val", GameInit.quickinvbet2val);
		PlayerPrefs.SetInt ("savquickinvl6tol10val", GameInit.quickinvl6tol10val);
		PlayerPrefs.SetInt ("savquickinvbet5val", GameInit.quickinvbet5val);
		PlayerPrefs.SetInt ("savquickinvl11tol15val", GameInit.quickinvl11tol15val);
		PlayerPrefs.SetInt ("savquickinvbet10val", GameInit.quickinvbet10val);
		PlayerPrefs.SetInt ("savquickinvl16tol20val", GameInit.quickinvl16tol20val);
		PlayerPrefs.SetInt ("savquickinvbet20val", GameInit.quickinvbet20val);
		PlayerPrefs.SetInt ("savquickinvl21tol25val", GameInit.quickinvl21tol25val);
		PlayerPrefs.SetInt ("savquickinvbet50val", GameInit.quickinvbet50val);
		PlayerPrefs.SetInt ("savquick2wayval", GameInit.quick2wayval);
		// The world group stores only status and the line, bet and two-way values, with no named
		// score positions.
		PlayerPrefs.SetInt ("savworldstatus", GameInit.worldinvstatus);
		PlayerPrefs.SetInt ("savworldinvl3tol5val", GameInit.worldinvl3tol5val);
		PlayerPrefs.SetInt ("savworldinvbet2val", GameInit.worldinvbet2val);
		PlayerPrefs.SetInt ("savworldinvl6tol10val", GameInit.worldinvl6tol10val);
		PlayerPrefs.SetInt ("savworldinvbet5val", GameInit.worldinvbet5val);
		PlayerPrefs.SetInt ("savworldinvl11tol15val", GameInit.worldinvl11tol15val);
		PlayerPrefs.SetInt ("savworldinvbet10val", GameInit.worldinvbet10val);
		PlayerPrefs.SetInt ("savworldinvl16tol20val", GameInit.worldinvl16tol20val);
		PlayerPrefs.SetInt ("savworldinvbet20val", GameInit.worldinvbet20val);
		PlayerPrefs.SetInt ("savworldinvl21tol25val", GameInit.worldinvl21tol25val);
		PlayerPrefs.SetInt ("savworldinvbet50val", GameInit.worldinvbet50val);
		PlayerPrefs.SetInt ("savworld2wayval", GameInit.world2wayval);
		PlayerPrefs.SetInt ("savquickstatus", GameInit.quickinvstatus);
		PlayerPrefs.SetString ("savquickpos1name", GameInit.quickpos1name);
		PlayerPrefs.SetString ("savquickpos2name", GameInit.quickpos2name);
		PlayerPrefs.SetString ("savquickpos3name", GameInit.quickpos3name);
		PlayerPrefs.SetString ("savquickpos4name", GameInit.quickpos4name);
		PlayerPrefs.SetString ("savquickpos5name", GameInit.quickpos5name);
		PlayerPrefs.SetInt ("savquickpos1val", GameInit.quickpos1val);
		PlayerPrefs.SetInt ("savquickpos2val", GameInit.quickpos2val);
		PlayerPrefs.SetInt ("savquickpos3val", GameInit.quickpos3val);
		PlayerPrefs.SetInt ("savquickpos4val", GameInit.quickpos4val);
		PlayerPrefs.SetInt ("savquickpos5val", GameInit.quickpos5val);
		PlayerPrefs.SetInt ("savquickinvl3tol5val", GameInit.quickinvl3tol5val);
		PlayerPrefs.SetInt ("savquickinvbet2val", GameInit.quickinvbet2val);
		PlayerPrefs.SetInt ("savquickinvl6tol10val", GameInit.quickinvl6tol10val);
		PlayerPrefs.SetInt ("savquickinvbet5val", GameInit.quickinvbet5val);
		PlayerPrefs.SetInt ("savquickinvl11tol15val", GameInit.quickinvl11tol15val);
		PlayerPrefs.SetInt ("savquickinvbet10val", GameInit.quickinvbet10val);
		PlayerPrefs.SetInt ("savquickinvl16tol20val", GameInit.quickinvl16tol20val);
		PlayerPrefs.SetInt ("savquickinvbet20val", GameInit.quickinvbet20val);
		PlayerPrefs.SetInt ("savquickinvl21tol25val", GameInit.quickinvl21tol25val);
		PlayerPrefs.SetInt ("savquickinvbet50val", GameInit.quickinvbet50val);
		PlayerPrefs.SetInt ("savquick2wayval", GameInit.quick2wayval);
		// Flushes every value set above to disk in one call.
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Wraps the logo fade-out as an enumerable. GetEnumerator builds a new enumerator on each
	/// call, so every enumeration starts again at _state 0 with fresh fields.
	/// </summary>
	[System.Serializable]
	internal sealed class LogoFadeInGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal transition Owner;

		public LogoFadeInGenerator (transition self_) { Owner = self_; }

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator ()
		{
			return new LogoFadeInEnumerator (Owner);
		}

		[System.Serializable]
		internal sealed class LogoFadeInEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// TilesX and TilesY split the overlay texture into a 4 by 4 grid of frames.
			/// </summary>
			internal int TilesX;

			internal int TilesY;

			internal int FrameIndex;

			internal float OffsetX;

			internal float OffsetY;

			internal Vector2 TextureOffset;

			internal Vector2 TextureScale;

			internal float OffsetStep;

			internal float ScaleStep;

			/// <summary>
			/// The fields below hold the loop's working values between MoveNext calls, because
			/// locals would not survive a yield.
			/// </summary>
			internal int AlphaStart;

			internal Color LogoColor;

			internal float LogoAlpha;

			internal Color LogoColorTemp;

			internal int ZeroAlpha;

			internal Color ClearColor;

			internal transition Owner;

			public LogoFadeInEnumerator (transition self_)
			{
				Owner = self_;
			}

			/// <summary>
			/// Runs one step per call. It returns true after queueing a 0.04 s wait and false when
			/// the fade is over.
			/// </summary>
			public override bool MoveNext ()
			{
				// State 1 is the finished state set by YieldDefault(1), so any further call ends
				// at once.
				if (_state == 1) {
					return false;
				}
				// First call only. It sets up the overlay and logo and then falls through, so the
				// first alpha decrement happens without a wait.
				if (_state == 0) {
					Owner.initscript.transitioncam.enabled = true;
					Owner.transbg.renderer.material = Owner.transgomat;
					Owner.initscript.maincamera.enabled = true;
					AlphaStart = 1;
					LogoColor = Owner.mainlogo.renderer.material.color;
					LogoColor.a = AlphaStart;
					Owner.mainlogo.renderer.material.color = LogoColor;
					// The scale is 1/4 by 1/4 = (0.25, 0.25). Offset (0, 0.75) selects the tile in
					// the left column and top row of the grid, because texture V runs upward.
					TilesX = 4;
					TilesY = 4;
					FrameIndex = 0;
					OffsetX = 0f;
					OffsetY = 0.75f;
					TextureOffset = new Vector2 (OffsetX, OffsetY);
					TextureScale = new Vector2 (1f / TilesX, 1f / TilesY);
					OffsetStep = 0.25f;
					ScaleStep = 0.25f;
					// The offset and scale are written to the texture property _MainTex of
					// transgomat, the material assigned to transbg above.
					Owner.transbg.renderer.material.SetTextureOffset ("_MainTex", TextureOffset);
					Owner.transbg.renderer.material.SetTextureScale ("_MainTex", TextureScale);
				}
				// The logo alpha drops from 1 by 0.05 per step. The end branch runs on the step
				// that takes it below 0, after about 20 steps.
				if (Owner.mainlogo.renderer.material.color.a > 0) {
					LogoAlpha = Owner.mainlogo.renderer.material.color.a - 0.05f;
					LogoColorTemp = Owner.mainlogo.renderer.material.color;
					LogoColorTemp.a = LogoAlpha;
					Owner.mainlogo.renderer.material.color = LogoColorTemp;
					// Once the alpha has gone negative, it is clamped to 0 before the menu and
					// enter coroutines start.
					if (!(Owner.mainlogo.renderer.material.color.a >= 0)) {
						ZeroAlpha = 0;
						ClearColor = Owner.mainlogo.renderer.material.color;
						ClearColor.a = ZeroAlpha;
						Owner.mainlogo.renderer.material.color = ClearColor;
						Owner.mainmenuscript.StartCoroutine_Auto (Owner.mainmenuscript.menuecome ());
						Owner.mainmenuscript.StartCoroutine_Auto (Owner.mainmenuscript.entercome ());
						return false;
					}
					// State 2 is a resume point. On the next call, execution skips set-up and goes
					// straight to the alpha check.
					return Yield (2, new WaitForSeconds (0.04f));
				}
				// Reached only if the logo alpha is already 0 or less when a step begins. It marks
				// the enumerator finished.
				YieldDefault (1);
				return false;
			}
		}
	}

	/// <summary>
	/// Shows the splash overlay, holds it, then fades it out into the main menu.
	/// </summary>
	[System.Serializable]
	internal sealed class SplashFadeGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal transition Owner;

		public SplashFadeGenerator (transition self_) { Owner = self_; }

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator ()
		{
			return new SplashFadeEnumerator (Owner);
		}

		[System.Serializable]
		internal sealed class SplashFadeEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal int InitialAlpha;

			internal Color SplashColor;

			internal float SplashAlpha;

			internal Color SplashColorTemp;

			internal transition Owner;

			public SplashFadeEnumerator (transition self_)
			{
				Owner = self_;
			}

			public override bool MoveNext ()
			{
				if (_state == 1) {
					return false;
				}
				if (_state == 0) {
					// splashmat is assigned before the start alpha is written to it, so the fade
					// below starts from 1 whatever alpha an earlier fade left it.
					Owner.transbg.renderer.material = Owner.splashmat;
					InitialAlpha = 1;
					SplashColor = Owner.transbg.renderer.material.color;
					SplashColor.a = InitialAlpha;
					Owner.transbg.renderer.material.color = SplashColor;
					// Unlike the other fades, set-up ends with a 2 second wait. The splash stays
					// fully opaque for that time before the first decrement.
					return Yield (2, new WaitForSeconds (2));
				}
				// After the hold, each step removes 0.05 and waits 0.04 s, resuming in state 3.
				if (Owner.transbg.renderer.material.color.a > 0) {
					SplashAlpha = Owner.transbg.renderer.material.color.a - 0.05f;
					SplashColorTemp = Owner.transbg.renderer.material.color;
					SplashColorTemp.a = SplashAlpha;
					Owner.transbg.renderer.material.color = SplashColorTemp;
					// Once alpha goes below 0, the transition camera is turned off and the menu
					// coroutines start.
					if (!(Owner.transbg.renderer.material.color.a >= 0)) {
						Owner.initscript.transitioncam.enabled = false;
						Owner.mainmenuscript.StartCoroutine_Auto (Owner.mainmenuscript.menuecome ());
						Owner.mainmenuscript.StartCoroutine_Auto (Owner.mainmenuscript.entercome ());
						// Sets firststart to 1 after the splash has finished. It is not set when
						// this enumerator ends through the state 1 path.
						init_mainmenue.firststart = 1;
						return false;
					}
					return Yield (3, new WaitForSeconds (0.04f));
				}
				YieldDefault (1);
				return false;
			}
		}
	}

	/// <summary>
	/// Fades from an opaque overlay to the main menu and restarts the main theme.
	/// </summary>
	[System.Serializable]
	internal sealed class GoToMainMenuGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal transition Owner;

		public GoToMainMenuGenerator (transition self_) { Owner = self_; }

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator ()
		{
			return new GoToMainMenuEnumerator (Owner);
		}

		[System.Serializable]
		internal sealed class GoToMainMenuEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal int LogoAlphaInit;

			internal Color LogoColor;

			internal int ItemAlphaInit;

			internal Color ItemColor;

			internal int BgAlphaInit;

			internal Color BgColor;

			internal float BgAlpha;

			internal Color BgColorTemp;

			internal int BgZeroAlpha;

			internal Color BgClearColor;

			internal transition Owner;

			public GoToMainMenuEnumerator (transition self_)
			{
				Owner = self_;
			}

			public override bool MoveNext ()
			{
				if (_state == 1) {
					return false;
				}
				if (_state == 0) {
					Owner.transbg.renderer.material = Owner.transgomat;
					Owner.initscript.maincamera.enabled = true;
					// The clip is stopped before it is replaced and then played from the start,
					// and musiccome runs alongside.
					Owner.audio.Stop ();
					Owner.audio.clip = Owner.initscript.mainthemesnd;
					Owner.audio.Play ();
					Owner.mainmenuscript.StartCoroutine_Auto (Owner.mainmenuscript.musiccome ());
					LogoAlphaInit = 1;
					LogoColor = Owner.mainlogo.renderer.material.color;
					LogoColor.a = LogoAlphaInit;
					Owner.mainlogo.renderer.material.color = LogoColor;
					ItemAlphaInit = 1;
					ItemColor = Owner.mainlogoitem.renderer.material.color;
					ItemColor.a = ItemAlphaInit;
					Owner.mainlogoitem.renderer.material.color = ItemColor;
					// The logo and logo item are made fully opaque. transgomat is assigned again
					// just before the overlay alpha is set, so the alpha of 1 lands on that
					// material.
					Owner.transbg.renderer.material = Owner.transgomat;
					BgAlphaInit = 1;
					BgColor = Owner.transbg.renderer.material.color;
					BgColor.a = BgAlphaInit;
					Owner.transbg.renderer.material.color = BgColor;
				}
				// The overlay alpha drops by 0.05 every 0.04 s, from 1 to below 0 in about 20
				// steps.
				if (Owner.transbg.renderer.material.color.a > 0) {
					BgAlpha = Owner.transbg.renderer.material.color.a - 0.05f;
					BgColorTemp = Owner.transbg.renderer.material.color;
					BgColorTemp.a = BgAlpha;
					Owner.transbg.renderer.material.color = BgColorTemp;
					// On the step past 0, the alpha is clamped to 0 and the transition camera is
					// switched off before the menu coroutines start.
					if (!(Owner.transbg.renderer.material.color.a >= 0)) {
						BgZeroAlpha = 0;
						BgClearColor = Owner.transbg.renderer.material.color;
						BgClearColor.a = BgZeroAlpha;
						Owner.transbg.renderer.material.color = BgClearColor;
						Owner.initscript.transitioncam.enabled = false;
						Owner.mainmenuscript.StartCoroutine_Auto (Owner.mainmenuscript.menuecome ());
						Owner.mainmenuscript.StartCoroutine_Auto (Owner.mainmenuscript.entercome ());
						return false;
					}
					// Resumes in state 2, which skips set-up on the next call.
					return Yield (2, new WaitForSeconds (0.04f));
				}
				YieldDefault (1);
				return false;
			}
		}
	}

	/// <summary>
	/// Saves, fades the overlay in, and loads the "gameflat" scene. Its type is object because it
	/// yields null, which means wait one frame, rather than a timed wait.
	/// </summary>
	[System.Serializable]
	internal sealed class LevelLoadGenerator : Boo.Lang.GenericGenerator<object>
	{
		internal transition Owner;

		public LevelLoadGenerator (transition self_) { Owner = self_; }

		public override System.Collections.Generic.IEnumerator<object> GetEnumerator ()
		{
			return new LevelLoadEnumerator (Owner);
		}

		[System.Serializable]
		internal sealed class LevelLoadEnumerator : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
		{
			internal int LevelAlphaInit;

			internal Color ColorState;

			internal float AlphaStep;

			internal Color ColorStep;

			internal transition Owner;

			public LevelLoadEnumerator (transition self_)
			{
				Owner = self_;
			}

			public override bool MoveNext ()
			{
				if (_state == 1) {
					return false;
				}
				if (_state == 0) {
					// Values are saved before the scene load, so nothing held only in GameInit is
					// lost when the new scene loads.
					Owner.savevals ();
					Owner.transbg.renderer.material = Owner.transcomemat;
					Owner.initscript.transitioncam.enabled = true;
					// GameInit.level is set to 1 before the load, so the loaded scene starts with
					// level 1.
					GameInit.level = 1;
					LevelAlphaInit = 0;
					ColorState = Owner.transbg.renderer.material.color;
					ColorState.a = LevelAlphaInit;
					Owner.transbg.renderer.material.color = ColorState;
				}
				// Alpha rises by 0.05 once per frame, so the speed depends on frame rate. At 60
				// fps, about 20 frames is roughly 0.33 s.
				if (Owner.transbg.renderer.material.color.a < 1) {
					AlphaStep = Owner.transbg.renderer.material.color.a + 0.05f;
					ColorStep = Owner.transbg.renderer.material.color;
					ColorStep.a = AlphaStep;
					Owner.transbg.renderer.material.color = ColorStep;
					// LoadLevel is called on the frame where alpha first exceeds 1. The step still
					// yields, and on the next call alpha is above 1, so the state 1 path ends the
					// enumerator.
					if (!(Owner.transbg.renderer.material.color.a <= 1)) Application.LoadLevel ("gameflat");
					// YieldDefault(2) yields null with resume state 2, a one-frame wait.
					return YieldDefault (2);
				}
				YieldDefault (1);
				return false;
			}
		}
	}

	/// <summary>
	/// Returns from the wheel screen to the main menu, with an overlay fade-out and the main theme
	/// restarted.
	/// </summary>
	[System.Serializable]
	internal sealed class MainMenuFadeGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal transition Owner;

		public MainMenuFadeGenerator (transition self_) { Owner = self_; }

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator ()
		{
			return new MainMenuFadeEnumerator (Owner);
		}

		[System.Serializable]
		internal sealed class MainMenuFadeEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal int LogoAlphaInit;

			internal Color LogoColor;

			internal int BgAlphaInit;

			internal Color BgColor;

			internal float BgAlpha;

			internal Color BgColorTemp;

			internal int BgZeroAlpha;

			internal Color BgClearColor;

			internal transition Owner;

			public MainMenuFadeEnumerator (transition self_)
			{
				Owner = self_;
			}

			public override bool MoveNext ()
			{
				if (_state == 1) {
					return false;
				}
				if (_state == 0) {
					// The theme is restarted and wofcam is turned off before the overlay fades, so
					// the fade plays over the main camera's view.
					Owner.audio.Stop ();
					Owner.audio.clip = Owner.initscript.mainthemesnd;
					Owner.audio.Play ();
					Owner.mainmenuscript.StartCoroutine_Auto (Owner.mainmenuscript.musiccome ());
					// The cameras are switched while the overlay alpha is set to 1, so the change
					// happens behind an opaque overlay.
					Owner.initscript.wofcam.enabled = false;
					Owner.initscript.maincamera.enabled = true;
					Owner.transbg.renderer.material = Owner.transcomemat;
					LogoAlphaInit = 1;
					LogoColor = Owner.mainlogo.renderer.material.color;
					LogoColor.a = LogoAlphaInit;
					Owner.mainlogo.renderer.material.color = LogoColor;
					BgAlphaInit = 1;
					BgColor = Owner.transbg.renderer.material.color;
					BgColor.a = BgAlphaInit;
					Owner.transbg.renderer.material.color = BgColor;
				}
				// The overlay alpha drops by 0.05 every 0.04 s, from 1 to below 0 in about 20
				// steps.
				if (Owner.transbg.renderer.material.color.a > 0) {
					BgAlpha = Owner.transbg.renderer.material.color.a - 0.05f;
					BgColorTemp = Owner.transbg.renderer.material.color;
					BgColorTemp.a = BgAlpha;
					Owner.transbg.renderer.material.color = BgColorTemp;
					// Here the menu coroutines start before the alpha is clamped to 0, the reverse
					// of the order in GoToMainMenuEnumerator.
					if (!(Owner.transbg.renderer.material.color.a >= 0)) {
						Owner.initscript.transitioncam.enabled = false;
						Owner.mainmenuscript.StartCoroutine_Auto (Owner.mainmenuscript.menuecome ());
						Owner.mainmenuscript.StartCoroutine_Auto (Owner.mainmenuscript.entercome ());
						BgZeroAlpha = 0;
						BgClearColor = Owner.transbg.renderer.material.color;
						BgClearColor.a = BgZeroAlpha;
						Owner.transbg.renderer.material.color = BgClearColor;
						return false;
					}
					return Yield (2, new WaitForSeconds (0.04f));
				}
				YieldDefault (1);
				return false;
			}
		}
	}

	[System.Serializable]
	internal sealed partial class WorldFadeGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// Holds the owning transition component and passes it to each new WorldFadeEnumerator, so
		/// every enumeration starts fresh.
		/// </summary>
		internal transition Owner;

		public WorldFadeGenerator (transition self_) { Owner = self_; }

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator ()
		{
			return new WorldFadeEnumerator (Owner);
		}

		[System.Serializable]
		internal sealed partial class WorldFadeEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// The logo and overlay colour fields follow the same set-up and step pattern as the
			/// other fade enumerators.
			/// </summary>
			internal int LogoAlphaInit;

			internal Color LogoColor;

			internal int BgAlphaInit;

			internal Color BgColor;

			internal float BgAlpha;

			internal Color BgColorTemp;

			internal transition Owner;

			public WorldFadeEnumerator (transition self_)
			{
				Owner = self_;
			}
		}
	}
}
