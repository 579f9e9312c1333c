/*
 * Wraps a checkline8 instance in an enumerable of WaitForSeconds values, where each enumeration
 * builds a new enumerator tied to that same instance.
 */
using System;
using Boo;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class checkline8 : MonoBehaviour
{
    [Serializable]
    internal sealed partial class WaitSequence : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal checkline8 Owner;

        public WaitSequence(checkline8 self_)
        {
            Owner = self_;
        }

        /// <summary>
        /// Each call returns a fresh enumerator, so separate loops over one WaitSequence start
        /// independently but all work against the same Owner.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator() => new WaitSequenceEnumerator(Owner);

        [Serializable]
        internal sealed partial class WaitSequenceEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal checkline8 Owner;

            public WaitSequenceEnumerator(checkline8 self_)
            {
                Owner = self_;
            }
        }
    }
}
