/*
 * Spawns thirteen enemies from prefabs at named origin points, keeps them as children of one ship
 * object, and respawns each one after it is destroyed until its respawn count reaches a shared
 * limit. Start places the first wave. Update watches each slot's live instance and schedules the
 * matching TopEnemyInvoke method by name, with a delay set per slot. That method spawns the
 * replacement, re-arms the slot's flag and raises its counter. Slots share nothing but enemylimit
 * and the parent ship; each slot's instance field, flag and counter act together.
 */
using System;
using UnityEngine;

[Serializable]
public class Enemy_Instantiate : MonoBehaviour
{
	/// <summary>
	/// Respawns done so far for slot 1. Each countN is raised only by TopEnemyInvokeN and compared
	/// with enemylimit in Update; as a public field it can also be set in the Inspector, which
	/// changes how many respawns remain.
	/// </summary>
	public int count1;

	public int count2;

	public int count3;

	public int count4;

	public int count5;

	public int count6;

	public int count7;

	public int count8;

	public int count9;

	public int count10;

	public int count11;

	public int count12;

	public int count13;

	/// <summary>
	/// Respawn cap per slot, 2 by default. Update compares countN == enemylimit for equality, so a
	/// slot stops respawning exactly when its counter reaches this value.
	/// </summary>
	public int enemylimit;

	/// <summary>
	/// Parent for every spawned enemy, so their transforms move with this object; it must be
	/// assigned before Start, or the parenting lines throw.
	/// </summary>
	public GameObject EnemyShip3;

	/// <summary>
	/// Prefab for slot 1. Each enemyN is spawned at the scene object named Enemy_Origin_ptN, looked
	/// up with GameObject.Find on every spawn, so those objects must exist and be active in the
	/// scene.
	/// </summary>
	public GameObject enemy1;

	public GameObject enemy2;

	public GameObject enemy3;

	public GameObject enemy4;

	public GameObject enemy5;

	public GameObject enemy6;

	public GameObject enemy7;

	public GameObject enemy8;

	public GameObject enemy9;

	public GameObject enemy10;

	public GameObject enemy11;

	public GameObject enemy12;

	public GameObject enemy13;

	/// <summary>
	/// Live instance of slot 1. Once Unity destroys it, it compares equal to null, and Update uses
	/// that to detect that the slot needs a respawn.
	/// </summary>
	private GameObject enemyIns1;

	private GameObject enemyIns2;

	private GameObject enemyIns3;

	private GameObject enemyIns4;

	private GameObject enemyIns5;

	private GameObject enemyIns6;

	private GameObject enemyIns7;

	private GameObject enemyIns8;

	private GameObject enemyIns9;

	private GameObject enemyIns10;

	private GameObject enemyIns11;

	private GameObject enemyIns12;

	private GameObject enemyIns13;

	/// <summary>
	/// Arming flag for slot 1: true means no respawn is pending. Update clears it when it schedules
	/// TopEnemyInvoke1, so only one respawn is queued per destruction; TopEnemyInvoke1 sets it
	/// again.
	/// </summary>
	public bool startInsEnemy1;

	public bool startInsEnemy2;

	public bool startInsEnemy3;

	public bool startInsEnemy4;

	public bool startInsEnemy5;

	public bool startInsEnemy6;

	public bool startInsEnemy7;

	public bool startInsEnemy8;

	public bool startInsEnemy9;

	public bool startInsEnemy10;

	public bool startInsEnemy11;

	public bool startInsEnemy12;

	public bool startInsEnemy13;

	public Enemy_Instantiate()
	{
		// Defaults set at construction; values serialized on the component in the scene or prefab
		// replace them when it loads.
		this.enemylimit = 2;
		this.startInsEnemy1 = true;
		this.startInsEnemy2 = true;
		this.startInsEnemy3 = true;
		this.startInsEnemy4 = true;
		this.startInsEnemy5 = true;
		this.startInsEnemy6 = true;
		this.startInsEnemy7 = true;
		this.startInsEnemy8 = true;
		this.startInsEnemy9 = true;
		this.startInsEnemy10 = true;
		this.startInsEnemy11 = true;
		this.startInsEnemy12 = true;
		this.startInsEnemy13 = true;
	}

