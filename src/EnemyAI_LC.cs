/*
 * Controls a ground enemy that, within 500 units of the player, turns about the vertical axis to
 * face the player, sets its speed to zero, freezes its rigidbody and attacks every frame; farther
 * away it gets its saved speed back. Each attack plays a one-shot clip on model, may spawn a flame
 * at posGo that is destroyed after half a second, and casts a ray toward the Capsule object for
 * debug drawing. The static isBloodDraw is reset in Start and set by any instance's Attack, so all
 * instances share it.
 */
using UnityEngine;

[System.Serializable]
public class EnemyAI_LC : MonoBehaviour
{

    public Transform player;
    [System.NonSerialized]
    public static bool isBloodDraw;
    public Transform target;

    public Transform checkHitByEnemy;

    public AnimationClip moveAnim;
    public AnimationClip attackAnim;
    public AnimationClip idleAnim;

    public AudioClip zombieFootStep;
    public AudioClip zombieAttack1;
    public AudioClip zombieAttack2;

    public Transform model;

    private float tempspeed;
    public float localSpeed = 0.8f;

    public GameObject flame;
    public GameObject rocketPostion;
    public Transform posGo;

    void Start()
    {
        isBloodDraw = false;
        // Saves the inspector speed so the out-of-range branch in Update can restore it after
        // attacking zeroes localSpeed.
        tempspeed = localSpeed;

        
        model.animation[moveAnim.name].wrapMode = WrapMode.Loop;


        
        model.animation[attackAnim.name].wrapMode = WrapMode.Once;
       
        
       
        Invoke("EnemySound", 3);
 
        GameObject.Find("EnemyFireSound").audio.mute = true;
    }

    void Update()
    {
        if (Vector3.Distance(model.position, player.position) <= 500)
        {
            target = GameObject.Find("Player").transform;

            Vector3 direction = target.position - transform.position;
            Quaternion qRot = Quaternion.LookRotation(direction * 2);
            checkHitByEnemy = GameObject.Find("Capsule").transform;
            // Zeroing the x and z parts keeps only the yaw of the look rotation, so the enemy
            // turns toward the player without tilting.
            qRot.x = 0;
            qRot.z = 0;
            transform.rotation = qRot;

            localSpeed = 0;

            Attack();

            this.rigidbody.constraints = RigidbodyConstraints.FreezeAll;

        }
        else
        {
            // Layer -1 puts the attack clip below the default layer 0 used by the other clips,
            // undoing the layer 1 that Attack sets.
            model.animation[attackAnim.name].layer = -1;
            localSpeed = tempspeed;
        }

    }

    public void Attack()
    {
        isBloodDraw = true;
        GameObject muzzleClone = null;
        // Play attack animation.

        if (model.animation.IsPlaying(attackAnim.name) == false && model.animation.IsPlaying("Daying_on_belt") == false && model.animation.IsPlaying("MRG_Daying_squat") == false && model.animation.IsPlaying("Daying_squat") == false)
        {
            muzzleClone =
  (GameObject)Instantiate(
  flame,
  posGo.transform.position,
  posGo.transform.rotation
  );
        }


        model.animation[attackAnim.name].layer = 1;
        model.animation.Play(attackAnim.name);
       

        Destroy(muzzleClone, 0.5f);

        animation.CrossFade(idleAnim.name, 0.1f);
        model.animation.Stop(idleAnim.name);



        Vector3 direction = checkHitByEnemy.transform.position - transform.position;

        RaycastHit hit;
        hit = new RaycastHit();

        int rval = Random.Range(0, 5);

        if (Physics.Raycast(transform.position, direction, out hit))
        {
            if (hit.collider.tag == "Player")
            {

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
