using UnityEngine;

[System.Serializable]
public class GunHandle : MonoBehaviour {
	/// <summary>
	/// Public, so Unity serializes it; defaults to zero.
	/// </summary>
	public int GunIndex = 0;
	/// <summary>
	/// Empty virtual hooks; subclasses override them.
	/// </summary>
	public virtual void Start () {
	
	}
	
	public virtual void Update () {
	
	}
	public virtual void Main () {
	}
}
