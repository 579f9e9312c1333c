/*
 * Runs the slot game's screen transitions as hand-written coroutine enumerators, each bound to the
 * transition component it is given and kept in Owner. Each enumerator follows one pattern. Its
 * first MoveNext does the setup: music, materials, which cameras render, and game counters. Every
 * later call steps the alpha of the transbg overlay by 0.05 and asks to be resumed after a short
 * WaitForSeconds. Fades toward opaque end by swapping cameras or starting a follow-up coroutine on
 * Owner. Fades toward clear end by turning off transitioncam and often starting the next screen's
 * entry animation.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

public partial class transition : MonoBehaviour
{
    internal sealed partial class HiscoreTransitionGenerator : GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// Fades the overlay out over the high score screen, from opaque to clear, while the high
        /// score sound plays. When the fade ends, the high score buttons are brought in.
        /// </summary>
        [System.Serializable]
        internal sealed class HiscoreTransitionEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// These fields hold the coroutine's working values so they survive between MoveNext
            /// calls. The int start alpha converts to the float Color.a when it is stored.
            /// </summary>
            internal int FadeStartAlpha;
            internal Color FadeColor;
            internal float CurrentAlpha;
            internal Color CurrentColor;
            internal transition Owner;

            /// <summary>
            /// Owner is the only link to the scene: every component, script and material this
            /// enumerator changes is reached through it.
            /// </summary>
            public HiscoreTransitionEnumerator(transition self_) { Owner = self_; }

            /// <summary>
            /// _state selects where to resume. 1 means the fade already finished, so nothing more
            /// is produced. 2 means a wait has just ended, so setup is skipped. Any other value,
            /// including a fresh enumerator's, runs the setup once and falls through to the first
            /// fade step in the same call.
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
                        // The AudioSource is stopped before its clip is replaced and restarted, so
                        // the high score sound plays from its beginning even if another clip was
                        // playing.
                        Owner.GetComponent<AudioSource>().Stop();
                        Owner.GetComponent<AudioSource>().clip = Owner.initscript.hiscoresnd;
                        Owner.GetComponent<AudioSource>().Play();
                        // musiccome runs as a coroutine on mainmenuscript, so it advances on its
                        // own alongside this fade rather than inside it.
                        Owner.mainmenuscript.StartCoroutine_Auto(Owner.mainmenuscript.musiccome());
                        Owner.transbg.GetComponent<Renderer>().material = Owner.transgomat;
                        // Of these four cameras, only hscam is left enabled, so the high score
                        // view is what the overlay reveals.
                        Owner.initscript.maincamera.enabled = false;
                        Owner.initscript.slotcam.enabled = false;
                        Owner.initscript.pancam.enabled = false;
                        Owner.initscript.hscam.enabled = true;
                        // Color is a struct, so the material color is copied, its alpha is
                        // changed, and the copy is written back. Setting .a on the property
                        // directly would only change a temporary. Starting at 1 makes the overlay
                        // fully opaque before the fade begins.
                        FadeStartAlpha = 1;
                        FadeColor = Owner.transbg.GetComponent<Renderer>().material.color;
                        FadeColor.a = FadeStartAlpha;
                        Owner.transbg.GetComponent<Renderer>().material.color = FadeColor;
                        break;
                }

                // A resumed step that finds alpha already at or below zero moves to state 1 and
                // ends without the end-of-fade actions below. Those actions run only on the step
                // whose decrement pushes alpha below zero.
                if (Owner.transbg.GetComponent<Renderer>().material.color.a <= 0)
                {
                    YieldDefault(1);
                    return false;
                }

                // Alpha is lowered by 0.05 per step. Starting from 1, it takes about 20 steps,
                // roughly 0.8 seconds at 0.04 seconds apart, to reach zero. Float rounding decides
                // whether the crossing happens on step 20 or 21.
                CurrentAlpha = Owner.transbg.GetComponent<Renderer>().material.color.a - 0.05f;
                CurrentColor = Owner.transbg.GetComponent<Renderer>().material.color;
                CurrentColor.a = CurrentAlpha;
                Owner.transbg.GetComponent<Renderer>().material.color = CurrentColor;
                if (Owner.transbg.GetComponent<Renderer>().material.color.a < 0)
                {
                    // End of fade: the overlay camera is turned off, and hiquick's buttcome
                    // coroutine is started to animate in the buttons.
                    Owner.initscript.transitioncam.enabled = false;
                    Owner.hiquick.StartCoroutine_Auto(Owner.hiquick.buttcome());
                    return false;
                }

                // Yield stores state 2, so the next call skips setup, and hands Unity a 0.04
                // second wait. A new WaitForSeconds is created on every step.
                return Yield(2, new WaitForSeconds(0.04f));
            }
        }
    }

    /// <summary>
    /// Each call to GetEnumerator returns a new enumerator bound to the same Owner, so every
    /// enumeration starts in the setup state.
    /// </summary>
    [System.Serializable]
    internal sealed class ToHighScorePage2Generator : GenericGenerator<WaitForSeconds>
    {
        internal transition Owner;

        public ToHighScorePage2Generator(transition self_) { Owner = self_; }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() { return new ToHighScorePage2Enumerator(Owner); }

        [System.Serializable]
        internal sealed class ToHighScorePage2Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// These are the start and per-step alpha/color pairs, kept as fields across
            /// resumptions.
            /// </summary>
            internal int StartAlpha;
            internal Color StartColor;
            internal float CurrentAlpha;
            internal Color CurrentColor;
            internal transition Owner;

            public ToHighScorePage2Enumerator(transition self_) { Owner = self_; }

            /// <summary>
            /// Fades the overlay in over the current screen, from clear to opaque. It then swaps to
            /// the high score camera behind the full cover and hands over to ToHighscorePart2.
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
                        // musicgo is started, and the main, slot and panel cameras are re-enabled
                        // with gamerun reset to 0, before the overlay starts covering them.
                        Owner.mainmenuscript.StartCoroutine_Auto(Owner.mainmenuscript.musicgo());
                        Owner.transbg.GetComponent<Renderer>().material = Owner.transcomemat;
                        Owner.initscript.maincamera.enabled = true;
                        Owner.initscript.slotcam.enabled = true;
                        Owner.initscript.pancam.enabled = true;
                        Owner.initscript.gamerun = 0;
                        // Picks the heading material for the current game mode: 0, 1 and 2 each
                        // map to their own material. Any other mode keeps whatever headinvdef
                        // already held, and that value is still applied to headhiscore.
                        if (GameInit.gamemode == 0) Owner.headinvdef = Owner.headinvquick;
                        if (GameInit.gamemode == 1) Owner.headinvdef = Owner.headinvcas;
                        if (GameInit.gamemode == 2) Owner.headinvdef = Owner.headinvmagic;
                        Owner.headhiscore.GetComponent<Renderer>().material = Owner.headinvdef;
                        // layoutgo runs as its own coroutine on basegamescript. Unity runs its
                        // first step inside StartCoroutine, before the overlay alpha is reset
                        // below.
                        Owner.basegamescript.StartCoroutine_Auto(Owner.basegamescript.layoutgo());
                        Owner.initscript.transitioncam.enabled = true;
                        // Alpha starts at 0 so the overlay begins invisible. transitioncam was
                        // enabled just before this so the overlay is rendered at all.
                        StartAlpha = 0;
                        StartColor = Owner.transbg.GetComponent<Renderer>().material.color;
                        StartColor.a = StartAlpha;
                        Owner.transbg.GetComponent<Renderer>().material.color = StartColor;
                        break;
                }

                // This mirrors the fade-out guard: a resumed step that finds alpha already at 1 or
                // more ends in state 1 without the camera swap.
                if (Owner.transbg.GetComponent<Renderer>().material.color.a >= 1)
                {
                    YieldDefault(1);
                    return false;
                }

                // Adds 0.05 per step. Starting from 0, about 20 steps 0.04 seconds apart bring
                // alpha past 1, and only the step whose read-back exceeds 1 runs the hand-over.
                CurrentAlpha = Owner.transbg.GetComponent<Renderer>().material.color.a + 0.05f;
                CurrentColor = Owner.transbg.GetComponent<Renderer>().material.color;
                CurrentColor.a = CurrentAlpha;
                Owner.transbg.GetComponent<Renderer>().material.color = CurrentColor;
                if (Owner.transbg.GetComponent<Renderer>().material.color.a > 1)
                {
                    // With the overlay opaque, the game cameras are turned off and hscam on, so
                    // the swap is hidden. ToHighscorePart2 runs its first step inside
                    // StartCoroutine, before this enumerator returns false.
                    Owner.initscript.maincamera.enabled = false;
                    Owner.initscript.slotcam.enabled = false;
                    Owner.initscript.pancam.enabled = false;
                    Owner.initscript.hscam.enabled = true;
                    Owner.StartCoroutine_Auto(Owner.ToHighscorePart2());
                    return false;
                }

                // Another 0.04 second wait before the next 0.05 increase.
                return Yield(2, new WaitForSeconds(0.04f));
            }
        }
    }

    /// <summary>
    /// Same fade-out as the high score version, but it reveals globscorecam instead of hscam. At
    /// the end it only hides the overlay camera and starts no other coroutine.
    /// </summary>
    [System.Serializable]
    internal sealed class GlobalScoreFadeGenerator : GenericGenerator<WaitForSeconds>
    {
        internal transition Owner;

        public GlobalScoreFadeGenerator(transition self_) { Owner = self_; }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() { return new GlobalScoreFadeEnumerator(Owner); }

        [System.Serializable]
        internal sealed class GlobalScoreFadeEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int StartAlpha;
            internal Color StartColor;
            internal float CurrentAlpha;
            internal Color CurrentColor;
            internal transition Owner;

            public GlobalScoreFadeEnumerator(transition self_) { Owner = self_; }

            /// <summary>
            /// State 1 ends the fade, state 2 resumes after a wait, and any other state runs the
            /// setup below first.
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
                        // The same high score sound replaces whatever was playing and restarts
                        // from its beginning.
                        Owner.GetComponent<AudioSource>().Stop();
                        Owner.GetComponent<AudioSource>().clip = Owner.initscript.hiscoresnd;
                        Owner.GetComponent<AudioSource>().Play();
                        Owner.mainmenuscript.StartCoroutine_Auto(Owner.mainmenuscript.musiccome());
                        Owner.transbg.GetComponent<Renderer>().material = Owner.transgomat;
                        // The game cameras are disabled and globscorecam enabled during setup,
                        // while the overlay is still opaque at alpha 1.
                        Owner.initscript.maincamera.enabled = false;
                        Owner.initscript.slotcam.enabled = false;
                        Owner.initscript.pancam.enabled = false;
                        Owner.initscript.globscorecam.enabled = true;
                        StartAlpha = 1;
                        StartColor = Owner.transbg.GetComponent<Renderer>().material.color;
                        StartColor.a = StartAlpha;
                        Owner.transbg.GetComponent<Renderer>().material.color = StartColor;
                        break;
                }

                // A step that starts at or below zero just finishes and skips the camera shutdown
                // below.
                if (Owner.transbg.GetComponent<Renderer>().material.color.a <= 0)
                {
                    YieldDefault(1);
                    return false;
                }

                // Steps of -0.05 every 0.04 seconds take about 0.8 seconds from opaque to clear.
                CurrentAlpha = Owner.transbg.GetComponent<Renderer>().material.color.a - 0.05f;
                CurrentColor = Owner.transbg.GetComponent<Renderer>().material.color;
                CurrentColor.a = CurrentAlpha;
                Owner.transbg.GetComponent<Renderer>().material.color = CurrentColor;
                if (Owner.transbg.GetComponent<Renderer>().material.color.a < 0)
                {
                    // Only transitioncam is touched at the end; globscorecam stays on and shows
                    // the global scores.
                    Owner.initscript.transitioncam.enabled = false;
                    return false;
                }

                return Yield(2, new WaitForSeconds(0.04f));
            }
        }
    }

    /// <summary>
    /// Fades the overlay in from clear to opaque over the game, then swaps to globscorecam behind
    /// it and starts toglobscorep2.
    /// </summary>
    [System.Serializable]
    internal sealed class ToGlobalScoreGenerator : GenericGenerator<WaitForSeconds>
    {
        internal transition Owner;

        public ToGlobalScoreGenerator(transition self_) { Owner = self_; }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() { return new ToGlobalScoreEnumerator(Owner); }

        [System.Serializable]
        internal sealed class ToGlobalScoreEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int StartAlpha;
            internal Color StartColor;
            internal float CurrentAlpha;
            internal Color CurrentColor;
            internal transition Owner;

            public ToGlobalScoreEnumerator(transition self_) { Owner = self_; }

            /// <summary>
            /// Uses the same resume rule as the other enumerators: 1 finished, 2 after a wait,
            /// anything else runs setup first.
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
                        // As in the high score path, the game cameras are enabled, gamerun is
                        // reset to 0 and layoutgo is started before the overlay fades in over
                        // them.
                        Owner.mainmenuscript.StartCoroutine_Auto(Owner.mainmenuscript.musicgo());
                        Owner.transbg.GetComponent<Renderer>().material = Owner.transcomemat;
                        Owner.initscript.maincamera.enabled = true;
                        Owner.initscript.slotcam.enabled = true;
                        Owner.initscript.pancam.enabled = true;
                        Owner.initscript.gamerun = 0;
                        Owner.basegamescript.StartCoroutine_Auto(Owner.basegamescript.layoutgo());
                        Owner.initscript.transitioncam.enabled = true;
                        Owner.transbg.GetComponent<Renderer>().material = Owner.transcomemat;
                        Owner.initscript.transitioncam.enabled = true;
                        // The overlay starts fully transparent, so the fade begins from the
                        // visible game screen.
                        StartAlpha = 0;
                        StartColor = Owner.transbg.GetComponent<Renderer>().material.color;
                        StartColor.a = StartAlpha;
                        Owner.transbg.GetComponent<Renderer>().material.color = StartColor;
                        break;
                }

                // A resumed step that finds alpha at 1 or more ends without starting
                // toglobscorep2.
                if (Owner.transbg.GetComponent<Renderer>().material.color.a >= 1)
                {
                    YieldDefault(1);
                    return false;
                }

                // Alpha rises 0.05 per 0.04 second step, about 0.8 seconds until it passes 1.
                CurrentAlpha = Owner.transbg.GetComponent<Renderer>().material.color.a + 0.05f;
                CurrentColor = Owner.transbg.GetComponent<Renderer>().material.color;
                CurrentColor.a = CurrentAlpha;
                Owner.transbg.GetComponent<Renderer>().material.color = CurrentColor;
                if (Owner.transbg.GetComponent<Renderer>().material.color.a > 1)
                {
                    // The game cameras are turned off and globscorecam on only once the overlay
                    // covers everything. toglobscorep2 then takes over on Owner.
                    Owner.initscript.maincamera.enabled = false;
                    Owner.initscript.slotcam.enabled = false;
                    Owner.initscript.pancam.enabled = false;
                    Owner.initscript.globscorecam.enabled = true;
                    Owner.StartCoroutine_Auto(Owner.toglobscorep2());
                    return false;
                }

                return Yield(2, new WaitForSeconds(0.04f));
            }
        }
    }

    /// <summary>
    /// Returns from the high score screen to the base game. It saves, restyles the cabinet to its
    /// base-game look, fades the overlay in, then hands over to hightobasep2.
    /// </summary>
    [System.Serializable]
    internal sealed class HighScoreToBaseGameGenerator : GenericGenerator<WaitForSeconds>
    {
        internal transition Owner;

        public HighScoreToBaseGameGenerator(transition self_) { Owner = self_; }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() { return new HighScoreToBaseGameEnumerator(Owner); }

        [System.Serializable]
        internal sealed class HighScoreToBaseGameEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int StartAlpha;
            internal Color StartColor;
            internal float CurrentAlpha;
            internal Color CurrentColor;
            internal transition Owner;

            public HighScoreToBaseGameEnumerator(transition self_) { Owner = self_; }

            /// <summary>
            /// The resume rule is the same as the others; only the setup and end actions differ.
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
                        // savevals runs first in setup, before any material, font or game state
                        // below is changed.
                        Owner.savevals();
                        Owner.mainmenuscript.StartCoroutine_Auto(Owner.mainmenuscript.musicgo());
                        // Every cabinet piece and basegamescript's two GUI skins are switched to
                        // their base-game variants in this one step.
                        Owner.gehaeuse.GetComponent<Renderer>().material = Owner.gehbasegamemat;
                        Owner.infoframe.GetComponent<Renderer>().material = Owner.infoframebasegamemat;
                        Owner.gameleftpan.GetComponent<Renderer>().material = Owner.gameleftpanbasegamemat;
                        Owner.toppanbg.GetComponent<Renderer>().material = Owner.toppanbgbasegamemat;
                        Owner.infobg.GetComponent<Renderer>().material = Owner.infobgbasegamemat;
                        Owner.bgslot.GetComponent<Renderer>().material = Owner.bgslotbasegamemat;
                        Owner.gehaeuseframe.GetComponent<Renderer>().material = Owner.gehframebasegamemat;
                        Owner.basegamescript.bg1Skin = Owner.basegamescript.bg1Skinbasegame;
                        Owner.basegamescript.bg2Skin = Owner.basegamescript.bg2Skinbasegame;
                        // Mode 1 uses the credit font for gameleft; every other mode uses
                        // gameleftfont. The font and the renderer material are always set as a
                        // matching pair.
                        if (GameInit.gamemode == 1)
                        {
                            Owner.gameleft.font = Owner.creditfont;
                            Owner.gameleft.GetComponent<Renderer>().material = Owner.creditfontmat;
                        }
                        else
                        {
                            Owner.gameleft.font = Owner.gameleftfont;
                            Owner.gameleft.GetComponent<Renderer>().material = Owner.gameleftfontmat;
                        }
                        // Win lines and scatter are refreshed after the materials change and
                        // before layoutgo starts.
                        Owner.linesscript.setwinlines();
                        Owner.scatter.setinv();
                        Owner.transbg.GetComponent<Renderer>().material = Owner.transcomemat;
                        Owner.initscript.gamerun = 0;
                        Owner.basegamescript.StartCoroutine_Auto(Owner.basegamescript.layoutgo());
                        Owner.initscript.transitioncam.enabled = true;
                        // The overlay starts at alpha 0, using transcomemat, so it can fade in
                        // over the restyled screen.
                        StartAlpha = 0;
                        StartColor = Owner.transbg.GetComponent<Renderer>().material.color;
                        StartColor.a = StartAlpha;
                        Owner.transbg.GetComponent<Renderer>().material.color = StartColor;
                        break;
                }

                // A step that finds alpha already at 1 or more ends here, so hightobasep2 is not
                // started from that step.
                if (Owner.transbg.GetComponent<Renderer>().material.color.a >= 1)
                {
                    YieldDefault(1);
                    return false;
                }

                // Adds 0.05 every 0.05 seconds, so the overlay reaches opaque in about a second,
                // slower than the 0.04 second high score fades.
                CurrentAlpha = Owner.transbg.GetComponent<Renderer>().material.color.a + 0.05f;
                CurrentColor = Owner.transbg.GetComponent<Renderer>().material.color;
                CurrentColor.a = CurrentAlpha;
                Owner.transbg.GetComponent<Renderer>().material.color = CurrentColor;
                if (Owner.transbg.GetComponent<Renderer>().material.color.a > 1)
                {
                    // Only hscam is turned off at this point; the other cameras are left as they
                    // are, and hightobasep2 continues the change.
                    Owner.initscript.hscam.enabled = false;
                    Owner.StartCoroutine_Auto(Owner.hightobasep2());
                    return false;
                }

                // Waits 0.05 seconds before the next 0.05 increase.
                return Yield(2, new WaitForSeconds(0.05f));
            }
        }
    }

    /// <summary>
    /// Resets the game for a new round. It sets counters by mode, switches the symbols to base-game
    /// materials, starts the slot setup, then fades the overlay out and brings the layout in.
    /// </summary>
    [System.Serializable]
    internal sealed class StartGameGenerator : GenericGenerator<WaitForSeconds>
    {
        internal transition Owner;

        public StartGameGenerator(transition self_) { Owner = self_; }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() { return new StartGameEnumerator(Owner); }

        [System.Serializable]
        internal sealed class StartGameEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int StartAlpha;
            internal Color StartColor;
            internal float CurrentAlpha;
            internal Color CurrentColor;
            internal transition Owner;

            public StartGameEnumerator(transition self_) { Owner = self_; }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        break;
                    default:
                        // Current audio is stopped without assigning a new clip; music is left to
                        // the musiccome coroutine started next.
                        Owner.GetComponent<AudioSource>().Stop();
                        Owner.mainmenuscript.StartCoroutine_Auto(Owner.mainmenuscript.musiccome());
                        Owner.transbg.GetComponent<Renderer>().material = Owner.transgomat;
                        Owner.initscript.maincamera.enabled = true;
                        Owner.initscript.slotcam.enabled = true;
                        Owner.initscript.pancam.enabled = true;
                        Owner.initscript.gamerun = 0;
                        // basegamescript's play button fields are set to fixed values before the
                        // round is reset.
                        Owner.basegamescript.playbutty = 51;
                        Owner.basegamescript.playbuttyinakt = -1000;
                        // level is set to 2 here, again in each mode block, and once more after
                        // the symbol swap, so it ends as 2 whatever the mode.
                        GameInit.level = 2;
                        // Modes 0, 1, 2 and 4 each reset gamesleft to 15, credit to 100 and
                        // lastwin to 0. Any other mode, for example 3, keeps its previous
                        // counters.
                        if (GameInit.gamemode == 0)
                        {
                            GameInit.level = 2;
                            GameInit.gamemode = 0;
                            GameInit.gamesleft = 15;
                            GameInit.credit = 100;
                            GameInit.lastwin = 0;
                        }
                        // Mode 1 also resets casrecall to 0 and both cascredit and cashighscore to
                        // 100.
                        if (GameInit.gamemode == 1)
                        {
                            GameInit.casrecall = 0;
                            GameInit.level = 2;
                            GameInit.credit = 100;
                            GameInit.cascredit = 100;
                            GameInit.cashighscore = 100;
                            GameInit.level = 2;
                            GameInit.gamesleft = 15;
                            GameInit.credit = 100;
                            GameInit.lastwin = 0;
                        }
                        if (GameInit.gamemode == 2)
                        {
                            GameInit.level = 2;
                            GameInit.gamesleft = 15;
                            GameInit.credit = 100;
                            GameInit.lastwin = 0;
                        }
                        if (GameInit.gamemode == 4)
                        {
                            GameInit.level = 2;
                            GameInit.gamesleft = 15;
                            GameInit.credit = 100;
                            GameInit.lastwin = 0;
                        }
                        // Every symbol sprite material, 0 through 8 plus wild and scatter, is
                        // pointed at its base-game material before setslot is started.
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
                        Owner.basegamescript.StartCoroutine_Auto(Owner.basegamescript.setslot());
                        Owner.linesscript.setwinlines();
                        GameInit.level = 2;
                        // The games-left label is written after the mode block. For modes 0, 1, 2
                        // and 4 it shows 15; for any other mode it shows the kept count.
                        Owner.initscript.GuiGamesleft.text = GameInit.gamesleft.ToString();
                        Owner.basegamescript.StartCoroutine_Auto(Owner.basegamescript.layoutgo());
                        Owner.initscript.transitioncam.enabled = true;
                        // This fade starts opaque and clears, so everything set up above is
                        // revealed as the overlay lifts.
                        StartAlpha = 1;
                        StartColor = Owner.transbg.GetComponent<Renderer>().material.color;
                        StartColor.a = StartAlpha;
                        Owner.transbg.GetComponent<Renderer>().material.color = StartColor;
                        break;
                }

                // A step that starts at or below zero finishes without starting layoutcome.
                if (Owner.transbg.GetComponent<Renderer>().material.color.a <= 0)
                {
                    YieldDefault(1);
                    return false;
                }

                // Falls 0.05 every 0.05 seconds, about a second from opaque to clear.
                CurrentAlpha = Owner.transbg.GetComponent<Renderer>().material.color.a - 0.05f;
                CurrentColor = Owner.transbg.GetComponent<Renderer>().material.color;
                CurrentColor.a = CurrentAlpha;
                Owner.transbg.GetComponent<Renderer>().material.color = CurrentColor;
                if (Owner.transbg.GetComponent<Renderer>().material.color.a < 0)
                {
                    // When the overlay is gone, its camera is turned off and basegamescript's
                    // layoutcome brings the game layout in.
                    Owner.initscript.transitioncam.enabled = false;
                    Owner.basegamescript.StartCoroutine_Auto(Owner.basegamescript.layoutcome());
                    return false;
                }

                return Yield(2, new WaitForSeconds(0.05f));
            }
        }
    }

    /// <summary>
    /// Shows the title screen: it plays the main theme, makes the logo opaque, fades the overlay
    /// out, then starts the menu entry animations.
    /// </summary>
    [System.Serializable]
    internal sealed class MainLogoGenerator : GenericGenerator<WaitForSeconds>
    {
        internal transition Owner;

        public MainLogoGenerator(transition self_) { Owner = self_; }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() { return new MainLogoEnumerator(Owner); }

        [System.Serializable]
        internal sealed class MainLogoEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Start values for three objects: the main logo, the logo item and the overlay are all
            /// set to alpha 1 in setup, so the logo is fully visible as the overlay clears.
            /// </summary>
            internal int MainLogoStartAlpha;
            internal Color MainLogoColor;
            internal int LogoItemAlpha;
            internal Color LogoItemColor;
            internal int TransitionStartAlpha;
            internal Color TransitionColor;
            internal float CurrentAlpha;
            internal Color CurrentColor;
            internal transition Owner;

            public MainLogoEnumerator(transition self_) { Owner = self_; }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        break;
                    default:
                        // The main theme replaces the current clip and restarts from its
                        // beginning.
                        Owner.GetComponent<AudioSource>().Stop();
                        Owner.GetComponent<AudioSource>().clip = Owner.initscript.mainthemesnd;
                        Owner.GetComponent<AudioSource>().Play();
                        Owner.mainmenuscript.StartCoroutine_Auto(Owner.mainmenuscript.musiccome());
                        Owner.transbg.GetComponent<Renderer>().material = Owner.transgomat;
                        // Only maincamera is enabled here; the slot, panel and score cameras are
                        // not touched by this enumerator.
                        Owner.initscript.maincamera.enabled = true;
                        MainLogoStartAlpha = 1;
                        MainLogoColor = Owner.mainlogo.GetComponent<Renderer>().material.color;
                        MainLogoColor.a = MainLogoStartAlpha;
                        Owner.mainlogo.GetComponent<Renderer>().material.color = MainLogoColor;
                        LogoItemAlpha = 1;
                        LogoItemColor = Owner.mainlogoitem.GetComponent<Renderer>().material.color;
                        LogoItemColor.a = LogoItemAlpha;
                        Owner.mainlogoitem.GetComponent<Renderer>().material.color = LogoItemColor;
                        // bgslot gets its base-game material, and level is set to 1 during setup.
                        Owner.bgslot.GetComponent<Renderer>().material = Owner.bgslotbasegamemat;
                        GameInit.level = 1;
                        TransitionStartAlpha = 1;
                        TransitionColor = Owner.transbg.GetComponent<Renderer>().material.color;
                        TransitionColor.a = TransitionStartAlpha;
                        Owner.transbg.GetComponent<Renderer>().material.color = TransitionColor;
                        break;
                }

                // A step that starts at or below zero finishes without starting the menu
                // animations.
                if (Owner.transbg.GetComponent<Renderer>().material.color.a <= 0)
                {
                    YieldDefault(1);
                    return false;
                }

                // Falls 0.05 per 0.05 second step, so the overlay clears in about a second.
                CurrentAlpha = Owner.transbg.GetComponent<Renderer>().material.color.a - 0.05f;
                CurrentColor = Owner.transbg.GetComponent<Renderer>().material.color;
                CurrentColor.a = CurrentAlpha;
                Owner.transbg.GetComponent<Renderer>().material.color = CurrentColor;
                if (Owner.transbg.GetComponent<Renderer>().material.color.a < 0)
                {
                    // At the end, the overlay camera is turned off, and menuecome then entercome
                    // are started on mainmenuscript, each running its first step at once.
                    Owner.initscript.transitioncam.enabled = false;
                    Owner.mainmenuscript.StartCoroutine_Auto(Owner.mainmenuscript.menuecome());
                    Owner.mainmenuscript.StartCoroutine_Auto(Owner.mainmenuscript.entercome());
                    return false;
                }

                return Yield(2, new WaitForSeconds(0.05f));
            }
        }
    }

    /// <summary>
    /// Leaves the high score screen for the main menu. It saves, fades the overlay in over the
    /// scores, then hands over to hightomainp2.
    /// </summary>
    [System.Serializable]
    internal sealed class HighScoreToMainGenerator : GenericGenerator<WaitForSeconds>
    {
        internal transition Owner;

        public HighScoreToMainGenerator(transition self_) { Owner = self_; }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() { return new HighScoreToMainEnumerator(Owner); }

        [System.Serializable]
        internal sealed class HighScoreToMainEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int StartAlpha;
            internal Color StartColor;
            internal float CurrentAlpha;
            internal Color CurrentColor;
            internal transition Owner;

            public HighScoreToMainEnumerator(transition self_) { Owner = self_; }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        break;
                    default:
                        // savevals runs before the music change and the fade, as in the path back
                        // to the base game.
                        Owner.savevals();
                        Owner.mainmenuscript.StartCoroutine_Auto(Owner.mainmenuscript.musicgo());
                        // The setup changes no cameras; it only enables transitioncam so the
                        // overlay can cover the high score view.
                        Owner.transbg.GetComponent<Renderer>().material = Owner.transcomemat;
                        Owner.initscript.transitioncam.enabled = true;
                        StartAlpha = 0;
                        StartColor = Owner.transbg.GetComponent<Renderer>().material.color;
                        StartColor.a = StartAlpha;
                        Owner.transbg.GetComponent<Renderer>().material.color = StartColor;
                        break;
                }

                // A resumed step that finds alpha at 1 or more ends without starting hightomainp2.
                if (Owner.transbg.GetComponent<Renderer>().material.color.a >= 1)
                {
                    YieldDefault(1);
                    return false;
                }

                // Rises 0.05 per 0.05 second step, about a second from clear to opaque.
                CurrentAlpha = Owner.transbg.GetComponent<Renderer>().material.color.a + 0.05f;
                CurrentColor = Owner.transbg.GetComponent<Renderer>().material.color;
                CurrentColor.a = CurrentAlpha;
                Owner.transbg.GetComponent<Renderer>().material.color = CurrentColor;
                if (Owner.transbg.GetComponent<Renderer>().material.color.a > 1)
                {
                    // hightomainp2 is started before hscam is turned off, so its first step, which
                    // Unity runs inside StartCoroutine, still sees hscam enabled.
                    Owner.StartCoroutine_Auto(Owner.hightomainp2());
                    Owner.initscript.hscam.enabled = false;
                    return false;
                }

                // Waits 0.05 seconds between steps, the same pace as the other return fades.
                return Yield(2, new WaitForSeconds(0.05f));
            }
        }
    }

    [System.Serializable]
    internal sealed partial class FadeTransoutGenerator : GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// The Owner each FadeTransoutEnumerator from GetEnumerator is bound to.
        /// </summary>
        internal transition Owner;

        public FadeTransoutGenerator(transition self_) { Owner = self_; }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() { return new FadeTransoutEnumerator(Owner); }

        [System.Serializable]
        internal sealed partial class FadeTransoutEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Working values for the Wof, Pick and Wall layers, each with a float step alpha and
            /// an int end alpha plus their colors, and a clear value. They are stored as fields so
            /// they persist between resumptions.
            /// </summary>
            internal int ClearAlphaValue;
            internal Color ClearColor;
            internal float WofStepAlpha;
            internal Color WofStepColor;
            internal int WofEndAlpha;
            internal Color WofEndColor;
            internal float PickStepAlpha;
            internal Color PickStepColor;
            internal int PickEndAlpha;
            internal Color PickEndColor;
            internal float WallStepAlpha;
            internal Color WallStepColor;
            internal int WallEndAlpha;
            internal Color WallEndColor;
            internal transition Owner;

            public FadeTransoutEnumerator(transition self_) { Owner = self_; }
        }
    }
}
