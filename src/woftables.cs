/// <summary>
/// Each frame, rotates this object so its forward axis faces target.
/// </summary>
[System.Serializable]
public class woftables : UnityEngine.MonoBehaviour {
public UnityEngine.Transform target;
public woftables() {
}
public virtual void Update() => transform.LookAt(target);
}
