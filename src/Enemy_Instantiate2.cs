/*
 * Keeps nineteen enemy slots filled under one parent ship, up to a respawn limit per slot. Start
 * spawns each slot's prefab once at its own named scene marker. Each frame, Update checks every
 * slot, and when a slot's instance has been destroyed it schedules that slot's TopEnemyInvoke
 * method by name after a fixed delay. That method respawns the prefab at the same marker, re-arms
 * the slot's flag and raises its counter. Update cancels a pending respawn once the counter equals
 * enemylimit. Fields sharing a number (enemyN, enemyInsN, startInsEnemyN, countN) all belong to
 * slot N.
 */
using System;
using UnityEngine;

[Serializable]
public class Enemy_Instantiate2 : MonoBehaviour
{
    /// <summary>
    /// Per-slot respawn counters. They start at zero and are raised only by the matching
    /// TopEnemyInvoke method, so Start's first spawns are not counted. They are public, so values
    /// set in the inspector also take part in the limit test in Update.
    /// </summary>
    public int count1;
    public int count10;
    public int count11;
    public int count12;
    public int count13;
    public int count14;
    public int count15;
    public int count16;
    public int count17;
    public int count18;
    public int count19;
    public int count2;
    public int count3;
    public int count4;
    public int count5;
    public int count6;
    public int count7;
    public int count8;
    public int count9;
    /// <summary>
    /// Respawns each slot may have. Update compares with ==, so with the default 2 a slot respawns
    /// twice and then stays empty. With 0, the first respawn is queued and then cancelled on the
    /// next frame. A limit already below a slot's count never matches, and that slot keeps
    /// respawning.
    /// </summary>
    public int enemylimit = 2;
    /// <summary>
    /// Parent of every spawned enemy, both in Start and in each respawn; if it is unassigned, the
    /// parenting lines throw after the enemy has already been created.
    /// </summary>
    public GameObject EnemyShip4;
    /// <summary>
    /// Prefabs for slots 1 to 19. Each slot always spawns its own prefab, both in Start and in its
    /// respawn method.
    /// </summary>
    public GameObject enemy1;
    public GameObject enemy10;
    public GameObject enemy11;
    public GameObject enemy12;
    public GameObject enemy13;
    public GameObject enemy14;
    public GameObject enemy15;
    public GameObject enemy16;
    public GameObject enemy17;
    public GameObject enemy18;
    public GameObject enemy19;
    public GameObject enemy2;
    public GameObject enemy3;
    public GameObject enemy4;
    public GameObject enemy5;
    public GameObject enemy6;
    public GameObject enemy7;
    public GameObject enemy8;
    public GameObject enemy9;
    /// <summary>
    /// The live instance of each slot, overwritten on each respawn. Unity's overloaded == makes a
    /// destroyed object compare equal to null, which is how Update notices that a slot has emptied.
    /// </summary>
    private GameObject enemyIns1;
    private GameObject enemyIns10;
    private GameObject enemyIns11;
    private GameObject enemyIns12;
    private GameObject enemyIns13;
    private GameObject enemyIns14;
    private GameObject enemyIns15;
    private GameObject enemyIns16;
    private GameObject enemyIns17;
    private GameObject enemyIns18;
    private GameObject enemyIns19;
    private GameObject enemyIns2;
    private GameObject enemyIns3;
    private GameObject enemyIns4;
    private GameObject enemyIns5;
    private GameObject enemyIns6;
    private GameObject enemyIns7;
    private GameObject enemyIns8;
    private GameObject enemyIns9;
    /// <summary>
    /// Per-slot arm flags. True lets a destroyed slot queue a respawn. Update clears the flag when
    /// it queues one, so each destruction queues the one-shot Invoke only once. The respawn method
    /// sets the flag back to true.
    /// </summary>
    public bool startInsEnemy1 = true;
    public bool startInsEnemy10 = true;
    public bool startInsEnemy11 = true;
    public bool startInsEnemy12 = true;
    public bool startInsEnemy13 = true;
    public bool startInsEnemy14 = true;
    public bool startInsEnemy15 = true;
    public bool startInsEnemy16 = true;
    public bool startInsEnemy17 = true;
    public bool startInsEnemy18 = true;
    public bool startInsEnemy19 = true;
    public bool startInsEnemy2 = true;
    public bool startInsEnemy3 = true;
    public bool startInsEnemy4 = true;
    public bool startInsEnemy5 = true;
    public bool startInsEnemy6 = true;
    public bool startInsEnemy7 = true;
    public bool startInsEnemy8 = true;
    public bool startInsEnemy9 = true;
    /// <summary>
    /// Spawns every slot once, unrotated, at its marker's position, and parents it to EnemyShip4.
    /// Each marker must exist and be active when Start runs: GameObject.Find only returns active
    /// objects, and a null result throws on .transform. Only the position is copied, so moving a
    /// marker later does not move enemies already spawned.
    /// </summary>
    public virtual void Start()
    {
        // The marker name for each slot here must match the one its TopEnemyInvoke method looks
        // up, so that respawns appear where the first spawn did.
        enemyIns1 = (GameObject) Instantiate(enemy1, GameObject.Find("Enemy_Origin_pt112")
                                               .transform.position, Quaternion.identity);
        // Assigning transform.parent keeps the world position, so the enemy stays on its marker
        // and then moves with the ship.
        enemyIns1.transform.parent = EnemyShip4.transform;
        enemyIns2 = (GameObject) Instantiate(enemy2, GameObject.Find("Enemy_Origin_pt22").transform.position,
            Quaternion.identity);
        enemyIns2.transform.parent = EnemyShip4.transform;
        enemyIns3 = (GameObject) Instantiate(enemy3, GameObject.Find("Enemy_Origin_pt33").transform.position,
            Quaternion.identity);
        enemyIns3.transform.parent = EnemyShip4.transform;
        enemyIns4 = (GameObject) Instantiate(enemy4, GameObject.Find("Enemy_Origin_pt44").transform.position,
            Quaternion.identity);
        enemyIns4.transform.parent = EnemyShip4.transform;
        enemyIns5 = (GameObject) Instantiate(enemy5, GameObject.Find("Enemy_Origin_pt55").transform.position,
            Quaternion.identity);
        enemyIns5.transform.parent = EnemyShip4.transform;
        enemyIns6 = (GameObject) Instantiate(enemy6, GameObject.Find("Enemy_Origin_pt66").transform.position,
            Quaternion.identity);
        enemyIns6.transform.parent = EnemyShip4.transform;
        enemyIns7 = (GameObject) Instantiate(enemy7, GameObject.Find("Enemy_Origin_pt77").transform.position,
            Quaternion.identity);
        enemyIns7.transform.parent = EnemyShip4.transform;
        enemyIns8 = (GameObject) Instantiate(enemy8, GameObject.Find("Enemy_Origin_pt88").transform.position,
            Quaternion.identity);
        enemyIns8.transform.parent = EnemyShip4.transform;
        enemyIns9 = (GameObject) Instantiate(enemy9, GameObject.Find("Enemy_Origin_pt99").transform.position,
            Quaternion.identity);
        enemyIns9.transform.parent = EnemyShip4.transform;
        enemyIns10 = (GameObject) Instantiate(enemy10, GameObject.Find("Enemy_Origin_pt100")
                                                 .transform.position, Quaternion.identity);
        enemyIns10.transform.parent = EnemyShip4.transform;
        enemyIns11 = (GameObject) Instantiate(enemy11, GameObject.Find("Enemy_Origin_pt111")
                                                 .transform.position, Quaternion.identity);
        enemyIns11.transform.parent = EnemyShip4.transform;
        enemyIns12 = (GameObject) Instantiate(enemy12, GameObject.Find("Enemy_Origin_pt122")
                                                 .transform.position, Quaternion.identity);
        enemyIns12.transform.parent = EnemyShip4.transform;
        enemyIns13 = (GameObject) Instantiate(enemy13, GameObject.Find("Enemy_Origin_pt133")
                                                 .transform.position, Quaternion.identity);
        enemyIns13.transform.parent = EnemyShip4.transform;
        enemyIns14 = (GameObject) Instantiate(enemy14, GameObject.Find("Enemy_Origin_pt144")
                                                 .transform.position, Quaternion.identity);
        enemyIns14.transform.parent = EnemyShip4.transform;
        enemyIns15 = (GameObject) Instantiate(enemy15, GameObject.Find("Enemy_Origin_pt155")
                                                 .transform.position, Quaternion.identity);
        enemyIns15.transform.parent = EnemyShip4.transform;
        enemyIns16 = (GameObject) Instantiate(enemy16, GameObject.Find("Enemy_Origin_pt166")
                                                 .transform.position, Quaternion.identity);
        enemyIns16.transform.parent = EnemyShip4.transform;
        enemyIns17 = (GameObject) Instantiate(enemy17, GameObject.Find("Enemy_Origin_pt177")
                                                 .transform.position, Quaternion.identity);
        enemyIns17.transform.parent = EnemyShip4.transform;
        enemyIns18 = (GameObject) Instantiate(enemy18, GameObject.Find("Enemy_Origin_pt188")
                                                 .transform.position, Quaternion.identity);
        enemyIns18.transform.parent = EnemyShip4.transform;
        enemyIns19 = (GameObject) Instantiate(enemy19, GameObject.Find("Enemy_Origin_pt199")
                                                 .transform.position, Quaternion.identity);
        enemyIns19.transform.parent = EnemyShip4.transform;
    }

