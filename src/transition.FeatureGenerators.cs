/*
 * Runs the screen transitions between game phases as step-by-step coroutines. Each generator class
 * wraps an enumerator bound to the owning transition behaviour, and each MoveNext does its
 * one-time setup on the first call: it switches cameras, materials, music, symbol skins and the
 * static GameInit values. It then fades the full-screen transbg overlay by 0.05 alpha per resumed
 * step, while Unity waits on the WaitForSeconds it yields. Fade-outs start the overlay at alpha 1
 * and step down until it drops below zero; fade-ins start at 0 and step up past 1. When a fade
 * finishes, the enumerator starts the next coroutine on another script or on the owner and returns
 * false. FreeSpinsIn stores the credit total that FreeToBase later subtracts from the current
 * credit to report the freegame win.
 */
using System.Collections;
using UnityEngine;

public partial class transition : UnityEngine.MonoBehaviour
{
    internal sealed partial class MainToBaseRevealSequence : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// Enumerator for the reveal that clears both logos, switches music and all three game
        /// cameras on, sets level 2 and fades the overlay out before layoutcome starts on the base
        /// game script. Its fields keep their values between the separate MoveNext calls Unity
        /// makes, one per resume.
        /// </summary>
        [System.Serializable]
        internal sealed class MainToBaseRevealEnumerator :
            Boo.Lang.GenericGeneratorEnumerator
                <UnityEngine.WaitForSeconds>,
            System.Collections.IEnumerator
        {
            /// <summary>
            /// Scratch alpha and colour pairs. UnityEngine.Color is a struct and material.color
            /// hands back a copy, so every change reads the colour into a field, edits its a
            /// component and assigns the whole colour back; editing the copy alone would leave the
            /// material unchanged.
            /// </summary>
            internal int LogoClearAlpha;
            internal UnityEngine.Color LogoColor;
            internal int LogoItemClearAlpha;
            internal UnityEngine.Color LogoItemColor;
            internal int BgTargetAlpha;
            internal UnityEngine.Color BgTargetColor;
            internal float BgFadeAlpha;
            internal UnityEngine.Color BgFadeColor;
            /// <summary>
            /// Behaviour whose scene objects and sibling scripts the steps drive; the constructor
            /// sets it once for the run.
            /// </summary>
            internal transition owner;

            public MainToBaseRevealEnumerator(transition self_)
            {
                owner = self_;
            }

            /// <summary>
            /// Returns true while the fade goes on, each time leaving a WaitForSeconds for Unity to
            /// wait on before the next call, and returns false once the sequence is over.
            /// </summary>
            public override bool MoveNext()
            {
                // State 1 is the finished state set by YieldDefault at the end, so any later call
                // stops at once.
                if (_state == 1)
                {
                    return false;
                }
                // Any state other than 1 or 2 means this is the first call. The setup therefore
                // runs only once, because the fade loop always resumes with state 2.
                if (_state != 2)
                {
                    // Both logo materials go fully transparent before anything else changes.
                    LogoClearAlpha = 0;
                    LogoColor = owner.mainlogo.renderer.material.color;
                    LogoColor.a = LogoClearAlpha;
                    owner.mainlogo.renderer.material.color = LogoColor;
                    LogoItemClearAlpha = 0;
                    LogoItemColor = owner.mainlogoitem.renderer.material.color;
                    LogoItemColor.a = LogoItemClearAlpha;
                    owner.mainlogoitem.renderer.material.color = LogoItemColor;
                    owner.audio.clip = owner.initscript.freespinsnd;
                    owner.audio.Play();
                    owner.audio.Stop();
                    // musiccome runs as its own coroutine on the main menu script, so this
                    // MoveNext goes on without waiting for it.
                    owner.mainmenuscript.StartCoroutine_Auto(
                        owner.mainmenuscript.musiccome()
                    );
                    // The overlay takes transgomat before its alpha is forced to 1 below, so the
                    // fade starts with the screen fully covered by that material.
                    owner.transbg.renderer.material = owner.transgomat;
                    // Main, slot and pan cameras come on under the overlay, so the board is
                    // already rendering when the overlay thins out.
                    owner.initscript.maincamera.enabled =
                        true;
                    owner.initscript.slotcam.enabled = true;
                    owner.initscript.pancam.enabled = true;
                    // GameInit.level is a static shared across scripts; it is set to 2 here, on
                    // the first call, before the first fade step.
                    GameInit.level = 2;
                    // Alpha 1 is the fade's starting point; the loop below only lowers it.
                    BgTargetAlpha = 1;
                    BgTargetColor = owner.transbg.renderer.material.color;
                    BgTargetColor.a = BgTargetAlpha;
                    owner.transbg.renderer.material.color = BgTargetColor;
                }
                // Fade-out loop. Each pass lowers alpha by 0.05 and waits 0.04 s, so from 1.0
                // about 20 passes bring it to zero, near 0.8 s. The finishing steps run on the
                // pass whose decrement takes alpha below zero.
                if (owner.transbg.renderer.material.color.a > 0)
                {
                    BgFadeAlpha = owner.transbg.renderer.material.color.a - 0.05f;
                    BgFadeColor = owner.transbg.renderer.material.color;
                    BgFadeColor.a = BgFadeAlpha;
                    owner.transbg.renderer.material.color = BgFadeColor;
                    // While alpha is still at or above zero, yield with state 2 so that the next
                    // call skips the setup and comes straight back to this check.
                    if (owner.transbg.renderer.material.color.a >= 0)
                    {
                        return Yield(
                            2,
                            new UnityEngine.WaitForSeconds(0.04f)
                        );
                    }
                    // Below zero: the transition camera goes off and layoutcome starts on the base
                    // game script. Returning false ends this coroutine while that one runs on.
                    owner.initscript.transitioncam.enabled =
                        false;
                    owner.
                        basegamescript.
                        StartCoroutine_Auto(
                        owner.basegamescript.layoutcome()
                    );
                    return false;
                }
                // Reached only when alpha is not above zero at the check; marks the run as
                // finished with state 1 and ends.
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Fade-out into the feature: it starts the feature music, moves rendering to the feature
    /// camera, sets up the picks and the seven scarab coroutines, then reveals the pick screen.
    /// </summary>
    [System.Serializable]
    internal sealed class FeatureEnterTransition : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal transition owner;

        public FeatureEnterTransition(transition self_)
        {
            owner = self_;
        }

        public override
            System.Collections.Generic.IEnumerator
                <UnityEngine.WaitForSeconds>
            GetEnumerator()
        {
            // Each GetEnumerator call builds a new enumerator bound to owner. Every StartCoroutine
            // run therefore starts again from the setup with fresh fields.
            return new transition.FeatureEnterTransition.FeatureEnterEnumerator(owner);
        }

        [System.Serializable]
        internal sealed class FeatureEnterEnumerator :
            Boo.Lang.GenericGeneratorEnumerator
                <UnityEngine.WaitForSeconds>,
            System.Collections.IEnumerator
        {
            /// <summary>
            /// The BgStart pair forces the overlay to alpha 1; the BgFade pair carries the lowered
            /// alpha of each step.
            /// </summary>
            internal int BgStartAlpha;
            internal UnityEngine.Color BgStartColor;
            internal float BgFadeAlpha;
            internal UnityEngine.Color BgFadeColor;
            internal transition owner;

            public FeatureEnterEnumerator(transition self_)
            {
                owner = self_;
            }

            public override bool MoveNext()
            {
                if (_state == 1)
                {
                    return false;
                }
                if (_state != 2)
                {
                    // The feature theme plays on the owner's AudioSource while musiccome runs
                    // alongside as a separate coroutine.
                    owner.
                        audio.clip =
                        owner.initscript.featurethemesnd;
                    owner.audio.Play();
                    owner.mainmenuscript.StartCoroutine_Auto(
                        owner.mainmenuscript.musiccome()
                    );
                    owner.transbg.renderer.material = owner.transgomat;
                    // Main, slot and pan cameras go off and the feature camera comes on, so only
                    // the feature view renders under the overlay.
                    owner.initscript.maincamera.enabled =
                        false;
                    owner.initscript.slotcam.enabled =
                        false;
                    owner.initscript.pancam.enabled =
                        false;
                    owner.
                        initscript.featurecam.
                        enabled =
                        true;
                    // picksleft takes the scatter count from ScatterBoard before setfeature1 is
                    // called, so that call runs with the count already set.
                    owner.feature1script.picksleft = ScatterBoard.nrscatter;
                    owner.feature1script.setfeature1();
                    // Level becomes 3 on the first call, before the scarab coroutines start.
                    GameInit.level = 3;
                    // Each of the seven scarab scripts gets its own pickscarabon coroutine. All
                    // seven start in this same frame and run independently of this fade.
                    owner.
                        scrscab1.
                        StartCoroutine_Auto(
                        owner.scrscab1.pickscarabon()
                    );
                    owner.
                        scrscab2.
                        StartCoroutine_Auto(
                        owner.scrscab2.pickscarabon()
                    );
                    owner.
                        scrscab3.
                        StartCoroutine_Auto(
                        owner.scrscab3.pickscarabon()
                    );
                    owner.
                        scrscab4.
                        StartCoroutine_Auto(
                        owner.scrscab4.pickscarabon()
                    );
                    owner.
                        scrscab5.
                        StartCoroutine_Auto(
                        owner.scrscab5.pickscarabon()
                    );
                    owner.
                        scrscab6.
                        StartCoroutine_Auto(
                        owner.scrscab6.pickscarabon()
                    );
                    owner.
                        scrscab7.
                        StartCoroutine_Auto(
                        owner.scrscab7.pickscarabon()
                    );
                    // The overlay starts fully opaque, so the feature view appears only as the
                    // loop below lowers alpha.
                    BgStartAlpha = 1;
                    BgStartColor = owner.transbg.renderer.material.color;
                    BgStartColor.a = BgStartAlpha;
                    owner.transbg.renderer.material.color = BgStartColor;
                }
                // Same fade-out as the reveal: 0.05 less alpha per step with 0.04 s waits, about
                // 0.8 s from 1 to below 0.
                if (owner.transbg.renderer.material.color.a > 0)
                {
                    BgFadeAlpha = owner.transbg.renderer.material.color.a - 0.05f;
                    BgFadeColor = owner.transbg.renderer.material.color;
                    BgFadeColor.a = BgFadeAlpha;
                    owner.transbg.renderer.material.color = BgFadeColor;
                    if (owner.transbg.renderer.material.color.a >= 0)
                    {
                        return Yield(
                            2,
                            new UnityEngine.WaitForSeconds(0.04f)
                        );
                    }
                    // Once alpha is below zero, the transition camera goes off and buttcome starts
                    // on the pick screen script, which brings up the pick screen's controls after
                    // the overlay is gone.
                    owner.initscript.transitioncam.enabled =
                        false;
                    owner.
                        pickscreenscript.
                        StartCoroutine_Auto(
                        owner.pickscreenscript.buttcome()
                    );
                    return false;
                }
                // Only reached when alpha is not above zero at the check; this sets state 1 and
                // stops without the hand-off above.
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Fade-in counterpart: the overlay rises with transcomemat from alpha 0 to just past 1, then
    /// base2pickp2 takes over on the owner.
    /// </summary>
    [System.Serializable]
    internal sealed class BasePickTransition : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal transition owner;

        public BasePickTransition(transition self_)
        {
            owner = self_;
        }

        public override
            System.Collections.Generic.IEnumerator
                <UnityEngine.WaitForSeconds>
            GetEnumerator()
        {
            return new transition.BasePickTransition.BasePickEnumerator(owner);
        }

        [System.Serializable]
        internal sealed class BasePickEnumerator :
            Boo.Lang.GenericGeneratorEnumerator
                <UnityEngine.WaitForSeconds>,
            System.Collections.IEnumerator
        {
            /// <summary>
            /// Logo pairs clear both logos; the BgTarget pair puts the overlay at 0 and the BgFade
            /// pair carries each raised alpha.
            /// </summary>
            internal int LogoClearAlpha;
            internal UnityEngine.Color LogoColor;
            internal int LogoItemClearAlpha;
            internal UnityEngine.Color LogoItemColor;
            internal int BgTargetAlpha;
            internal UnityEngine.Color BgTargetColor;
            internal float BgFadeAlpha;
            internal UnityEngine.Color BgFadeColor;
            internal transition owner;

            public BasePickEnumerator(transition self_)
            {
                owner = self_;
            }

            public override bool MoveNext()
            {
                if (_state == 1)
                {
                    return false;
                }
                if (_state != 2)
                {
                    // Both logos go transparent on the first call, before the overlay starts to
                    // rise.
                    LogoClearAlpha = 0;
                    LogoColor = owner.mainlogo.renderer.material.color;
                    LogoColor.a = LogoClearAlpha;
                    owner.mainlogo.renderer.material.color = LogoColor;
                    LogoItemClearAlpha = 0;
                    LogoItemColor = owner.mainlogoitem.renderer.material.color;
                    LogoItemColor.a = LogoItemClearAlpha;
                    owner.mainlogoitem.renderer.material.color = LogoItemColor;
                    // layoutgo and musicgo start as their own coroutines, so they run while the
                    // overlay rises.
                    owner.
                        basegamescript.
                        StartCoroutine_Auto(
                        owner.basegamescript.layoutgo()
                    );
                    owner.mainmenuscript.StartCoroutine_Auto(
                        owner.mainmenuscript.musicgo()
                    );
                    // The overlay takes transcomemat and the transition camera comes on so the
                    // overlay renders; level becomes 3 here, before the screen is covered.
                    owner.transbg.renderer.material = owner.transcomemat;
                    owner.initscript.transitioncam.enabled =
                        true;
                    GameInit.level = 3;
                    // Alpha 0 is the fade-in's starting point.
                    BgTargetAlpha = 0;
                    BgTargetColor = owner.transbg.renderer.material.color;
                    BgTargetColor.a = BgTargetAlpha;
                    owner.transbg.renderer.material.color = BgTargetColor;
                }
                // Fade-in loop: 0.05 more alpha per step with 0.04 s waits. From 0 it takes about
                // 20 steps to reach 1, and the hand-off runs on the step whose increment takes
                // alpha above 1.
                if (owner.transbg.renderer.material.color.a < 1)
                {
                    BgFadeAlpha = owner.transbg.renderer.material.color.a + 0.05f;
                    BgFadeColor = owner.transbg.renderer.material.color;
                    BgFadeColor.a = BgFadeAlpha;
                    owner.transbg.renderer.material.color = BgFadeColor;
                    // Still at or below 1: resume here with state 2 on the next call.
                    if (owner.transbg.renderer.material.color.a <= 1)
                    {
                        return Yield(
                            2,
                            new UnityEngine.WaitForSeconds(0.04f)
                        );
                    }
                    // base2pickp2 starts on the owner itself, then this coroutine ends.
                    owner.
                        StartCoroutine_Auto(
                        owner.base2pickp2()
                    );
                    return false;
                }
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Fade-in that reskins the machine for free games on the first call, then raises the overlay
    /// and starts feature1tofreep2 on the owner.
    /// </summary>
    [System.Serializable]
    internal sealed class FeatureToFreeTransition : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal transition owner;

        public FeatureToFreeTransition(transition self_)
        {
            owner = self_;
        }

        public override
            System.Collections.Generic.IEnumerator
                <UnityEngine.WaitForSeconds>
            GetEnumerator()
        {
            return new transition.FeatureToFreeTransition.FeatureToFreeEnumerator(owner);
        }

        [System.Serializable]
        internal sealed class FeatureToFreeEnumerator :
            Boo.Lang.GenericGeneratorEnumerator
                <UnityEngine.WaitForSeconds>,
            System.Collections.IEnumerator
        {
            internal int LogoClearAlpha;
            internal UnityEngine.Color LogoColor;
            internal int LogoItemClearAlpha;
            internal UnityEngine.Color LogoItemColor;
            internal int BgTargetAlpha;
            internal UnityEngine.Color BgTargetColor;
            internal float BgFadeAlpha;
            internal UnityEngine.Color BgFadeColor;
            /// <summary>
            /// FeatureAlpha and FeatureColor set the overlay back to exactly 1 after the last
            /// increment overshoots.
            /// </summary>
            internal int FeatureAlpha;
            internal UnityEngine.Color FeatureColor;
            internal transition owner;

            public FeatureToFreeEnumerator(transition self_)
            {
                owner = self_;
            }

            public override bool MoveNext()
            {
                if (_state == 1)
                {
                    return false;
                }
                if (_state != 2)
                {
                    LogoClearAlpha = 0;
                    LogoColor = owner.mainlogo.renderer.material.color;
                    LogoColor.a = LogoClearAlpha;
                    owner.mainlogo.renderer.material.color = LogoColor;
                    LogoItemClearAlpha = 0;
                    LogoItemColor = owner.mainlogoitem.renderer.material.color;
                    LogoItemColor.a = LogoItemClearAlpha;
                    owner.mainlogoitem.renderer.material.color = LogoItemColor;
                    owner.mainmenuscript.StartCoroutine_Auto(
                        owner.mainmenuscript.musicgo()
                    );
                    // Housing, info frame, left panel, top panel, info background, slot background
                    // and housing frame all take their freegame materials in one step.
                    owner.gehaeuse.renderer.material = owner.gehfreegamemat;
                    owner.infoframe.renderer.material = owner.infoframefreegamemat;
                    owner.
                        gameleftpan.
                        renderer.
                        material =
                        owner.gameleftpanfreegamemat;
                    owner.toppanbg.renderer.material = owner.toppanbgfreegamemat;
                    owner.infobg.renderer.material = owner.infobgfreegamemat;
                    owner.bgslot.renderer.material = owner.bgslotfreegamemat;
                    owner.
                        gehaeuseframe.
                        renderer.
                        material =
                        owner.gehframefreegamemat;
                    // The base game script's two background skins switch to their freegame
                    // variants, and the gameleft text takes gameleftfont with its material.
                    owner.basegamescript.bg1Skin = owner.basegamescript.bg1Skinfreegame;
                    owner.basegamescript.bg2Skin = owner.basegamescript.bg2Skinfreegame;
                    owner.gameleft.font = owner.gameleftfont;
                    owner.gameleft.renderer.material =
                        owner.gameleftfontmat;
                    // buttgo starts on the pick screen script as a coroutine, while setwinlines
                    // and setinv are called directly and finish before the fade begins.
                    owner.
                        pickscreenscript.
                        StartCoroutine_Auto(
                        owner.pickscreenscript.buttgo()
                    );
                    owner.linesscript.setwinlines();
                    owner.scatter.setinv();
                    // The overlay takes transcomemat and the transition camera comes on; level 3
                    // is set and alpha goes to 0 as the fade's start.
                    owner.transbg.renderer.material = owner.transcomemat;
                    owner.initscript.transitioncam.enabled =
                        true;
                    GameInit.level = 3;
                    BgTargetAlpha = 0;
                    BgTargetColor = owner.transbg.renderer.material.color;
                    BgTargetColor.a = BgTargetAlpha;
                    owner.transbg.renderer.material.color = BgTargetColor;
                }
                // Same fade-in as the base-to-pick one, but with 0.05 s waits: about 20 steps,
                // near 1 s.
                if (owner.transbg.renderer.material.color.a < 1)
                {
                    BgFadeAlpha = owner.transbg.renderer.material.color.a + 0.05f;
                    BgFadeColor = owner.transbg.renderer.material.color;
                    BgFadeColor.a = BgFadeAlpha;
                    owner.transbg.renderer.material.color = BgFadeColor;
                    if (owner.transbg.renderer.material.color.a <= 1)
                    {
                        return Yield(
                            2,
                            new UnityEngine.WaitForSeconds(0.05f)
                        );
                    }
                    // The final step leaves alpha above 1. For example, a step from 0.98 gives
                    // 1.03, so the alpha is reset to exactly 1 before feature1tofreep2 starts.
                    FeatureAlpha = 1;
                    FeatureColor = owner.transbg.renderer.material.color;
                    FeatureColor.a = FeatureAlpha;
                    owner.transbg.renderer.material.color = FeatureColor;
                    owner.
                        StartCoroutine_Auto(
                        owner.feature1tofreep2()
                    );
                    return false;
                }
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Fade-out into the free spins: it starts the free spin sound, records the entry credit, puts
    /// the board back on the main cameras with freegame symbols, sets level 4, then reveals the
    /// slot.
    /// </summary>
    [System.Serializable]
    internal sealed class FreeSpinsInTransition : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal transition owner;

        public FreeSpinsInTransition(transition self_)
        {
            owner = self_;
        }

        public override
            System.Collections.Generic.IEnumerator
                <UnityEngine.WaitForSeconds>
            GetEnumerator()
        {
            return new transition.FreeSpinsInTransition.FreeSpinsInEnumerator(owner);
        }

        [System.Serializable]
        internal sealed class FreeSpinsInEnumerator :
            Boo.Lang.GenericGeneratorEnumerator
                <UnityEngine.WaitForSeconds>,
            System.Collections.IEnumerator
        {
            /// <summary>
            /// The BgStart pair sets the overlay to 1; the BgFade pair carries each lowered step.
            /// </summary>
            internal int BgStartAlpha;
            internal UnityEngine.Color BgStartColor;
            internal float BgFadeAlpha;
            internal UnityEngine.Color BgFadeColor;
            internal transition owner;

            public FreeSpinsInEnumerator(transition self_)
            {
                owner = self_;
            }

            public override bool MoveNext()
            {
                if (_state == 1)
                {
                    return false;
                }
                if (_state != 2)
                {
                    // The free spin sound plays on the owner's AudioSource while musiccome runs as
                    // its own coroutine.
                    owner.
                        audio.clip =
                        owner.initscript.freespinsnd;
                    owner.audio.Play();
                    owner.mainmenuscript.StartCoroutine_Auto(
                        owner.mainmenuscript.musiccome()
                    );
                    // Snapshot of the credit total on entry. FreeToBase subtracts it from
                    // GameInit.credit to get winfreegame: for example, credit 500 here and 620 on
                    // the way back give 120.
                    GameInit.credittemp = GameInit.credit;
                    owner.transbg.renderer.material = owner.transcomemat;
                    // Main, slot and pan cameras come on and the feature camera goes off, so the
                    // slot view replaces the feature view under the overlay.
                    owner.initscript.maincamera.enabled =
                        true;
                    owner.initscript.slotcam.enabled =
                        true;
                    owner.initscript.pancam.enabled =
                        true;
                    owner.
                        initscript.featurecam.
                        enabled =
                        false;
                    // gamerun, playbutty and playbuttyinakt get the same values that BaseGameIn
                    // sets when it returns to the base game.
                    owner.initscript.gamerun = 0;
                    owner.basegamescript.playbutty = 51;
                    owner.basegamescript.playbuttyinakt = -1000;
                    // All eleven symbol sprite materials switch to their freeg versions before
                    // setslot is started below, so setslot runs after the swap.
                    owner.initscript.symb0spriteMaterial =
                        owner.initscript.symb0freegMaterial;
                    owner.initscript.symb1spriteMaterial =
                        owner.initscript.symb1freegMaterial;
                    owner.initscript.symb2spriteMaterial =
                        owner.initscript.symb2freegMaterial;
                    owner.initscript.symb3spriteMaterial =
                        owner.initscript.symb3freegMaterial;
                    owner.initscript.symb4spriteMaterial =
                        owner.initscript.symb4freegMaterial;
                    owner.initscript.symb5spriteMaterial =
                        owner.initscript.symb5freegMaterial;
                    owner.initscript.symb6spriteMaterial =
                        owner.initscript.symb6freegMaterial;
                    owner.initscript.symb7spriteMaterial =
                        owner.initscript.symb7freegMaterial;
                    owner.initscript.symb8spriteMaterial =
                        owner.initscript.symb8freegMaterial;
                    owner.initscript.symbwildspriteMaterial =
                        owner.initscript.symbwildfreegMaterial;
                    owner.initscript.symbscatterspriteMaterial =
                        owner.initscript.symbscatterfreegMaterial;
                    // Level 4 is set on the first call, before the setslot coroutine starts.
                    GameInit.level = 4;
                    owner.basegamescript.StartCoroutine_Auto(
                        owner.basegamescript.setslot()
                    );
                    BgStartAlpha = 1;
                    BgStartColor = owner.transbg.renderer.material.color;
                    BgStartColor.a = BgStartAlpha;
                    owner.transbg.renderer.material.color = BgStartColor;
                }
                // Fade-out with 0.05 s waits: about 20 steps from 1 to below 0, near 1 s.
                if (owner.transbg.renderer.material.color.a > 0)
                {
                    BgFadeAlpha = owner.transbg.renderer.material.color.a - 0.05f;
                    BgFadeColor = owner.transbg.renderer.material.color;
                    BgFadeColor.a = BgFadeAlpha;
                    owner.transbg.renderer.material.color = BgFadeColor;
                    if (owner.transbg.renderer.material.color.a >= 0)
                    {
                        return Yield(
                            2,
                            new UnityEngine.WaitForSeconds(0.05f)
                        );
                    }
                    // helpaktiv is cleared only once the fade finishes, together with turning off
                    // the transition camera and starting layoutcome.
                    GameInit.helpaktiv = 0;
                    owner.initscript.transitioncam.enabled =
                        false;
                    owner.
                        basegamescript.
                        StartCoroutine_Auto(
                        owner.basegamescript.layoutcome()
                    );
                    return false;
                }
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Fade-in back to the base game. When free games added credits, it first shows a win message
    /// and blinks it before the overlay rises.
    /// </summary>
    [System.Serializable]
    internal sealed class FreeToBaseTransition : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal transition owner;

        public FreeToBaseTransition(transition self_)
        {
            owner = self_;
        }

        public override
            System.Collections.Generic.IEnumerator
                <UnityEngine.WaitForSeconds>
            GetEnumerator()
        {
            return new transition.FreeToBaseTransition.FreeToBaseEnumerator(owner);
        }

        [System.Serializable]
        internal sealed class FreeToBaseEnumerator :
            Boo.Lang.GenericGeneratorEnumerator
                <UnityEngine.WaitForSeconds>,
            System.Collections.IEnumerator
        {
            /// <summary>
            /// Each alpha and colour pair serves one write: the Logo pairs clear the logos, the
            /// InfoText pairs drive the win message and its blinks, and the Bg pairs drive the
            /// overlay.
            /// </summary>
            internal int LogoClearAlpha;
            internal UnityEngine.Color LogoColor;
            internal int LogoItemClearAlpha;
            internal UnityEngine.Color LogoItemColor;
            internal int LogoEndAlpha;
            internal UnityEngine.Color LogoEndColor;
            internal int LogoItemEndAlpha;
            internal UnityEngine.Color LogoItemEndColor;
            internal int InfoTextStartAlpha;
            internal UnityEngine.Color InfoTextStartColor;
            internal int InfoTextDimAlpha;
            internal UnityEngine.Color InfoTextDimColor;
            internal int InfoTextHalfAlpha;
            internal UnityEngine.Color InfoTextHalfColor;
            internal int InfoTextZeroAlpha;
            internal UnityEngine.Color InfoTextZeroColor;
            internal int InfoTextOneAlpha;
            internal UnityEngine.Color InfoTextOneColor;
            internal int InfoTextEndAlpha;
            internal UnityEngine.Color InfoTextEndColor;
            internal int BgClearAlpha;
            internal UnityEngine.Color BgClearColor;
            internal float BgFadeAlpha;
            internal UnityEngine.Color BgFadeColor;
            internal transition owner;

            public FreeToBaseEnumerator(transition self_)
            {
                owner = self_;
            }

            /// <summary>
            /// The states form a fixed chain. The default case runs the setup, states 2 to 5 blink
            /// the info text, state 6 hands over to the overlay fade, and state 7 resumes that
            /// fade. Case 6 and the no-win path of the default case break out to the shared fade
            /// code below.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    // Reached after the win text has shown for 0.5 s; the text drops to alpha 0
                    // for 0.25 s.
                    case 2:
                        InfoTextDimAlpha = 0;
                        InfoTextDimColor = owner.infotext.renderer.material.color;
                        InfoTextDimColor.a = InfoTextDimAlpha;
                        owner.infotext.renderer.material.color = InfoTextDimColor;
                        return Yield(3, new UnityEngine.WaitForSeconds(0.25f));
                    // The text is back at alpha 1 for 0.5 s. Counting the first 0.5 s, the waits
                    // add to 0.5 + 0.25 + 0.5 + 0.25 + 0.5 = 2 s before state 6 runs.
                    case 3:
                        InfoTextHalfAlpha = 1;
                        InfoTextHalfColor = owner.infotext.renderer.material.color;
                        InfoTextHalfColor.a = InfoTextHalfAlpha;
                        owner.infotext.renderer.material.color = InfoTextHalfColor;
                        return Yield(4, new UnityEngine.WaitForSeconds(0.5f));
                    // Second off phase of the blink: alpha 0 for 0.25 s.
                    case 4:
                        InfoTextZeroAlpha = 0;
                        InfoTextZeroColor = owner.infotext.renderer.material.color;
                        InfoTextZeroColor.a = InfoTextZeroAlpha;
                        owner.infotext.renderer.material.color = InfoTextZeroColor;
                        return Yield(5, new UnityEngine.WaitForSeconds(0.25f));
                    // Second on phase: alpha 1 for 0.5 s, the last wait before the overlay starts.
                    case 5:
                        InfoTextOneAlpha = 1;
                        InfoTextOneColor = owner.infotext.renderer.material.color;
                        InfoTextOneColor.a = InfoTextOneAlpha;
                        owner.infotext.renderer.material.color = InfoTextOneColor;
                        return Yield(6, new UnityEngine.WaitForSeconds(0.5f));
                    // Hides the text, switches the info message to the return notice and clears
                    // winfreegame and credittemp, then sets up the overlay and breaks into the
                    // fade-in.
                    case 6:
                        InfoTextEndAlpha = 0;
                        InfoTextEndColor = owner.infotext.renderer.material.color;
                        InfoTextEndColor.a = InfoTextEndAlpha;
                        owner.infotext.renderer.material.color = InfoTextEndColor;
                        // The same string goes to the static transinfostrg and to the transinfotxt
                        // text shown on screen.
                        transition.transinfostrg = "Returning to Basegame";
                        owner.transinfotxt.text = "Returning to Basegame";
                        GameInit.winfreegame = 0;
                        GameInit.credittemp = 0;
                        ShowFadeBackground();
                        break;
                    // Resume point of the fade-in; it simply drops into the loop below.
                    case 7:
                        break;
                    default:
                        // First call: both logos go transparent and musicgo starts as its own
                        // coroutine.
                        LogoClearAlpha = 0;
                        LogoColor = owner.mainlogo.renderer.material.color;
                        LogoColor.a = LogoClearAlpha;
                        owner.mainlogo.renderer.material.color = LogoColor;
                        LogoItemClearAlpha = 0;
                        LogoItemColor = owner.mainlogoitem.renderer.material.color;
                        LogoItemColor.a = LogoItemClearAlpha;
                        owner.mainlogoitem.renderer.material.color = LogoItemColor;
                        owner.mainmenuscript.StartCoroutine_Auto(
                            owner.mainmenuscript.musicgo()
                        );
                        // Game mode 1 shows the credit value in the gameleft text using the credit
                        // font. Other modes use the games-left font and put the gameleft panel
                        // back to its basegame material.
                        if (GameInit.gamemode == 1)
                        {
                            owner.gameleft.font = owner.creditfont;
                            owner.gameleft.renderer.material =
                                owner.creditfontmat;
                        }
                        else
                        {
                            owner.gameleft.font = owner.gameleftfont;
                            owner.gameleft.renderer.material =
                                owner.gameleftfontmat;
                            owner.gameleftpan.renderer.material =
                                owner.gameleftpanbasegamemat;
                        }
                        // setinv runs before winfreegame is computed and before the cameras
                        // change.
                        owner.scatter.setinv();
                        // Freegame win is the current credit minus the snapshot taken by
                        // FreeSpinsIn. Example: credittemp 500 and credit 620 give 120, which
                        // shows the message; equal values give 0 and the message is skipped.
                        GameInit.winfreegame = GameInit.credit - GameInit.credittemp;
                        // The main camera stays on while the slot and pan cameras go off, and
                        // layoutgo starts as a coroutine.
                        owner.initscript.maincamera.enabled =
                            true;
                        owner.initscript.slotcam.enabled =
                            false;
                        owner.initscript.pancam.enabled =
                            false;
                        owner.
                            basegamescript.
                            StartCoroutine_Auto(
                            owner.basegamescript.layoutgo()
                        );
                        // While the win message shows, transbg carries scatter.linedefMaterial
                        // with the transition camera on; ShowFadeBackground later replaces it with
                        // transcomemat for the fade.
                        owner.initscript.transitioncam.enabled =
                            true;
                        owner.transbg.renderer.material = owner.scatter.linedefMaterial;
                        LogoEndAlpha = 0;
                        LogoEndColor = owner.mainlogo.renderer.material.color;
                        LogoEndColor.a = LogoEndAlpha;
                        owner.mainlogo.renderer.material.color = LogoEndColor;
                        LogoItemEndAlpha = 0;
                        LogoItemEndColor = owner.mainlogoitem.renderer.material.color;
                        LogoItemEndColor.a = LogoItemEndAlpha;
                        owner.mainlogoitem.renderer.material.color = LogoItemEndColor;
                        // Only a positive win shows the message. The text is set, the info text
                        // goes to alpha 1, there is a 0.5 s wait, and the blink chain then runs
                        // from state 2. Only on this path are winfreegame and credittemp cleared
                        // at state 6.
                        if (GameInit.winfreegame > 0)
                        {
                            owner.transinfotxt.text = "You win " + GameInit.winfreegame + "\nCredits at Freegame!!!";
                            InfoTextStartAlpha = 1;
                            InfoTextStartColor = owner.infotext.renderer.material.color;
                            InfoTextStartColor.a = InfoTextStartAlpha;
                            owner.infotext.renderer.material.color = InfoTextStartColor;
                            return Yield(2, new UnityEngine.WaitForSeconds(0.5f));
                        }
                        // No win: the overlay is set up straight away and control drops into the
                        // fade-in during this same call.
                        ShowFadeBackground();
                        break;
                }
                // Fade-in with 0.04 s waits: about 20 steps from 0 to just past 1, each resumed
                // through state 7.
                if (owner.transbg.renderer.material.color.a < 1)
                {
                    BgFadeAlpha = owner.transbg.renderer.material.color.a + 0.05f;
                    BgFadeColor = owner.transbg.renderer.material.color;
                    BgFadeColor.a = BgFadeAlpha;
                    owner.transbg.renderer.material.color = BgFadeColor;
                    if (owner.transbg.renderer.material.color.a <= 1)
                    {
                        return Yield(
                            7,
                            new UnityEngine.WaitForSeconds(0.04f)
                        );
                    }
                    // After the overlay passes 1, level becomes 2, setwinlines runs, and
                    // free2basep2 starts on the owner.
                    GameInit.level = 2;
                    owner.linesscript.setwinlines();
                    owner.
                        StartCoroutine_Auto(
                        owner.free2basep2()
                    );
                    return false;
                }
                YieldDefault(1);
                return false;
            }

            /// <summary>
            /// Puts transcomemat on the overlay, turns on the transition camera so the overlay
            /// renders, and sets its alpha to 0 as the start of the fade-in. It is shared by the
            /// win path at state 6 and by the no-win path.
            /// </summary>
            private void ShowFadeBackground()
            {
                owner.transbg.renderer.material = owner.transcomemat;
                owner.initscript.transitioncam.enabled =
                    true;
                BgClearAlpha = 0;
                BgClearColor = owner.transbg.renderer.material.color;
                BgClearColor.a = BgClearAlpha;
                owner.transbg.renderer.material.color = BgClearColor;
            }
        }
    }

    /// <summary>
    /// Fade-out into the base game: under a full overlay it restores the base game materials,
    /// skins, cameras and symbol sprites, then reveals the board and restores the volume.
    /// </summary>
    [System.Serializable]
    internal sealed class BaseGameInTransition : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal transition owner;

        public BaseGameInTransition(transition self_)
        {
            owner = self_;
        }

        public override
            System.Collections.Generic.IEnumerator
                <UnityEngine.WaitForSeconds>
            GetEnumerator()
        {
            return new transition.BaseGameInTransition.BaseGameInEnumerator(owner);
        }

        [System.Serializable]
        internal sealed class BaseGameInEnumerator :
            Boo.Lang.GenericGeneratorEnumerator
                <UnityEngine.WaitForSeconds>,
            System.Collections.IEnumerator
        {
            /// <summary>
            /// The BgStart pair sets the overlay to 1; the BgFade pair carries each lowered step.
            /// </summary>
            internal int BgStartAlpha;
            internal UnityEngine.Color BgStartColor;
            internal float BgFadeAlpha;
            internal UnityEngine.Color BgFadeColor;
            internal transition owner;

            public BaseGameInEnumerator(transition self_)
            {
                owner = self_;
            }

            public override bool MoveNext()
            {
                if (_state == 1)
                {
                    return false;
                }
                if (_state != 2)
                {
                    // Housing, info frame, panels and backgrounds go back to their basegame
                    // materials, the reverse of the freegame swap.
                    owner.gehaeuse.renderer.material = owner.gehbasegamemat;
                    owner.infoframe.renderer.material = owner.infoframebasegamemat;
                    // Game mode 1 gets gameleftscoregamemat on the left panel; other modes get
                    // gameleftpanbasegamemat.
                    if (GameInit.gamemode == 1)
                    {
                        owner.gameleftpan.renderer.material = owner.gameleftscoregamemat;
                    }
                    else
                    {
                        owner.gameleftpan.renderer.material = owner.gameleftpanbasegamemat;
                    }
                    owner.toppanbg.renderer.material = owner.toppanbgbasegamemat;
                    owner.infobg.renderer.material = owner.infobgbasegamemat;
                    owner.bgslot.renderer.material = owner.bgslotbasegamemat;
                    owner.gehaeuseframe.renderer.material = owner.gehframebasegamemat;
                    owner.basegamescript.bg1Skin = owner.basegamescript.bg1Skinbasegame;
                    owner.basegamescript.bg2Skin = owner.basegamescript.bg2Skinbasegame;
                    // The owner's AudioSource is stopped before the overlay material switches to
                    // transgomat.
                    owner.audio.Stop();
                    owner.transbg.renderer.material = owner.transgomat;
                    owner.initscript.maincamera.enabled = true;
                    owner.initscript.slotcam.enabled = true;
                    owner.initscript.pancam.enabled = true;
                    // gamerun, playbutty and playbuttyinakt are reset to the same values
                    // FreeSpinsIn uses.
                    owner.initscript.gamerun = 0;
                    owner.basegamescript.playbutty = 51;
                    owner.basegamescript.playbuttyinakt = -1000;
                    // The symbol sprites switch back to their baseg materials before setslot
                    // starts, so setslot runs after the swap.
                    owner.initscript.symb0spriteMaterial = owner.initscript.symb0basegMaterial;
                    owner.initscript.symb1spriteMaterial = owner.initscript.symb1basegMaterial;
                    owner.initscript.symb2spriteMaterial = owner.initscript.symb2basegMaterial;
                    owner.initscript.symb3spriteMaterial = owner.initscript.symb3basegMaterial;
                    owner.initscript.symb4spriteMaterial = owner.initscript.symb4basegMaterial;
                    owner.initscript.symb5spriteMaterial = owner.initscript.symb5basegMaterial;
                    owner.initscript.symb6spriteMaterial = owner.initscript.symb6basegMaterial;
                    owner.initscript.symb7spriteMaterial = owner.initscript.symb7basegMaterial;
                    owner.initscript.symb8spriteMaterial = owner.initscript.symb8basegMaterial;
                    owner.initscript.symbwildspriteMaterial = owner.initscript.symbwildbasegMaterial;
                    owner.initscript.symbscatterspriteMaterial = owner.initscript.symbscatterbasegMaterial;
                    owner.basegamescript.StartCoroutine_Auto(owner.basegamescript.setslot());
                    GameInit.level = 2;
                    // GuiGamesleft shows GameInit.gamesleft as text, written on the first call so
                    // it is current when the overlay fades.
                    owner.initscript.GuiGamesleft.text = GameInit.gamesleft.ToString();
                    // The overlay starts fully opaque, so the restored board is revealed only as
                    // alpha drops.
                    BgStartAlpha = 1;
                    BgStartColor = owner.transbg.renderer.material.color;
                    BgStartColor.a = BgStartAlpha;
                    owner.transbg.renderer.material.color = BgStartColor;
                }
                // Fade-out with 0.04 s waits, about 20 steps from 1 to below 0.
                if (owner.transbg.renderer.material.color.a > 0)
                {
                    BgFadeAlpha = owner.transbg.renderer.material.color.a - 0.05f;
                    BgFadeColor = owner.transbg.renderer.material.color;
                    BgFadeColor.a = BgFadeAlpha;
                    owner.transbg.renderer.material.color = BgFadeColor;
                    if (owner.transbg.renderer.material.color.a >= 0)
                    {
                        return Yield(2, new UnityEngine.WaitForSeconds(0.04f));
                    }
                    // Volume is restored from volbuffer divided by 1000 only after the fade ends,
                    // together with turning off the transition camera and starting layoutcome.
                    GameInit.volume = GameInit.volbuffer / 1000;
                    owner.initscript.transitioncam.enabled = false;
                    owner.basegamescript.StartCoroutine_Auto(owner.basegamescript.layoutcome());
                    return false;
                }
                YieldDefault(1);
                return false;
            }
        }
    }

    [System.Serializable]
    internal sealed partial class HiscoreTransitionGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// Behaviour handed to each enumerator this generator creates.
        /// </summary>
        internal transition owner;

        public HiscoreTransitionGenerator(transition self_)
        {
            owner = self_;
        }

        public override
            System.Collections.Generic.IEnumerator
                <UnityEngine.WaitForSeconds>
            GetEnumerator()
        {
            // Each enumeration gets a new HiscoreTransitionEnumerator bound to owner, so every run
            // starts with fresh state.
            return new transition.HiscoreTransitionGenerator.HiscoreTransitionEnumerator(owner);
        }
    }
}