	// Use this for initialization
	public virtual void Start()
	{
		// Initial wave, one enemy per slot at its origin point. These spawns leave every countN
		// untouched, so the limit counts only later respawns.
		this.enemyIns1 = (GameObject)Instantiate(this.enemy1, GameObject.Find("Enemy_Origin_pt1").transform.position, Quaternion.identity);
		this.enemyIns1.transform.parent = this.EnemyShip3.transform;
		this.enemyIns2 = (GameObject)Instantiate(this.enemy2, GameObject.Find("Enemy_Origin_pt2").transform.position, Quaternion.identity);
		this.enemyIns2.transform.parent = this.EnemyShip3.transform;
		this.enemyIns3 = (GameObject)Instantiate(this.enemy3, GameObject.Find("Enemy_Origin_pt3").transform.position, Quaternion.identity);
		this.enemyIns3.transform.parent = this.EnemyShip3.transform;
		this.enemyIns4 = (GameObject)Instantiate(this.enemy4, GameObject.Find("Enemy_Origin_pt4").transform.position, Quaternion.identity);
		this.enemyIns4.transform.parent = this.EnemyShip3.transform;
		this.enemyIns5 = (GameObject)Instantiate(this.enemy5, GameObject.Find("Enemy_Origin_pt5").transform.position, Quaternion.identity);
		this.enemyIns5.transform.parent = this.EnemyShip3.transform;
		this.enemyIns6 = (GameObject)Instantiate(this.enemy6, GameObject.Find("Enemy_Origin_pt6").transform.position, Quaternion.identity);
		this.enemyIns6.transform.parent = this.EnemyShip3.transform;
		this.enemyIns7 = (GameObject)Instantiate(this.enemy7, GameObject.Find("Enemy_Origin_pt7").transform.position, Quaternion.identity);
		this.enemyIns7.transform.parent = this.EnemyShip3.transform;
		this.enemyIns8 = (GameObject)Instantiate(this.enemy8, GameObject.Find("Enemy_Origin_pt8").transform.position, Quaternion.identity);
		this.enemyIns8.transform.parent = this.EnemyShip3.transform;
		this.enemyIns9 = (GameObject)Instantiate(this.enemy9, GameObject.Find("Enemy_Origin_pt9").transform.position, Quaternion.identity);
		this.enemyIns9.transform.parent = this.EnemyShip3.transform;
		this.enemyIns10 = (GameObject)Instantiate(this.enemy10, GameObject.Find("Enemy_Origin_pt10").transform.position, Quaternion.identity);
		this.enemyIns10.transform.parent = this.EnemyShip3.transform;
		this.enemyIns11 = (GameObject)Instantiate(this.enemy11, GameObject.Find("Enemy_Origin_pt11").transform.position, Quaternion.identity);
		this.enemyIns11.transform.parent = this.EnemyShip3.transform;
		this.enemyIns12 = (GameObject)Instantiate(this.enemy12, GameObject.Find("Enemy_Origin_pt12").transform.position, Quaternion.identity);
		this.enemyIns12.transform.parent = this.EnemyShip3.transform;
		this.enemyIns13 = (GameObject)Instantiate(this.enemy13, GameObject.Find("Enemy_Origin_pt13").transform.position, Quaternion.identity);
		this.enemyIns13.transform.parent = this.EnemyShip3.transform;
	}

