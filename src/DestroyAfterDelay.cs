/*
 * Destroys this object five seconds after its Start runs.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyAfterDelay : MonoBehaviour
{
    public virtual void Start()
    {
        Destroy(gameObject, 5f);
    }
}
