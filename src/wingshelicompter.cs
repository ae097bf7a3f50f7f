/*
 * Spins the object about its local Y axis at 50 degrees per second, independent of frame rate.
 */
using UnityEngine;

public class wingshelicompter : MonoBehaviour
{
private float time;
private int seconds;
private bool bool1;
private bool bool2;
public void Start () {
}
public void Update () {
   transform.Rotate(0,Time.deltaTime*50, 0);

}
}
