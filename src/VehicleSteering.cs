/*
 * Each frame, turns the object about its y axis by Horizontal input times rotateSpeed degrees;
 * with the default of 3, full input turns it 3 degrees per frame.
 */
using System;
using UnityEngine;

[Serializable]
public class VehicleSteering : MonoBehaviour
{
    public float rotateSpeed;
    public float speed;

    public VehicleSteering()
    {
        speed = 1f;
        rotateSpeed = 3f;
    }

    public virtual void Update()
    {
        CharacterController controller = (CharacterController) GetComponent(typeof (CharacterController));
        transform.Rotate(0f, Input.GetAxis("Horizontal") * rotateSpeed, 0f);
    }
}
