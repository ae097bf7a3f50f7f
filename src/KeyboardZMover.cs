/*
 * While Z is held, moves the object one unit per frame along its own x axis.
 */
using System;
using UnityEngine;

[Serializable]
public class KeyboardZMover : MonoBehaviour
{
    public virtual void Update()
    {
        if(Input.GetKey(KeyCode.Z))
            transform.Translate(1f, 0f, 0f);
    }
}
