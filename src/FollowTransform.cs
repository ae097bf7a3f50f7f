/*
 * Copies targetTransform's position to this object every frame, and its forward direction too when
 * faceForward is set.
 */
using UnityEngine;

public class FollowTransform : MonoBehaviour
{
	public Transform targetTransform;
	public bool faceForward ;
	Transform thisTransform;

	
	public virtual void Start ()
	{
		thisTransform = transform;
	}

	public virtual void Update () {
		thisTransform.position = targetTransform.position;
		if(faceForward)
			thisTransform.forward = targetTransform.forward;
		
	}
}
