/*
 * Exposes a sequence of WaitForSeconds values as a Boo.Lang generator nested in a MonoBehaviour,
 * where every enumeration builds a new enumerator that carries the owning runner given to the
 * generator's constructor.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using Boo.Lang;

public partial class CoroutineRunner4 : MonoBehaviour
{
    [Serializable]
    internal sealed partial class WaitForSecondsGenerator : GenericGenerator<WaitForSeconds>
    {
        internal CoroutineRunner4 Owner;

        public WaitForSecondsGenerator(CoroutineRunner4 owner)
        {
            Owner = owner;
        }

        /// <summary>
        /// Each call returns a new enumerator object, and only the Owner reference is passed along
        /// to it.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new WaitForSecondsEnumerator(Owner);
        }

        [Serializable]
        internal sealed partial class WaitForSecondsEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal CoroutineRunner4 Owner;

            public WaitForSecondsEnumerator(CoroutineRunner4 owner)
            {
                Owner = owner;
            }
        }
    }
}
