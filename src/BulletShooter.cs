/*
 * When Fire1 is pressed, spawns a bullet copy at the muzzle's position and rotation, then sets its
 * velocity to the muzzle's forward axis times speed.
 */
using System;
using UnityEngine;

[Serializable]
public class BulletShooter : MonoBehaviour
{
    public Rigidbody bullet;
    public Transform muzzlePoint;
    public float speed = 10f;

    public virtual void Update()
    {
        if(Input.GetButtonDown("Fire1"))
        {
            Rigidbody clone = (Rigidbody) Instantiate(bullet, muzzlePoint.position, muzzlePoint.rotation);
            clone.velocity = muzzlePoint.forward * speed;
        }
    }
}
