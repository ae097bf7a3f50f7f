/*
 * Same circling motion at 2 units per second and -10 degrees per second, radius about 11.5 units,
 * gated by the ActivateHeli1 key.
 */
using UnityEngine;

public class moment_heli1 : MonoBehaviour
{
private float time;
private int seconds;
private bool bool1;
private bool bool2;
public void Start () {
PlayerPrefs.SetInt("ActivateHeli1",1);
}
public void Update () {
time += Time.deltaTime;
seconds = (int)(time /1);

	if( PlayerPrefs.GetInt("ActivateHeli1")==1)
	{
	   transform.Translate(0,0,Time.deltaTime*2);
	   transform.Rotate(0,-Time.deltaTime*10, 0);
	   
	}

}
}