    /// <summary>
    /// Runs the same three-way check for each slot every frame. Trace for slot 1 with enemylimit 2:
    /// once its enemy is destroyed, Update queues TopEnemyInvoke1 in 4 seconds and clears the flag.
    /// While it waits, the first test fails on the flag, and the else branch sees count1 at 0, so
    /// nothing happens. The respawn sets count1 to 1, and after a second cycle it is 2. On the
    /// third destruction Update queues the call again. The next frame then takes the else branch,
    /// sees 2 == 2, and CancelInvoke removes the call if it has not run yet.
    /// </summary>
    public virtual void Update()
    {
        // The else branch runs whenever this test fails, including while the slot is alive. So a
        // live slot at its limit calls CancelInvoke every frame, which does nothing when no call
        // is queued.
        if(enemyIns1 == null && startInsEnemy1)
        {
            // Invoke finds the method by its name string, so renaming a TopEnemyInvoke method
            // without changing this string stops that slot's respawns with no compile error.
            Invoke("TopEnemyInvoke1", 4);
            startInsEnemy1 = false;
        }
        else if(count1 == enemylimit)
            CancelInvoke("TopEnemyInvoke1");
        // Delays differ by slot: slots 2 and 13 to 19 wait 1 second, slots 1 and 4 to 6 wait 4,
        // slot 3 waits 6, and slots 7 to 12 wait 8.
        if(enemyIns2 == null && startInsEnemy2)
        {
            Invoke("TopEnemyInvoke2", 1);
            startInsEnemy2 = false;
        }
        else if(count2 == enemylimit)
            CancelInvoke("TopEnemyInvoke2");
        // Slot 3 has the longest delay of the early slots, so its pending call stays cancellable
        // for 6 seconds.
        if(enemyIns3 == null && startInsEnemy3)
        {
            Invoke("TopEnemyInvoke3", 6);
            startInsEnemy3 = false;
        }
        else if(count3 == enemylimit)
            CancelInvoke("TopEnemyInvoke3");
        if(enemyIns4 == null && startInsEnemy4)
        {
            Invoke("TopEnemyInvoke4", 4);
            startInsEnemy4 = false;
        }
        else if(count4 == enemylimit)
            CancelInvoke("TopEnemyInvoke4");
        if(enemyIns5 == null && startInsEnemy5)
        {
            Invoke("TopEnemyInvoke5", 4);
            startInsEnemy5 = false;
        }
        else if(count5 == enemylimit)
            CancelInvoke("TopEnemyInvoke5");
        if(enemyIns6 == null && startInsEnemy6)
        {
            Invoke("TopEnemyInvoke6", 4);
            startInsEnemy6 = false;
        }
        else if(count6 == enemylimit)
            CancelInvoke("TopEnemyInvoke6");
        if(enemyIns7 == null && startInsEnemy7)
        {
            // Slots 7 to 12 all wait 8 seconds before respawning.
            Invoke("TopEnemyInvoke7", 8);
            startInsEnemy7 = false;
        }
        else if(count7 == enemylimit)
            CancelInvoke("TopEnemyInvoke7");
        if(enemyIns8 == null && startInsEnemy8)
        {
            Invoke("TopEnemyInvoke8", 8);
            startInsEnemy8 = false;
        }
        else if(count8 == enemylimit)
            CancelInvoke("TopEnemyInvoke8");
        if(enemyIns9 == null && startInsEnemy9)
        {
            Invoke("TopEnemyInvoke9", 8);
            startInsEnemy9 = false;
        }
        else if(count9 == enemylimit)
            CancelInvoke("TopEnemyInvoke9");
        // From slot 10 on, the pattern is unchanged; only the names and delays differ.
        if(enemyIns10 == null && startInsEnemy10)
        {
            Invoke("TopEnemyInvoke10", 8);
            startInsEnemy10 = false;
        }
        else if(count10 == enemylimit)
            CancelInvoke("TopEnemyInvoke10");
        if(enemyIns11 == null && startInsEnemy11)
        {
            Invoke("TopEnemyInvoke11", 8);
            startInsEnemy11 = false;
        }
        else if(count11 == enemylimit)
            CancelInvoke("TopEnemyInvoke11");
        if(enemyIns12 == null && startInsEnemy12)
        {
            Invoke("TopEnemyInvoke12", 8);
            startInsEnemy12 = false;
        }
        else if(count12 == enemylimit)
            CancelInvoke("TopEnemyInvoke12");
        // Slots 13 to 19 all respawn after 1 second.
        if(enemyIns13 == null && startInsEnemy13)
        {
            Invoke("TopEnemyInvoke13", 1);
            startInsEnemy13 = false;
        }
        else if(count13 == enemylimit)
            CancelInvoke("TopEnemyInvoke13");
        if(enemyIns14 == null && startInsEnemy14)
        {
            Invoke("TopEnemyInvoke14", 1);
            startInsEnemy14 = false;
        }
        else if(count14 == enemylimit)
            CancelInvoke("TopEnemyInvoke14");
        if(enemyIns15 == null && startInsEnemy15)
        {
            Invoke("TopEnemyInvoke15", 1);
            startInsEnemy15 = false;
        }
        else if(count15 == enemylimit)
            CancelInvoke("TopEnemyInvoke15");
        if(enemyIns16 == null && startInsEnemy16)
        {
            Invoke("TopEnemyInvoke16", 1);
            startInsEnemy16 = false;
        }
        else if(count16 == enemylimit)
            CancelInvoke("TopEnemyInvoke16");
        if(enemyIns17 == null && startInsEnemy17)
        {
            Invoke("TopEnemyInvoke17", 1);
            startInsEnemy17 = false;
        }
        else if(count17 == enemylimit)
            CancelInvoke("TopEnemyInvoke17");
        if(enemyIns18 == null && startInsEnemy18)
        {
            Invoke("TopEnemyInvoke18", 1);
            startInsEnemy18 = false;
        }
        else if(count18 == enemylimit)
            CancelInvoke("TopEnemyInvoke18");
        // Last slot; adding a slot means a new prefab, instance, flag and counter field, plus a
        // Start spawn, a block here and a respawn method.
        if(enemyIns19 == null && startInsEnemy19)
        {
            Invoke("TopEnemyInvoke19", 1);
            startInsEnemy19 = false;
        }
        else if(count19 == enemylimit)
            CancelInvoke("TopEnemyInvoke19");
    }

