using UnityEngine;

public class positionscript : MonoBehaviour
{
public void Start () {
}
public void Update () {
	// Only acts while the root object is below height 10.
	if(transform.root.gameObject.transform.position.y<10)
	{
	    Debug.Log("Here");
		int zValue=0;
		Quaternion rot=gameObject.transform.rotation;
		// Sets a raw quaternion component, not an Euler angle; the quaternion is not
		// re-normalised.
		rot.y=zValue;
		gameObject.transform.rotation=rot;
	}
}
}
