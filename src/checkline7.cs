/*
 * Generates WaitForSeconds values on behalf of a checkline7 instance: the generator keeps its
 * owning component, and each GetEnumerator call builds a new enumerator bound to that same
 * component.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

public partial class checkline7 : MonoBehaviour
{
    [Serializable]
    internal sealed partial class DelayRoutine : GenericGenerator<WaitForSeconds>
    {
        internal checkline7 Owner;

        public DelayRoutine(checkline7 self_)
        {
            Owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            // Building a new enumerator on each call gives every enumeration its own object
            // instead of a shared one.
            return new DelayRoutineEnumerator(Owner);
        }

        [Serializable]
        internal sealed partial class DelayRoutineEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal checkline7 Owner;

            public DelayRoutineEnumerator(checkline7 self_)
            {
                Owner = self_;
            }
        }
    }
}