    /// <summary>
    /// Reached only through the Invoke queued in Update. It overwrites enemyIns1 with the new
    /// enemy, re-arms the flag and increments count1, so the limit counts respawns only.
    /// </summary>
    public virtual void TopEnemyInvoke1()
    {
        // The respawn position is looked up by name on every call, with the names Start uses.
        enemyIns1 = (GameObject) Instantiate(enemy1, GameObject.Find("Enemy_Origin_pt112").transform.position, Quaternion.identity);
        enemyIns1.transform.parent = EnemyShip4.transform;
        // The flag is re-armed here rather than when the call is queued, so no second respawn can
        // be queued during the delay.
        startInsEnemy1 = true;
        // With enemylimit 2 this reaches 2 after the second respawn, which is what lets Update
        // cancel the third.
        count1++;
    }

    public virtual void TopEnemyInvoke2()
    {
        // If the marker has been removed or deactivated since Start, Find returns null and this
        // line throws before the flag is re-armed, so the slot stays disarmed and empty.
        enemyIns2 = (GameObject) Instantiate(enemy2, GameObject.Find("Enemy_Origin_pt22").transform.position, Quaternion.identity);
        enemyIns2.transform.parent = EnemyShip4.transform;
        startInsEnemy2 = true;
        count2++;
    }