	// Update is called once per frame
	public virtual void Update()
	{
		// With enemylimit 2: slot 1 is destroyed while the flag is true, so TopEnemyInvoke1 is
		// queued for 4 seconds and the flag is cleared; after it runs count1 is 1. The same
		// happens once more, leaving count1 at 2. On the third destruction this branch still
		// queues a call, but on the next frame the flag is false, so the else branch sees count1
		// == 2 and cancels it; the flag then stays false and the slot is never refilled.
		if (this.enemyIns1 == null && this.startInsEnemy1)
		{
			// Invoke and CancelInvoke find the method by its string name, so renaming a
			// TopEnemyInvoke method stops that slot from respawning.
			this.Invoke("TopEnemyInvoke1", 4f);
			this.startInsEnemy1 = false;
		}
		else if (this.count1 == this.enemylimit)
		{
			// While the enemy is alive at the limit this runs every frame with nothing pending and
			// has no effect; it matters only on the frame after a respawn was queued at the limit.
			this.CancelInvoke("TopEnemyInvoke1");
		}
		// Slots 2 to 13 repeat the slot 1 pattern; only the delay differs, from 1 second for slots
		// 2 and 13 up to 8 seconds for slots 7 to 12.
		if (this.enemyIns2 == null && this.startInsEnemy2)
		{
			this.Invoke("TopEnemyInvoke2", 1f);
			this.startInsEnemy2 = false;
		}
		else if (this.count2 == this.enemylimit)
		{
			this.CancelInvoke("TopEnemyInvoke2");
		}
		if (this.enemyIns3 == null && this.startInsEnemy3)
		{
			this.Invoke("TopEnemyInvoke3", 6f);
			this.startInsEnemy3 = false;
		}
		else if (this.count3 == this.enemylimit)
		{
			this.CancelInvoke("TopEnemyInvoke3");
		}
		if (this.enemyIns4 == null && this.startInsEnemy4)
		{
			this.Invoke("TopEnemyInvoke4", 4f);
			this.startInsEnemy4 = false;
		}
		else if (this.count4 == this.enemylimit)
		{
			this.CancelInvoke("TopEnemyInvoke4");
		}
		if (this.enemyIns5 == null && this.startInsEnemy5)
		{
			this.Invoke("TopEnemyInvoke5", 4f);
			this.startInsEnemy5 = false;
		}
		else if (this.count5 == this.enemylimit)
		{
			this.CancelInvoke("TopEnemyInvoke5");
		}
		if (this.enemyIns6 == null && this.startInsEnemy6)
		{
			this.Invoke("TopEnemyInvoke6", 4f);
			this.startInsEnemy6 = false;
		}
		else if (this.count6 == this.enemylimit)
		{
			this.CancelInvoke("TopEnemyInvoke6");
		}
		if (this.enemyIns7 == null && this.startInsEnemy7)
		{
			this.Invoke("TopEnemyInvoke7", 8f);
			this.startInsEnemy7 = false;
		}
		else if (this.count7 == this.enemylimit)
		{
			this.CancelInvoke("TopEnemyInvoke7");
		}
		if (this.enemyIns8 == null && this.startInsEnemy8)
		{
			this.Invoke("TopEnemyInvoke8", 8f);
			this.startInsEnemy8 = false;
		}
		else if (this.count8 == this.enemylimit)
		{
			this.CancelInvoke("TopEnemyInvoke8");
		}
		if (this.enemyIns9 == null && this.startInsEnemy9)
		{
			this.Invoke("TopEnemyInvoke9", 8f);
			this.startInsEnemy9 = false;
		}
		else if (this.count9 == this.enemylimit)
		{
			this.CancelInvoke("TopEnemyInvoke9");
		}
		if (this.enemyIns10 == null && this.startInsEnemy10)
		{
			this.Invoke("TopEnemyInvoke10", 8f);
			this.startInsEnemy10 = false;
		}
		else if (this.count10 == this.enemylimit)
		{
			this.CancelInvoke("TopEnemyInvoke10");
		}
		if (this.enemyIns11 == null && this.startInsEnemy11)
		{
			this.Invoke("TopEnemyInvoke11", 8f);
			this.startInsEnemy11 = false;
		}
		else if (this.count11 == this.enemylimit)
		{
			this.CancelInvoke("TopEnemyInvoke11");
		}
		if (this.enemyIns12 == null && this.startInsEnemy12)
		{
			this.Invoke("TopEnemyInvoke12", 8f);
			this.startInsEnemy12 = false;
		}
		else if (this.count12 == this.enemylimit)
		{
			this.CancelInvoke("TopEnemyInvoke12");
		}
		if (this.enemyIns13 == null && this.startInsEnemy13)
		{
			this.Invoke("TopEnemyInvoke13", 1f);
			this.startInsEnemy13 = false;
		}
		else if (this.count13 == this.enemylimit)
		{
			this.CancelInvoke("TopEnemyInvoke13");
		}
	}

	// Top Enemy Invoke
	public virtual void TopEnemyInvoke1()
	{
		// Respawn for slot 1, reached through Invoke from Update. It repeats the spawn and
		// parenting from Start, so the replacement appears at the same origin point under the same
		// parent.
		this.enemyIns1 = (GameObject)Instantiate(this.enemy1, GameObject.Find("Enemy_Origin_pt1").transform.position, Quaternion.identity);
		this.enemyIns1.transform.parent = this.EnemyShip3.transform;
		// Re-arming here, and not in Update, keeps a second respawn from being queued while this
		// one is still waiting.
		this.startInsEnemy1 = true;
		// Raised after the spawn, so the counter equals the number of respawns completed for this
		// slot.
		this.count1++;
	}

