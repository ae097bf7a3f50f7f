/*
 * Sets the local y angle directly to Horizontal input times Turn, so input 0.5 with Turn 30 gives
 * 15 degrees. While Right Alt is held, also pushes plane along its own z axis.
 */
using System;
using UnityEngine;

[Serializable]
public class WheelSteering : MonoBehaviour
{
    public int Turn;
    public Transform Wheel;
    public Rigidbody plane;

    public virtual void Update()
    {
        float angle = Input.GetAxis("Horizontal");
        float turnAngle = angle*Turn;
        Vector3 vector = transform.localEulerAngles;
        vector.y = turnAngle;
        transform.localEulerAngles = vector;
        if(Input.GetKey(KeyCode.RightAlt))
            plane.rigidbody.AddRelativeForce(0f, 0f, 2f);
    }
}
