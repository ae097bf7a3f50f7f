/*
 * While Q is held, moves the object one unit per frame along its own x axis.
 */
using System;
using UnityEngine;

[Serializable]
public class KeyboardXMover : MonoBehaviour
{
    public virtual void Update()
    {
        if(Input.GetKey(KeyCode.Q))
            transform.Translate(1f, 0f, 0f);
    }
}
