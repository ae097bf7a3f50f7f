/*
 * Controls a rocket soldier. Each unpaused frame with health above zero it walks toward player;
 * within attackDist it stops, freezes its rigidbody and calls Attack, which faces the Player
 * object and starts a repeating Anim call. Anim finds the Rocket child under
 * Marine_Troop_RocketGun(Clone), gives it physics once, clones it at rocketPostion and pushes the
 * clone away. It then plays the attack clip and removes a Rocket(Clone) two seconds later through
 * HideRocket. isAttackAnimationStart makes sure the repeat is started only once, and pausing or
 * zero health cancels it and resets that guard.
 */
using System;
using UnityEngine;

[Serializable]
public class RocketSoldierAI : MonoBehaviour
{
	public float attackDist = 5;

	private float tempspeed;

	public float localSpeed = 9;

	public AnimationClip moveAnim;

	public AnimationClip attackAnim;

	public AnimationClip dieAnim;

	public AnimationClip IdleAnim;

	private GameObject rocket;

	private GameObject rocketObject;

	private GameObject rocketClone;

	public GameObject rocketPostion;

	public AudioClip zombieFootStep;

	public AudioClip zombieAttack1;

	public AudioClip zombieAttack2;

	public Transform target;

	public Transform model;

	public Transform player;

	private bool isZombieHit;

	private bool isZombieRun;

	[NonSerialized]
	public static bool isZombieHitPlayer;

	private bool isRocketInstantiate;

	private bool isRigidBodyAdd;

	[NonSerialized]
	public static bool isRocketFire;

	private bool isAttackAnimationStart;

	public virtual void Start()
	{
		tempspeed = localSpeed;
		model.animation[moveAnim.name].wrapMode = WrapMode.Loop;
		model.animation[attackAnim.name].wrapMode = WrapMode.Once;
		model.animation[IdleAnim.name].wrapMode = WrapMode.Once;
		// Start sets the template rocket's trail time to zero, so the trail stays hidden until
		// Anim raises it to 0.3.
		Component[] components = GameObject.Find("Marine_Troop_RocketGun(Clone)").GetComponentsInChildren(typeof(Transform));
		Transform child;
		var index = 0;
		for (int count = components.Length; index < count; index++)
		{
			child = (Transform)components[index];
			if (child.gameObject.name == "Rocket")
			{
				(child.gameObject.GetComponent(typeof(TrailRenderer)) as TrailRenderer).time = 0;
			}
		}
	}

