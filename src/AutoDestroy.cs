/*
 * Counts time down every frame and destroys this GameObject once it goes below zero.
 */
using UnityEngine;

public class AutoDestroy : MonoBehaviour {
	public float time;

	public virtual void Update () {
		time -= Time.deltaTime;
		if (time < 0){
			Destroy(gameObject);
		}

			}
}
