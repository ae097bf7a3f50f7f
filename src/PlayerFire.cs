/*
 * Hands play off after the first enemy group. Start hides the second ship, the second helicopter
 * and its enemy, and disables PlayerFire1. Once Enemy has no active CapsuleCollider children left,
 * Update enables PlayerFire1, swaps FPSShip1 for Heli2 and schedules ActivateShip2 three seconds
 * later.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerFire : MonoBehaviour
{
	public bool isAddShow;

	public GameObject level1FireEffect;

	public PlayerFire1 playerfire1;

	public GameObject Enemy;

	public GameObject FPSShip1;

	public GameObject FPSShip2;

	public GameObject Heli2;

	public int collectionEnemy;

	public GameObject Heli2Enemy;

	public virtual void Start()
	{
		isAddShow = false;
		playerfire1.enabled = false;
		level1FireEffect.SetActive(false);
		collectionEnemy = 0;
		Heli2.SetActive(false);
		FPSShip2.SetActive(false);
		Heli2Enemy.SetActive(false);
	}

	public virtual void ActivateShip2()
	{
		Heli2.SetActive(false);
		FPSShip2.SetActive(true);
		Heli2Enemy.SetActive(true);
		level1FireEffect.SetActive(true);
	}

	public virtual void Update()
	{
		// The test repeats every frame after the enemies are gone, so ActivateShip2 is queued and
		// collectionEnemy incremented once per frame until PlayerFire1 disables this component.
		if (Enemy.GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0)
		{
			playerfire1.enabled = true;
			FPSShip1.SetActive(false);
			Heli2.SetActive(true);
			print("Ship Enemy Die Now");
			Invoke("ActivateShip2", 3f);
			if (!isAddShow)
			{
				isAddShow = true;
			}
			collectionEnemy++;
		}
	}
}