	public virtual void Update()
	{
		// Pausing or zero health idles the soldier, cancels pending Anim calls and clears the
		// guard, so Attack can start firing again later.
		if (GameManager.isPause || GameManager.MAX_HEALTH <= 0)
		{
			model.animation.Play(IdleAnim.name);
			CancelInvoke("Anim");
			isAttackAnimationStart = false;
			return;
		}
		if (Vector3.Distance(model.position, player.position) <= attackDist)
		{
		}
		else if (model.transform.animation.IsPlaying("MRG_Daying_squat"))
		{
			model.animation.Stop(moveAnim.name);
		}
		else
		{
			isZombieHitPlayer = false;
			model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime * 9);
			model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);
			Vector3 velocity = model.TransformDirection(0, 0, localSpeed);
			rigidbody.MovePosition(new Vector3(rigidbody.position.x, rigidbody.position.y, rigidbody.position.z) + velocity * Time.deltaTime);
			model.animation.Play(moveAnim.name);
			// isZombieRun is never cleared in this class, so the footstep sound plays only once,
			// 0.1 seconds after the first walking frame.
			if (!isZombieRun)
			{
				isZombieRun = true;
				Invoke("ZombieRun", 0.1f);
			}
		}
		if (Vector3.Distance(model.position, player.position) <= attackDist)
		{
			target = GameObject.Find("Player").transform;
			localSpeed = 0;
			Attack();
			rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		}
		else
		{
			// Out of range, the attack clip drops to layer -1 and speed returns to its Start
			// value; an already running Anim repeat is not cancelled here.
			model.animation[attackAnim.name].layer = -1;
			localSpeed = tempspeed;
		}
	}

	public virtual void HideRocket()
	{
		// This destroys the first object found named Rocket(Clone), which need not be the clone
		// fired last.
		Destroy(GameObject.Find("Rocket(Clone)"));
	}

	public virtual void Attack()
	{
		var direction = target.position - transform.position;
		Quaternion rotation = Quaternion.LookRotation(direction * 2f);
		rotation.x = 0;
		rotation.z = 0;
		transform.rotation = rotation;
		// A start delay of 0 fires Anim at once and then every 10 seconds. A soldier reaching
		// range at t=3 therefore shoots at 3, 13, 23 and so on.
		if (!isAttackAnimationStart)
		{
			InvokeRepeating("Anim", 0, 10);
			isAttackAnimationStart = true;
		}
	}

	public virtual void ZombieHitPlayer()
	{
		// The integer Range(0, 2) returns 0 or 1, picking one of the two attack sounds evenly.
		var num = UnityEngine.Random.Range(0, 2);
		if (num == 0)
		{
			audio.PlayOneShot(zombieAttack1, 2f);
		}
		else
		{
			audio.PlayOneShot(zombieAttack2, 2f);
		}
	}

	public virtual void ZombieRun()
	{
		audio.PlayOneShot(zombieFootStep, 5f);
	}

	public virtual void Anim()
	{
		// When this object's die clip is playing, the call resets isRocketFire and fires nothing.
		if (animation.IsPlaying(dieAnim.name))
		{
			isRocketFire = false;
			return;
		}
		// The template is looked up by name on every call, and each child named Rocket is
		// processed.
		Component[] components = GameObject.Find("Marine_Troop_RocketGun(Clone)").GetComponentsInChildren(typeof(Transform));
		Transform child;
		var index = 0;
		for (int count = components.Length; index < count; index++)
		{
			child = (Transform)components[index];
			if (child.gameObject.name != "Rocket")
			{
				continue;
			}
			child.gameObject.active = true;
			if (!isRigidBodyAdd)
			{
				child.gameObject.AddComponent(typeof(Rigidbody));
				child.gameObject.AddComponent(typeof(BoxCollider));
				child.gameObject.tag = "Rocket";
				child.rigidbody.mass = 2;
				child.rigidbody.useGravity = false;
				(child.gameObject.GetComponent(typeof(TrailRenderer)) as TrailRenderer).time = 0.3f;
				isRigidBodyAdd = true;
			}
			// isRocketInstantiate is never set in this class, so every Anim call clones a new
			// rocket.
			if (!isRocketInstantiate)
			{
				rocketObject = child.gameObject;
				rocketObject.transform.localScale = new Vector3(0.5f, 0.4f, 0.3f);
				rocketClone = (GameObject)Instantiate(rocketObject, rocketPostion.transform.position, rocketPostion.transform.rotation);
				// Health drops by 1 for each rocket cloned, whether or not it later hits anything.
				GameManager.MAX_HEALTH -= 1;
				// The clone is pushed only if it carries a Rigidbody; otherwise it is destroyed
				// right away.
				if (rocketClone.rigidbody)
				{
					// The force is given in this soldier's local axes, mostly forward with some
					// lift, and converted to world space.
					rocketClone.rigidbody.AddForce(transform.TransformDirection(new Vector3(-10, 100, 500)));
					model.animation.Stop(moveAnim.name);
					model.animation[attackAnim.name].layer = 2;
					model.animation.Play(attackAnim.name);
					Invoke("HideRocket", 2f);
				}
				else
				{
					Destroy(rocketClone.gameObject);
				}
			}
			// After cloning, the template is moved to a local position of about 100, 100, 100.
			child.gameObject.transform.localPosition = new Vector3(100, 100.294334f, 100);
		}
	}
}
