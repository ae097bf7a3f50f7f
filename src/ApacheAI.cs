/*
 * Drives a hovering attacker that briefly shows its two muzzle objects once every 25 frames. While
 * the player is within 500 units, it raycasts toward the Capsule object each frame and drains the
 * static GameManager.MAX_HEALTH on hits tagged Player. Once MAX_HEALTH reaches zero, the muzzles
 * stay off and the shared EnemyFireSound object is muted.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class ApacheAI : MonoBehaviour
{
	public GameManager gamemanger;
    public float attackDist = 0.1f;
    public GameObject FireEfect;
    public Transform player;
    public Transform target;

    private Transform checkHitByEnemy;

    /// <summary>
    /// Amount subtracted from GameManager.MAX_HEALTH for each frame in which the ray hits the
    /// player, so the drain rate follows the frame rate.
    /// </summary>
    public float healthreduce;

    public Transform model;

    public GameManager pauseCheck;
    public GameManager gameManager_var;
    public GameObject muzzle;
    public GameObject muzzle1;
    public GameObject rocketPostion;
    public float time = 0;

    // Use this for initialization
    IEnumerator Start()
    {
        muzzle.SetActive(false);
        muzzle1.SetActive(false);
        FireEfect.SetActive(false);
        if (GameManager.isPlayeAttack)
        {
            print("attack start");
            // This loop never exits, so when isPlayeAttack is set the delayed unmute and the mute
            // below are never reached; each cycle shows the effect for 0.7 s and hides it for 0.7
            // s.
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

        Invoke("EnemySound", 3);
        GameObject.Find("EnemyFireSound").audio.mute = true;

    }

    // Update is called once per frame
    void Update()
    {
        // True on one frame in 25, giving a short flash; the health check below can switch the
        // muzzles off again in the same frame.
        if (Time.frameCount % 25 == 0)
        {
            muzzle.SetActive(true);
            muzzle1.SetActive(true);
        }

        else
        {
            muzzle.SetActive(false);
            muzzle1.SetActive(false);
        }

        if (GameManager.MAX_HEALTH <= 0)
        {
            muzzle.SetActive(false);
            muzzle1.SetActive(false);
            GameObject.Find("EnemyFireSound").audio.mute = true;
        }
        else if (Vector3.Distance(model.position, player.position) <= 500)
        {
            target = GameObject.Find("Player").transform;
            Vector3 direction = target.position - transform.position;
            Quaternion qRot = Quaternion.LookRotation(direction * 2);

            // Must be set before Attack runs, because Attack aims its ray at this transform.
            checkHitByEnemy = GameObject.Find("Capsule").transform;

            Attack();

        }

    }

    public void Attack()
    {
        Vector3 direction = checkHitByEnemy.transform.position - transform.position;
        
        RaycastHit hit;
        hit = new RaycastHit();
        
        int rval = Random.Range(0, 5);        

        if (Physics.Raycast(transform.position, direction, out hit))
        {
            if (hit.collider.tag == "Player")
            {                
				GameManager.MAX_HEALTH -= this.healthreduce;
                Vector3 reflection = hit.point - transform.position;
                reflection = Vector3.Reflect(reflection, hit.normal);

                Debug.DrawLine(
                        transform.position,
                        hit.point, Color.red
                    );

                Debug.DrawRay(hit.point, reflection, Color.green);
            }
        }

    }

    public void EnemySound()
    {
        GameObject.Find("EnemyFireSound").audio.mute = false;
    }

}
