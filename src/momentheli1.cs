/*
 * Circles at 5 units per second but yaws +10 degrees per second, the opposite turn, gated by the
 * ActivateHeli1 key that moment_heli1 also reads.
 */
using UnityEngine;

public class momentheli1 : MonoBehaviour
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
	   transform.Translate(0,0,Time.deltaTime*5);
	   transform.Rotate(0,Time.deltaTime*10, 0);
	   
	}

}
}
