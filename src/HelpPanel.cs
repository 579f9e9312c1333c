using UnityEngine;

/// <summary>
/// The pick screen's help panel. guipickscreen holds it in a field and calls nothing on it.
/// </summary>
public class HelpPanel : MonoBehaviour {
}
