/*
 * Right-click launches a Missle copy from Spawn along its forward axis at speed; every frame Spawn
 * is also turned to face the point under the mouse cursor.
 */
using System;
using UnityEngine;

[Serializable]
public class MissileLauncher : MonoBehaviour
{
    public int speed;
    public Transform Spawn;
    public Rigidbody Missle;
    private Ray ray;
    private RaycastHit hit;
    public int waitTime;
    public virtual void Update()
    {
        if(Input.GetKeyDown(KeyCode.Mouse1))
        {
            Rigidbody clone = (Rigidbody) Instantiate(Missle, Spawn.position, Spawn.rotation);
            clone.velocity = Spawn.forward * speed;
        }
        // Aim is set after firing, so a shot uses the previous frame's aim; if the ray hits
        // nothing, Spawn keeps its direction.
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if(Physics.Raycast(ray, out hit))
        {
            Spawn.transform.LookAt(hit.point);
        }
    }
}
