/*
 * Each frame the object moves forward along its local Z at 5 units per second while it yaws -10
 * degrees per second, so it flies a circle of radius about 5 / 0.1745 ≈ 28.6 units. Setting the
 * ActivateHeli key to anything but 1 stops it.
 */
using UnityEngine;

public class moment_heli : MonoBehaviour
{
private float time;
private int seconds;
private bool bool1;
private bool bool2;
public void Start () {
PlayerPrefs.SetInt("ActivateHeli",1);

}


public void Update () {
time += Time.deltaTime;
seconds = (int)(time /1);



	if( PlayerPrefs.GetInt("ActivateHeli")==1)
	{
	   transform.Translate(0,0,Time.deltaTime*5);
	   transform.Rotate(0,-Time.deltaTime*10, 0);
	   
	}

}
}
