/*
 * Runs the second stage after PlayerFire enables it. Once EnemyLevel2 is active, it disables
 * PlayerFire and sets isLevelCleared one second later through SomeDelay. When that flag is set and
 * EnemyLevel2 has no CapsuleCollider children left, FPSShip2 is hidden, Heli3 is shown, and
 * ActivateShip2 is scheduled three seconds out.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerFire1 : MonoBehaviour
{
	public GameObject startHeli;

	public GameObject Enemy4;

	public GameObject enemyShipOne;

	public bool isLevelCleared;

	public GameObject EnemyLevel2;

	public GameObject FPSShip2;

	public GameObject FPSShip3;

	public GameObject Heli3;

	public int collectionEnemy;

	private bool Video_Ad;

	public PlayerFire playerfire;

	private bool VideoAdOne = true;

	private bool VideoAdTwo = true;

	public virtual void Start()
	{
		Enemy4.SetActive(false);
		isLevelCleared = false;
		collectionEnemy = 0;
		Heli3.SetActive(false);
		FPSShip3.SetActive(false);
	}

	public virtual void SomeDelay()
	{
		print("Level 1 Clear");
		isLevelCleared = true;
	}

	public virtual void ActivateShip2()
	{
		FPSShip3.SetActive(true);
		Enemy4.SetActive(true);
	}

	public virtual void Update()
	{
		// enemyShipOne must also be active, because an inactive object reports no colliders and
		// would match at once.
		if (enemyShipOne.GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && enemyShipOne.activeInHierarchy)
		{
			LevelXCleared();
		}
		if (EnemyLevel2.activeInHierarchy)
		{
			playerfire.enabled = false;
			// SomeDelay is queued every frame that EnemyLevel2 stays active; the first call runs
			// one second after it appears.
			Invoke("SomeDelay", 1f);
		}
		// The collider count ignores inactive children, so disabled enemies count as gone.
		if (isLevelCleared && EnemyLevel2.GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0)
		{
			FPSShip2.SetActive(false);
			Heli3.SetActive(true);
			LevelXCleared();
			Invoke("ActivateShip2", 3f);
			// collectionEnemy grows once per frame for as long as the clear condition holds.
			collectionEnemy++;
		}
	}

	public virtual void LevelXCleared()
	{
		VideoAdOne = false;
	}
}
