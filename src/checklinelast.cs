/*
 * Starts the assigned ScatterBoard's checkscatter coroutine whenever checkline15 is called.
 */
using UnityEngine;

[System.Serializable]
public class checklinelast : MonoBehaviour
{
    public ScatterBoard scatter;

    public checklinelast()
    {
    }

    public virtual void checkline15()
    {
        // The coroutine runs on scatter, not on this component, so scatter must be assigned first.
        scatter.StartCoroutine_Auto(scatter.checkscatter());
    }

    public virtual void Main()
    {
    }
}
