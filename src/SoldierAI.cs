/*
 * Drives an enemy that faces the player and fires at it, sharing state through GameManager's
 * static fields. Start sets up the animation clips, mutes EnemyFireSound and schedules EnemySound
 * to unmute it after 3 seconds. If GameManager.isPlayeAttack is set, Start then blinks FireEfect
 * forever. While not paused and MAX_HEALTH is above zero, Update turns the enemy toward the player
 * and calls Attack every frame within 500 units. Attack plays the attack clip, spawns a
 * short-lived flame and raycasts toward the Capsule object. When the ray hits the Player, it
 * lowers MAX_HEALTH.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class SoldierAI : MonoBehaviour
{
    public GameManager gamemanger;

    public float attackDist = 00.1f;
    [NonSerialized]
    public static bool isBloodDraw;
    public GameObject FireEfect;
    public Transform player;
    public Transform target;

    public Transform checkHitByEnemy;

    /// <summary>
    /// Health removed per hit outside scenes 2 to 4; those scenes use a fixed 0.05.
    /// </summary>
    public float healthreduce = 0.05f;


    public AnimationClip moveAnim;
    public AnimationClip attackAnim;
    public AnimationClip idleAnim;
    public Transform model;
    /// <summary>
    /// Copy of localSpeed, restored when the player is out of range because attacking sets
    /// localSpeed to 0.
    /// </summary>
    private float tempspeed;
    public float localSpeed = 0.8f;
    public GameManager pauseCheck;
    public GameManager gameManager_var;
    public GameObject flame;
    public GameObject rocketPostion;
    public Transform posGo;

    /// <summary>
    /// Unity runs Start as a coroutine. While GameManager.isPlayeAttack is true at start, the loop
    /// below never exits, so the setup runs before it.
    /// </summary>
    public virtual IEnumerator Start()
    {


        FireEfect.SetActive(false);





        isBloodDraw = false;
        tempspeed = localSpeed;
        model.animation[moveAnim.name].wrapMode = WrapMode.Loop;
        // A once clip stops playing at its end, so the IsPlaying check in Attack allows the next
        // flame.
        model.animation[attackAnim.name].wrapMode = WrapMode.Once;

        Invoke("EnemySound", 3);

        GameObject.Find("EnemyFireSound").audio.mute = true;

        if (GameManager.isPlayeAttack)
        {
            print("attack start");
            // Each pass shows FireEfect for 0.7 seconds, then hides it for 0.7 seconds, a 1.4
            // second cycle.
            while (true)
            {


                FireEfect.SetActive(true);
                print("ON");
                yield return new WaitForSeconds(0.7f);
                FireEfect.SetActive(false);
                yield return new WaitForSeconds(0.7f);
                print("OFF");

            }
        }
    }



    public virtual void Update()
    {

        // True for any health value outside 499 to 500 inclusive.
        if (GameManager.MAX_HEALTH > 500 || GameManager.MAX_HEALTH < 499)
        {


            // Setting counter_h to 1 keeps this freeze from repeating while counter_h stays 1.
            if (PlayerPrefs.GetInt("isRewardVideo") == 1 && GameManager.counter_h == 0)
            {
                Time.timeScale = 0;

                GameManager.in_health = true;
                GameManager.counter_h = 1;
            }
        }


        rigidbody.constraints = RigidbodyConstraints.FreezeRotation;


        if (GameManager.isPause)
        {

            model.animation.Stop();

        }
        else
        {

            if (GameManager.MAX_HEALTH > 0)
            {


                // Beyond 500 units, attacking stops: the attack clip layer drops to -1 and the
                // speed is restored.
                if (Vector3.Distance(model.position, player.position) > 500)
                {
                    model.animation[attackAnim.name].layer = -1;
                    localSpeed = tempspeed;

                }
                else
                {

                    target = GameObject.Find("Player").transform;
                    var direction = target.position - transform.position;

                    var rotation = Quaternion.LookRotation(direction * 2);

                    checkHitByEnemy = GameObject.Find("Capsule").transform;

                    rotation.x = 0;
                    rotation.z = 0;
                    transform.rotation = rotation;

                    // Holds the enemy still while in range; the speed is restored from tempspeed.
                    localSpeed = 0f;

                    Attack();




                    rigidbody.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;

                }

            }
            else
            {
                // At zero health, the enemy idles and the fire sound is muted.
                model.animation.Play(idleAnim.name);

                GameObject.Find("EnemyFireSound").audio.mute = true;

            }






        }
    }





    public virtual void Attack()
    {




        isBloodDraw = true;

        GameObject flameTemp = null;
        // A flame spawns only when neither the attack clip nor any of the three dying clips is
        // playing.
        if (!model.animation.IsPlaying(attackAnim.name) && !model.animation.IsPlaying("Daying_on_belt") && !model.animation.IsPlaying ("MRG_Daying_squat") && !model.animation.IsPlaying ("Daying_squat")) {
			flameTemp = Instantiate (flame, posGo.transform.position, posGo.transform.rotation) as GameObject;
		}



        model.animation[attackAnim.name].layer = 1;

        model.animation.Play(attackAnim.name);

        // Removes the flame after 0.07 seconds.
        Destroy(flameTemp, 0.07f);

        animation.CrossFade(idleAnim.name, 0.2f);
        model.animation.Stop(idleAnim.name);


        var direction = checkHitByEnemy.transform.position - transform.position;

        RaycastHit hit = new RaycastHit();

        int damge = UnityEngine.Random.Range(0, 5);



        // Attack runs every frame in range, so each frame the ray hits costs health, e.g. 0.05 at
        // 60 fps removes 3 per second. No damage is dealt while in_health or show_resume is set.
        if (Physics.Raycast(transform.position, direction, out hit) && hit.collider.tag == "Player" && !GameManager.in_health && !GameManager.show_resume)
        {
            if (Application.loadedLevel == 2 || Application.loadedLevel == 3 || Application.loadedLevel == 4)
                GameManager.MAX_HEALTH -= 0.05f;
            else
                GameManager.MAX_HEALTH -= healthreduce;



            // Draws the hit ray in red and its reflection off the surface in green, for viewing in
            // the editor.
            var direction_r = hit.point - transform.position;
            var reflection = Vector3.Reflect(direction_r, hit.normal);

            Debug.DrawLine(transform.position, hit.point, Color.red);
            Debug.DrawRay(hit.point, reflection, Color.green);

        }


    }


    /// <summary>
    /// Called through Invoke 3 seconds after Start.
    /// </summary>
    public virtual void EnemySound()
    {

        GameObject.Find("EnemyFireSound").audio.mute = false;
    }


}