    public virtual void TopEnemyInvoke3()
    {
        enemyIns3 = (GameObject) Instantiate(enemy3, GameObject.Find("Enemy_Origin_pt33").transform.position, Quaternion.identity);
        enemyIns3.transform.parent = EnemyShip4.transform;
        startInsEnemy3 = true;
        count3++;
    }

    public virtual void TopEnemyInvoke4()
    {
        // Slots 4 to 6 share the 4-second delay set in Update; each respawns at the marker Start
        // used for it.
        enemyIns4 = (GameObject) Instantiate(enemy4, GameObject.Find("Enemy_Origin_pt44").transform.position, Quaternion.identity);
        enemyIns4.transform.parent = EnemyShip4.transform;
        startInsEnemy4 = true;
        count4++;
    }

    public virtual void TopEnemyInvoke5()
    {
        enemyIns5 = (GameObject) Instantiate(enemy5, GameObject.Find("Enemy_Origin_pt55").transform.position, Quaternion.identity);
        enemyIns5.transform.parent = EnemyShip4.transform;
        startInsEnemy5 = true;
        count5++;
    }

    public virtual void TopEnemyInvoke6()
    {
        enemyIns6 = (GameObject) Instantiate(enemy6, GameObject.Find("Enemy_Origin_pt66").transform.position, Quaternion.identity);
        enemyIns6.transform.parent = EnemyShip4.transform;
        startInsEnemy6 = true;
        count6++;
    }

