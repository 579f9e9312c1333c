/*
 * Builds serializable generators of WaitForSeconds values tied to one checkline1 component: the
 * generator stores its owner and passes that same owner to each enumerator it creates, so every
 * enumeration works against one shared component.
 */
using System;

public partial class checkline1 : UnityEngine.MonoBehaviour
{
    [Serializable]
    internal sealed partial class WaitForSecondsGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal checkline1 Owner;
        
        public WaitForSecondsGenerator(checkline1 self_)
        {
            this.Owner = self_;
        }
        
        /// <summary>
        /// Each call returns a fresh enumerator object carrying the stored owner; a null owner is
        /// passed along unchecked.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new WaitForSecondsEnumerator(this.Owner);
        }
        
        [Serializable]
        internal sealed partial class WaitForSecondsEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal checkline1 Owner;
            
            public WaitForSecondsEnumerator(checkline1 self_)
            {
                this.Owner = self_;
            }
        }
    }
}
