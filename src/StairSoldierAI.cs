/*
 * Drives an enemy that climbs toward player, then runs toward player2 and shoots once it is close.
 * While the game is paused it only stops its animations, and once the shared health is gone it
 * only idles. Otherwise it starts in a climbing phase, moving along the model's up axis, until it
 * comes within attackDist of player; that clears climbUp for good. In the running phase it moves
 * along the model's forward axis toward player2. Within runDistance it halts, locks its rigidbody
 * and calls Attack every frame. Attack spawns a short-lived flame and lowers
 * GameManager.MAX_HEALTH when its raycast hits.
 */
using UnityEngine;

public class StairSoldierAI : MonoBehaviour
{
    // Use this for initialization
    public float attackDist = 0.1f;
    public float runDistance = 0.1f;
    public Transform player;
    public Transform player2;
    public Transform target;
    public Transform checkHitByEnemy;
    public AnimationClip moveAnim;
    public AnimationClip attackAnim;
    public AnimationClip idleAnim;
    public AnimationClip runAnim;


    public AudioClip zombieFootStep;
    public AudioClip zombieAttack1;
    public AudioClip zombieAttack2;


    public Transform model;

    float tempspeed;

    public float localSpeed = 0.8f;

    public GameManager pauseCheck;
    public GameManager gameManager_var;
    public bool climbUp = true;

    public GameObject flame;
    public GameObject rocketPostion;
    public Transform posGo;


    public virtual void Start()
    {
        tempspeed = localSpeed;
        // Movement loops while it plays; the attack clip plays once per Play call.
        model.animation[moveAnim.name].wrapMode = WrapMode.Loop;
        model.animation[attackAnim.name].wrapMode = WrapMode.Once;

    }

    // Update is called once per frame
    public virtual void Update()
    {
        if (GameManager.isPause)
        {
            // Returning here skips all movement, so the enemy stands still while paused.
            model.animation.Stop();
            return;
        }
        // MAX_HEALTH is the shared health that Attack lowers. At zero or below the enemy only
        // idles.
        if (GameManager.MAX_HEALTH <= 0)
        {

            model.animation.Play(idleAnim.name);
            return;
        }

        //ladder Logic
        if (Vector3.Distance(model.position, player.position) > attackDist && climbUp)
        {
            // These clip names mark a dying enemy. Gravity is turned on and a push along world -x
            // lets the body fall instead of climbing.
            if (model.animation.IsPlaying("Daying_on_belt") || model.animation.IsPlaying("Daying_squat") ||
               model.animation.IsPlaying("Daying_on_back"))
            {
                model.rigidbody.useGravity = true;
                model.rigidbody.AddForce(-10, 0, 0);
                model.animation.Stop(moveAnim.name);
            }
            else
            {
                // Turns toward player and then drops pitch and roll, so only the heading changes.
                // At 60 frames per second each frame closes about 15 percent of the remaining
                // angle.
                model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime * 9);
                model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);

                // Climbing moves along the model's local up axis. At 0.8 units per second and 60
                // frames per second that is about 0.013 units per frame.
                Vector3 velocity = model.TransformDirection(0, localSpeed, 0);
                rigidbody.MovePosition(new Vector3(rigidbody.position.x, rigidbody.position.y, rigidbody.position.z) + velocity * Time.deltaTime);

                model.animation.Play(moveAnim.name);
            }
        }


        //attack Logic
        if (Vector3.Distance(model.position, player.position) <= attackDist || !climbUp)
        {
            // Climbing ends for good here; the ladder branch never runs again and this one goes on
            // even if the distance grows.
            climbUp = false;
            model.animation.Stop(moveAnim.name);
            model.animation.Play(runAnim.name);
            // Assignment replaces any earlier flags, so only vertical position stays locked while
            // running.
            rigidbody.constraints = RigidbodyConstraints.FreezePositionY;

            if (Vector3.Distance(model.position, player2.position) > attackDist)
            {
                model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player2.position - model.position), Time.deltaTime * 9);
                model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);

                // Running uses the model's forward axis instead of its up axis.
                Vector3 velocity = model.TransformDirection(0, 0, localSpeed);
                rigidbody.MovePosition(new Vector3(rigidbody.position.x, rigidbody.position.y, rigidbody.position.z) + velocity * Time.deltaTime);
            }

            //Freeeze if near the player
            if (Vector3.Distance(model.position, player2.position) <= runDistance)
            {
                // Both targets are looked up by object name each time this runs. Attack needs
                // checkHitByEnemy to be set here before it is called.
                target = GameObject.Find("Player").transform;
                Vector3 dir = target.position - transform.position;
                Quaternion look = Quaternion.LookRotation(dir * 2);
                checkHitByEnemy = GameObject.Find("Capsule").transform;
                // Zeroing x and z of the quaternion keeps only its turn about the vertical axis.
                look.x = 0;
                look.z = 0;
                transform.rotation = look;

                // Speed stays zero from here on, so neither phase moves the enemy again.
                localSpeed = 0;

                model.animation.Stop(runAnim.name);

                //Shoot Logic
                Attack();

                // Every position and rotation axis is locked so physics cannot move the enemy
                // while it shoots.
                rigidbody.constraints = RigidbodyConstraints.FreezeRotationX
                     | RigidbodyConstraints.FreezeRotationZ
                     | RigidbodyConstraints.FreezePositionZ
                     | RigidbodyConstraints.FreezeRotationY
                     | RigidbodyConstraints.FreezePositionX
                     | RigidbodyConstraints.FreezePositionY;
            }
        }

    }

    public virtual void Attack()
    {
        GameObject clone = null;
        // A flame spawns only when no attack or dying clip is playing. Otherwise clone stays null,
        // so about one flame appears per attack clip.
        if (!model.animation.IsPlaying(attackAnim.name)
            && !model.animation.IsPlaying("Daying_on_belt")
            && !model.animation.IsPlaying("MRG_Daying_squat")
            && !model.animation.IsPlaying("Daying_squat"))
            clone = Instantiate(flame, posGo.transform.position, posGo.transform.rotation) as GameObject;



        // Layer 1 lets the attack clip play over clips on lower layers.
        model.animation[attackAnim.name].layer = 1;
        model.animation.Play(attackAnim.name);
        // The flame lasts 0.07 seconds.
        Destroy(clone, 0.07f);


        animation.CrossFade(idleAnim.name, 0.2f);
        model.animation.Stop(idleAnim.name);



        // The ray aims at the object found as Capsule, but only a first hit tagged Player counts.
        Vector3 Direction = checkHitByEnemy.transform.position - transform.position;
        RaycastHit hit = new RaycastHit();
        int fireAiming = Random.Range(0, 5);

        if (Physics.Raycast(transform.position, Direction, out hit) && hit.collider.tag == "Player")
        {

            // Each hitting frame removes 0.08; for example, health starting at 1 reaches zero
            // after 13 hits.
            GameManager.MAX_HEALTH -= 0.08f;

            // The reflected vector only feeds the debug ray below. Debug drawing shows in the
            // editor Scene view and does not affect play.
            Vector3 incomingVec = hit.point - transform.position;
            Vector3 reflectVec = Vector3.Reflect(incomingVec, hit.normal);

            Debug.DrawLine(transform.position, hit.point, Color.red);
            Debug.DrawRay(hit.point, reflectVec, Color.green);
        }
    }
}
