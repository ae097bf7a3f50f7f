/*
 * Moves the object 1.5 units along its own x axis every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class ConstantXMover : MonoBehaviour
{
    public virtual void Update()
    {
        transform.Translate(1.5f, 0f, 0f);
    }
}
