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
		Vector3 rot=gameObject.transform.eulerAngles;
		// Clears the yaw angle and keeps the other two.
		rot.y=0;
		gameObject.transform.eulerAngles=rot;
	}
}
}
