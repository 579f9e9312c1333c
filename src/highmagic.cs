/*
 * Keeps a five-place table of credit values with player names in static fields of GameInit and
 * shows it on ten TextMesh labels. hsmagiccheck compares GameInit.credit with the stored values
 * from the top down. When the credit earns a place, it shifts the lower entries down one place,
 * writes the credit and player name into that place, and starts that place's blink loop. It then
 * copies all ten entries onto the labels. In the loop, an "on" coroutine shows both labels of a
 * place and starts the matching "off" coroutine while scoreblink is true, and the "off" coroutine
 * hides them and restarts "on".
 */
using System;
[System.Serializable]
public class highmagic : UnityEngine.MonoBehaviour
{
    public int playbutty;
    public UnityEngine.GUISkin bg1Skin;
    public GameInit initscript;
    public highquick scorequick;
    /// <summary>
    /// Name and value labels for places 1 to 5, top first; hsmagiccheck writes their text and the
    /// pos coroutines change their alpha.
    /// </summary>
    public UnityEngine.TextMesh magicpos1name;
    public UnityEngine.TextMesh magicpos1val;
    public UnityEngine.TextMesh magicpos2name;
    public UnityEngine.TextMesh magicpos2val;
    public UnityEngine.TextMesh magicpos3name;
    public UnityEngine.TextMesh magicpos3val;
    public UnityEngine.TextMesh magicpos4name;
    public UnityEngine.TextMesh magicpos4val;
    public UnityEngine.TextMesh magicpos5name;
    public UnityEngine.TextMesh magicpos5val;
    /// <summary>
    /// Only the "on" coroutines read this flag, so clearing it ends every blink loop at the end of
    /// a visible phase and leaves the labels shown.
    /// </summary>
    public bool scoreblink;
    /// <summary>
    /// Starts with scoreblink true, so a newly placed entry blinks until something clears the flag.
    /// </summary>
    public highmagic()
    {
        this.playbutty = 70;
        this.scoreblink = true;
    }
    /// <summary>
    /// Visible half of the place 1 blink: makes both labels opaque, waits 0.75 seconds, then hands
    /// over to pos1off if blinking is still enabled.
    /// </summary>
    public virtual System.Collections.IEnumerator pos1on()
    {
        int a;
        UnityEngine.Color y;
        int s;
        UnityEngine.Color sa;
        a = 1;
        // Color is a struct, so the alpha is changed on a copy and only takes effect when the copy
        // is assigned back. Using material rather than sharedMaterial gives this renderer its own
        // material, so other objects are not faded with it.
        y = this.magicpos1name.renderer.material.color;
        // The int 1 converts to alpha 1.0f, fully opaque.
        y.a = a;
        this.magicpos1name.renderer.material.color = y;
        s = 1;
        sa = this.magicpos1val.renderer.material.color;
        sa.a = s;
        this.magicpos1val.renderer.material.color = sa;
        yield return new UnityEngine.WaitForSeconds(0.75f);
        // This is the only exit from the loop; without the check the labels would blink forever.
        if (this.scoreblink)
            this.StartCoroutine_Auto(this.pos1off());
        yield break;
    }
    /// <summary>
    /// Hidden half of the place 1 blink: sets alpha to 0 on both labels, waits 0.25 seconds, and
    /// always restarts pos1on. One cycle takes 1 second.
    /// </summary>
    public virtual System.Collections.IEnumerator pos1off()
    {
        int a;
        UnityEngine.Color y;
        int s;
        UnityEngine.Color sa;
        a = 0;
        y = this.magicpos1name.renderer.material.color;
        y.a = a;
        this.magicpos1name.renderer.material.color = y;
        s = 0;
        sa = this.magicpos1val.renderer.material.color;
        sa.a = s;
        this.magicpos1val.renderer.material.color = sa;
        yield return new UnityEngine.WaitForSeconds(0.25f);
        // Never checks scoreblink, so the loop cannot stop while the labels are hidden.
        this.StartCoroutine_Auto(this.pos1on());
        yield break;
    }
    /// <summary>
    /// Same 0.75 second visible phase as pos1on, for the place 2 labels.
    /// </summary>
    public virtual System.Collections.IEnumerator pos2on()
    {
        int a;
        UnityEngine.Color y;
        int s;
        UnityEngine.Color sa;
        a = 1;
        y = this.magicpos2name.renderer.material.color;
        y.a = a;
        this.magicpos2name.renderer.material.color = y;
        s = 1;
        sa = this.magicpos2val.renderer.material.color;
        sa.a = s;
        this.magicpos2val.renderer.material.color = sa;
        yield return new UnityEngine.WaitForSeconds(0.75f);
        if (this.scoreblink)
            this.StartCoroutine_Auto(this.pos2off());
        yield break;
    }
    /// <summary>
    /// Same 0.25 second hidden phase as pos1off, for the place 2 labels.
    /// </summary>
    public virtual System.Collections.IEnumerator pos2off()
    {
        int a;
        UnityEngine.Color y;
        int s;
        UnityEngine.Color sa;
        a = 0;
        y = this.magicpos2name.renderer.material.color;
        y.a = a;
        this.magicpos2name.renderer.material.color = y;
        s = 0;
        sa = this.magicpos2val.renderer.material.color;
        sa.a = s;
        this.magicpos2val.renderer.material.color = sa;
        yield return new UnityEngine.WaitForSeconds(0.25f);
        this.StartCoroutine_Auto(this.pos2on());
        yield break;
    }
    /// <summary>
    /// Visible phase for the place 3 labels.
    /// </summary>
    public virtual System.Collections.IEnumerator pos3on()
    {
        int a;
        UnityEngine.Color y;
        int s;
        UnityEngine.Color sa;
        a = 1;
        y = this.magicpos3name.renderer.material.color;
        y.a = a;
        this.magicpos3name.renderer.material.color = y;
        s = 1;
        sa = this.magicpos3val.renderer.material.color;
        sa.a = s;
        this.magicpos3val.renderer.material.color = sa;
        yield return new UnityEngine.WaitForSeconds(0.75f);
        if (this.scoreblink)
            this.StartCoroutine_Auto(this.pos3off());
        yield break;
    }
    /// <summary>
    /// Hidden phase for the place 3 labels.
    /// </summary>
    public virtual System.Collections.IEnumerator pos3off()
    {
        int a;
        UnityEngine.Color y;
        int s;
        UnityEngine.Color sa;
        a = 0;
        y = this.magicpos3name.renderer.material.color;
        y.a = a;
        this.magicpos3name.renderer.material.color = y;
        s = 0;
        sa = this.magicpos3val.renderer.material.color;
        sa.a = s;
        this.magicpos3val.renderer.material.color = sa;
        yield return new UnityEngine.WaitForSeconds(0.25f);
        this.StartCoroutine_Auto(this.pos3on());
        yield break;
    }
    /// <summary>
    /// Visible phase for the place 4 labels.
    /// </summary>
    public virtual System.Collections.IEnumerator pos4on()
    {
        int a;
        UnityEngine.Color y;
        int s;
        UnityEngine.Color sa;
        a = 1;
        y = this.magicpos4name.renderer.material.color;
        y.a = a;
        this.magicpos4name.renderer.material.color = y;
        s = 1;
        sa = this.magicpos4val.renderer.material.color;
        sa.a = s;
        this.magicpos4val.renderer.material.color = sa;
        yield return new UnityEngine.WaitForSeconds(0.75f);
        if (this.scoreblink)
            this.StartCoroutine_Auto(this.pos4off());
        yield break;
    }
    /// <summary>
    /// Hidden phase for the place 4 labels.
    /// </summary>
    public virtual System.Collections.IEnumerator pos4off()
    {
        int a;
        UnityEngine.Color y;
        int s;
        UnityEngine.Color sa;
        a = 0;
        y = this.magicpos4name.renderer.material.color;
        y.a = a;
        this.magicpos4name.renderer.material.color = y;
        s = 0;
        sa = this.magicpos4val.renderer.material.color;
        sa.a = s;
        this.magicpos4val.renderer.material.color = sa;
        yield return new UnityEngine.WaitForSeconds(0.25f);
        this.StartCoroutine_Auto(this.pos4on());
        yield break;
    }
    /// <summary>
    /// Visible phase for the place 5 labels.
    /// </summary>
    public virtual System.Collections.IEnumerator pos5on()
    {
        int a;
        UnityEngine.Color y;
        int s;
        UnityEngine.Color sa;
        a = 1;
        y = this.magicpos5name.renderer.material.color;
        y.a = a;
        this.magicpos5name.renderer.material.color = y;
        s = 1;
        sa = this.magicpos5val.renderer.material.color;
        sa.a = s;
        this.magicpos5val.renderer.material.color = sa;
        yield return new UnityEngine.WaitForSeconds(0.75f);
        if (this.scoreblink)
            this.StartCoroutine_Auto(this.pos5off());
        yield break;
    }
    /// <summary>
    /// Hidden phase for the place 5 labels.
    /// </summary>
    public virtual System.Collections.IEnumerator pos5off()
    {
        int a;
        UnityEngine.Color y;
        int s;
        UnityEngine.Color sa;
        a = 0;
        y = this.magicpos5name.renderer.material.color;
        y.a = a;
        this.magicpos5name.renderer.material.color = y;
        s = 0;
        sa = this.magicpos5val.renderer.material.color;
        sa.a = s;
        this.magicpos5val.renderer.material.color = sa;
        yield return new UnityEngine.WaitForSeconds(0.25f);
        this.StartCoroutine_Auto(this.pos5on());
        yield break;
    }
    /// <summary>
    /// Inserts the current credit and player name into the table and refreshes the labels. The
    /// table is expected to be sorted from highest to lowest, and each branch keeps that order.
    /// Because the tests use &gt;=, a credit equal to an existing entry goes above it.
    /// </summary>
    public virtual void hsmagiccheck()
    {
        if (GameInit.credit >= GameInit.magicpos1val) {
            // Copies run from the bottom up, so each entry is moved before it is overwritten. The
            // old fifth entry is discarded.
            GameInit.magicpos5val = GameInit.magicpos4val;
            GameInit.magicpos5name = GameInit.magicpos4name;
            GameInit.magicpos4val = GameInit.magicpos3val;
            GameInit.magicpos4name = GameInit.magicpos3name;
            GameInit.magicpos3val = GameInit.magicpos2val;
            GameInit.magicpos3name = GameInit.magicpos2name;
            GameInit.magicpos2val = GameInit.magicpos1val;
            GameInit.magicpos2name = GameInit.magicpos1name;
            GameInit.magicpos1val = GameInit.credit;
            GameInit.magicpos1name = GameInit.playername;
            this.StartCoroutine_Auto(this.pos1on());
        }
        // The strict < test against the value the previous branch may have just written stops a
        // second branch from firing. After branch 1 sets magicpos1val to the credit, credit <
        // magicpos1val is false, so at most one place is taken.
        if (GameInit.credit < GameInit.magicpos1val && GameInit.credit >= GameInit.magicpos2val) {
            GameInit.magicpos5val = GameInit.magicpos4val;
            GameInit.magicpos5name = GameInit.magicpos4name;
            GameInit.magicpos4val = GameInit.magicpos3val;
            GameInit.magicpos4name = GameInit.magicpos3name;
            GameInit.magicpos3val = GameInit.magicpos2val;
            GameInit.magicpos3name = GameInit.magicpos2name;
            GameInit.magicpos2val = GameInit.credit;
            GameInit.magicpos2name = GameInit.playername;
            this.StartCoroutine_Auto(this.pos2on());
        }
        // Example: with values 500, 400, 300, 200, 100 and a credit of 350, branches 1 and 2 fail
        // because 350 is below 400. This branch stores 350 in place 3 and moves 300 and 200 down
        // to places 4 and 5. Branch 4 then fails because 350 < 350 is false.
        if (GameInit.credit < GameInit.magicpos2val && GameInit.credit >= GameInit.magicpos3val) {
            GameInit.magicpos5val = GameInit.magicpos4val;
            GameInit.magicpos5name = GameInit.magicpos4name;
            GameInit.magicpos4val = GameInit.magicpos3val;
            GameInit.magicpos4name = GameInit.magicpos3name;
            GameInit.magicpos3val = GameInit.credit;
            GameInit.magicpos3name = GameInit.playername;
            this.StartCoroutine_Auto(this.pos3on());
        }
        if (GameInit.credit < GameInit.magicpos3val && GameInit.credit >= GameInit.magicpos4val) {
            GameInit.magicpos5val = GameInit.magicpos4val;
            GameInit.magicpos5name = GameInit.magicpos4name;
            GameInit.magicpos4val = GameInit.credit;
            GameInit.magicpos4name = GameInit.playername;
            this.StartCoroutine_Auto(this.pos4on());
        }
        // If the credit is below magicpos5val, no branch runs, the table is unchanged and no blink
        // starts.
        if (GameInit.credit < GameInit.magicpos4val && GameInit.credit >= GameInit.magicpos5val) {
            GameInit.magicpos5val = GameInit.credit;
            GameInit.magicpos5name = GameInit.playername;
            this.StartCoroutine_Auto(this.pos5on());
        }
        // The labels are refreshed even when the table did not change, so they always match the
        // GameInit fields after this call.
        this.magicpos1name.text = GameInit.magicpos1name;
        this.magicpos2name.text = GameInit.magicpos2name;
        this.magicpos3name.text = GameInit.magicpos3name;
        this.magicpos4name.text = GameInit.magicpos4name;
        this.magicpos5name.text = GameInit.magicpos5name;
        this.magicpos1val.text = GameInit.magicpos1val.ToString();
        this.magicpos2val.text = GameInit.magicpos2val.ToString();
        this.magicpos3val.text = GameInit.magicpos3val.ToString();
        this.magicpos4val.text = GameInit.magicpos4val.ToString();
        this.magicpos5val.text = GameInit.magicpos5val.ToString();
    }
}
