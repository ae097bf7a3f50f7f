/*
 * Yaws the object at speed degrees per second, one way while A is held and the other way while D
 * is held; holding both cancels out.
 */
using System;
using UnityEngine;

[Serializable]
public class KeyboardYawRotator : MonoBehaviour
{
    public float speed = 50f;
    public virtual void Update()
    {
        if(Input.GetKey(KeyCode.A))
            transform.Rotate((Vector3.up * speed) * Time.deltaTime);
        if(Input.GetKey(KeyCode.D))
            transform.Rotate((-Vector3.up * speed) * Time.deltaTime);
    }
}
