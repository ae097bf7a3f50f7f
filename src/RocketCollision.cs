/*
 * When the rocket hits something tagged Metal or Player, the first object named Rocket(Clone) is
 * destroyed, which may be a different clone; a Player hit also sets RocketSoldierAI.isRocketFire.
 */
using System;
using UnityEngine;

[Serializable]
public class RocketCollision : MonoBehaviour
{
	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Metal")
		{
			Destroy(GameObject.Find("Rocket(Clone)"));
		}
		if (collision.gameObject.tag == "Player")
		{
			Destroy(GameObject.Find("Rocket(Clone)"));
			RocketSoldierAI.isRocketFire = true;
		}
	}
}