    public virtual void TopEnemyInvoke7()
    {
        // Slots 7 to 9 are queued with an 8-second delay.
        enemyIns7 = (GameObject) Instantiate(enemy7, GameObject.Find("Enemy_Origin_pt77").transform.position, Quaternion.identity);
        enemyIns7.transform.parent = EnemyShip4.transform;
        startInsEnemy7 = true;
        count7++;
    }

    public virtual void TopEnemyInvoke8()
    {
        enemyIns8 = (GameObject) Instantiate(enemy8, GameObject.Find("Enemy_Origin_pt88").transform.position, Quaternion.identity);
        enemyIns8.transform.parent = EnemyShip4.transform;
        startInsEnemy8 = true;
        count8++;
    }

    public virtual void TopEnemyInvoke9()
    {
        enemyIns9 = (GameObject) Instantiate(enemy9, GameObject.Find("Enemy_Origin_pt99").transform.position, Quaternion.identity);
        enemyIns9.transform.parent = EnemyShip4.transform;
        startInsEnemy9 = true;
        count9++;
    }

    /// <summary>
    /// These follow the same pattern as the methods above: find the marker, spawn, parent, re-arm
    /// the flag and count.
    /// </summary>
    public virtual void TopEnemyInvoke10()
    {
        // Only the marker found here decides where slot 10 reappears; the delay before this runs
        // is set in Update.
        enemyIns10 = (GameObject) Instantiate(enemy10, GameObject.Find("Enemy_Origin_pt100").transform.position, Quaternion
                                    .identity);
        enemyIns10.transform.parent = EnemyShip4.transform;
        startInsEnemy10 = true;
        count10++;
    }

