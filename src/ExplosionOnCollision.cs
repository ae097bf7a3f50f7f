/*
 * On a collision, spawns the explosion prefab at the first contact point with its up axis turned
 * onto that contact's normal, then destroys this object at once.
 */
using System;
using UnityEngine;

[Serializable]
public class ExplosionOnCollision : MonoBehaviour
{
    public Transform explosionPrefab;
    public virtual void OnCollisionEnter(Collision collision)
    {
        ContactPoint contactPoint = collision.contacts[0];
        Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contactPoint.normal);
        Instantiate(explosionPrefab, contactPoint.point, rotation);
        Destroy(gameObject, 0f);
    }
}
