/*
 * Sets the local rotation straight from input each frame, keeping y: x becomes -60 times
 * Horizontal and z becomes 45 times Vertical. For example, Horizontal 1 and Vertical -0.5 give x
 * -60 and z -22.5.
 */
using System;
using UnityEngine;

[Serializable]
public class PlaneTiltController : MonoBehaviour
{
    public virtual void Update()
    {
        float vertical = Input.GetAxis("Vertical");
        float horizontal = Input.GetAxis("Horizontal");
        float xAngle = -horizontal * 60;
        Vector3 angles = transform.localEulerAngles;
        angles.x = xAngle;
        transform.localEulerAngles = angles;
        float zAngle = vertical * 45;
        Vector3 angles2 = transform.localEulerAngles;
        angles2.z = zAngle;
        transform.localEulerAngles = angles2;
    }
}