    public virtual void TopEnemyInvoke11()
    {
        enemyIns11 = (GameObject) Instantiate(enemy11, GameObject.Find("Enemy_Origin_pt111").transform.position, Quaternion
                                    .identity);
        enemyIns11.transform.parent = EnemyShip4.transform;
        startInsEnemy11 = true;
        count11++;
    }

    public virtual void TopEnemyInvoke12()
    {
        enemyIns12 = (GameObject) Instantiate(enemy12, GameObject.Find("Enemy_Origin_pt122").transform.position, Quaternion
                                    .identity);
        enemyIns12.transform.parent = EnemyShip4.transform;
        startInsEnemy12 = true;
        count12++;
    }

    public virtual void TopEnemyInvoke13()
    {
        // Slots 13 to 19 respawn after 1 second, so each of them reaches the default limit of 2
        // soonest.
        enemyIns13 = (GameObject) Instantiate(enemy13, GameObject.Find("Enemy_Origin_pt133").transform.position, Quaternion
                                    .identity);
        enemyIns13.transform.parent = EnemyShip4.transform;
        startInsEnemy13 = true;
        count13++;
    }

    public virtual void TopEnemyInvoke14()
    {
        enemyIns14 = (GameObject) Instantiate(enemy14, GameObject.Find("Enemy_Origin_pt144").transform.position, Quaternion
                                    .identity);
        enemyIns14.transform.parent = EnemyShip4.transform;
        startInsEnemy14 = true;
        count14++;
    }

    public virtual void TopEnemyInvoke15()
    {
        enemyIns15 = (GameObject) Instantiate(enemy15, GameObject.Find("Enemy_Origin_pt155").transform.position, Quaternion
                                    .identity);
        enemyIns15.transform.parent = EnemyShip4.transform;
        startInsEnemy15 = true;
        count15++;
    }

    public virtual void TopEnemyInvoke16()
    {
        enemyIns16 = (GameObject) Instantiate(enemy16, GameObject.Find("Enemy_Origin_pt166").transform.position, Quaternion
                                    .identity);
        enemyIns16.transform.parent = EnemyShip4.transform;
        startInsEnemy16 = true;
        count16++;
    }

    public virtual void TopEnemyInvoke17()
    {
        enemyIns17 = (GameObject) Instantiate(enemy17, GameObject.Find("Enemy_Origin_pt177").transform.position, Quaternion
                                    .identity);
        enemyIns17.transform.parent = EnemyShip4.transform;
        startInsEnemy17 = true;
        count17++;
    }

    public virtual void TopEnemyInvoke18()
    {
        enemyIns18 = (GameObject) Instantiate(enemy18, GameObject.Find("Enemy_Origin_pt188").transform.position, Quaternion
                                    .identity);
        enemyIns18.transform.parent = EnemyShip4.transform;
        startInsEnemy18 = true;
        count18++;
    }

    public virtual void TopEnemyInvoke19()
    {
        // The final slot; its counter and flag are used only by the slot-19 block in Update.
        enemyIns19 = (GameObject) Instantiate(enemy19, GameObject.Find("Enemy_Origin_pt199").transform.position, Quaternion
                                    .identity);
        enemyIns19.transform.parent = EnemyShip4.transform;
        startInsEnemy19 = true;
        // Like every counter, this only reaches enemylimit through respawns.
        count19++;
    }
}