	public virtual void TopEnemyInvoke2()
	{
		this.enemyIns2 = (GameObject)Instantiate(this.enemy2, GameObject.Find("Enemy_Origin_pt2").transform.position, Quaternion.identity);
		this.enemyIns2.transform.parent = this.EnemyShip3.transform;
		this.startInsEnemy2 = true;
		this.count2++;
	}

	public virtual void TopEnemyInvoke3()
	{
		this.enemyIns3 = (GameObject)Instantiate(this.enemy3, GameObject.Find("Enemy_Origin_pt3").transform.position, Quaternion.identity);
		this.enemyIns3.transform.parent = this.EnemyShip3.transform;
		this.startInsEnemy3 = true;
		this.count3++;
	}

	public virtual void TopEnemyInvoke4()
	{
		this.enemyIns4 = (GameObject)Instantiate(this.enemy4, GameObject.Find("Enemy_Origin_pt4").transform.position, Quaternion.identity);
		this.enemyIns4.transform.parent = this.EnemyShip3.transform;
		this.startInsEnemy4 = true;
		this.count4++;
	}

	public virtual void TopEnemyInvoke5()
	{
		this.enemyIns5 = (GameObject)Instantiate(this.enemy5, GameObject.Find("Enemy_Origin_pt5").transform.position, Quaternion.identity);
		this.enemyIns5.transform.parent = this.EnemyShip3.transform;
		this.startInsEnemy5 = true;
		this.count5++;
	}

	public virtual void TopEnemyInvoke6()
	{
		this.enemyIns6 = (GameObject)Instantiate(this.enemy6, GameObject.Find("Enemy_Origin_pt6").transform.position, Quaternion.identity);
		this.enemyIns6.transform.parent = this.EnemyShip3.transform;
		this.startInsEnemy6 = true;
		this.count6++;
	}

	public virtual void TopEnemyInvoke7()
	{
		this.enemyIns7 = (GameObject)Instantiate(this.enemy7, GameObject.Find("Enemy_Origin_pt7").transform.position, Quaternion.identity);
		this.enemyIns7.transform.parent = this.EnemyShip3.transform;
		this.startInsEnemy7 = true;
		this.count7++;
	}

	public virtual void TopEnemyInvoke8()
	{
		this.enemyIns8 = (GameObject)Instantiate(this.enemy8, GameObject.Find("Enemy_Origin_pt8").transform.position, Quaternion.identity);
		this.enemyIns8.transform.parent = this.EnemyShip3.transform;
		this.startInsEnemy8 = true;
		this.count8++;
	}

	public virtual void TopEnemyInvoke9()
	{
		this.enemyIns9 = (GameObject)Instantiate(this.enemy9, GameObject.Find("Enemy_Origin_pt9").transform.position, Quaternion.identity);
		this.enemyIns9.transform.parent = this.EnemyShip3.transform;
		this.startInsEnemy9 = true;
		this.count9++;
	}

	public virtual void TopEnemyInvoke10()
	{
		this.enemyIns10 = (GameObject)Instantiate(this.enemy10, GameObject.Find("Enemy_Origin_pt10").transform.position, Quaternion.identity);
		this.enemyIns10.transform.parent = this.EnemyShip3.transform;
		this.startInsEnemy10 = true;
		this.count10++;
	}

	public virtual void TopEnemyInvoke11()
	{
		this.enemyIns11 = (GameObject)Instantiate(this.enemy11, GameObject.Find("Enemy_Origin_pt11").transform.position, Quaternion.identity);
		this.enemyIns11.transform.parent = this.EnemyShip3.transform;
		this.startInsEnemy11 = true;
		this.count11++;
	}

	public virtual void TopEnemyInvoke12()
	{
		this.enemyIns12 = (GameObject)Instantiate(this.enemy12, GameObject.Find("Enemy_Origin_pt12").transform.position, Quaternion.identity);
		this.enemyIns12.transform.parent = this.EnemyShip3.transform;
		this.startInsEnemy12 = true;
		this.count12++;
	}

	public virtual void TopEnemyInvoke13()
	{
		// Last slot; with its 1 second delay it and slot 2 are refilled fastest, and like every
		// slot it stops after enemylimit respawns.
		this.enemyIns13 = (GameObject)Instantiate(this.enemy13, GameObject.Find("Enemy_Origin_pt13").transform.position, Quaternion.identity);
		this.enemyIns13.transform.parent = this.EnemyShip3.transform;
		this.startInsEnemy13 = true;
		this.count13++;
	}

	public virtual void Main()
	{
	}
}
