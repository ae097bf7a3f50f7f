/*
 * Approaches and shoots at a single target, like the heli soldier script but without the jump flag
 * or a second player. Each unpaused frame with health above zero, the soldier walks toward player
 * until it is within attackDist. It then faces the object named Player, zeroes localSpeed, freezes
 * its rigidbody and calls Attack every frame. Leaving range again restores localSpeed from
 * tempspeed and drops the attack clip to layer -1. Attack spawns a flame, plays the attack clip
 * and raycasts toward Capsule, costing 0.08 health for each hit tagged Player.
 */
using System;
using UnityEngine;

[Serializable]
public class HeliSoldierAttackAI : MonoBehaviour
{
	public float attackDist = 0.1f;

	public Transform player;

	public Transform target;

	public Transform checkHitByEnemy;

	public AnimationClip moveAnim;

	public AnimationClip attackAnim;

	public AnimationClip idleAnim;

	public AudioClip zombieFootStep;

	public AudioClip zombieAttack1;

	public AudioClip zombieAttack2;

	public Transform model;

	/// <summary>
	/// Saves the configured speed in Start so it can be put back after an attack zeroes localSpeed.
	/// </summary>
	private float tempspeed;

	public float localSpeed = 0.8f;

	public GameManager pauseCheck;

	public GameManager gameManager_var;

	public GameObject flame;

	public GameObject rocketPostion;

	public Transform posGo;

	public virtual void Start()
	{
		tempspeed = localSpeed;
		model.animation[moveAnim.name].wrapMode = WrapMode.Loop;
		model.animation[attackAnim.name].wrapMode = WrapMode.Once;
	}

	public virtual void Update()
	{
		if (GameManager.isPause)
		{
			model.animation.Stop();
		}
		else if (GameManager.MAX_HEALTH > 0)
		{
			// When in range, this empty branch just skips both the dying and the walking cases.
			if (Vector3.Distance(model.position, player.position) <= attackDist)
			{
			}
			else if (model.animation.IsPlaying("Daying_on_belt") || model.animation.IsPlaying("Daying_squat"))
			{
				model.animation.Stop(moveAnim.name);
			}
			else
			{
				// The soldier turns smoothly toward player, flattened to yaw only by the next
				// line.
				model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime * 9);
				model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);
				Vector3 velocity = model.TransformDirection(0, 0, localSpeed);
				rigidbody.MovePosition(new Vector3(rigidbody.position.x, rigidbody.position.y, rigidbody.position.z) + velocity * Time.deltaTime);
				model.animation.Play(moveAnim.name);
			}
			// Range is measured again after moving, so a step that lands within attackDist attacks
			// in the same frame.
			if (Vector3.Distance(model.position, player.position) <= attackDist)
			{
				// The target and the raycast goal are found by name each attacking frame; a
				// missing object makes the transform access throw.
				target = GameObject.Find("Player").transform;
				Vector3 direction = target.position - transform.position;
				Quaternion rotation = Quaternion.LookRotation(direction * 2f);
				checkHitByEnemy = GameObject.Find("Capsule").transform;
				rotation.x = 0;
				rotation.z = 0;
				transform.rotation = rotation;
				localSpeed = 0;
				Attack();
				rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			}
			else
			{
				// Layer -1 places the attack clip below the walk clip, undoing the layer 1 that
				// Attack sets.
				model.animation[attackAnim.name].layer = -1;
				localSpeed = tempspeed;
			}
		}
		else
		{
			model.animation.Play(idleAnim.name);
		}
	}

	public virtual void Attack()
	{
		GameObject muzzleClone = null;
		// The flame is skipped while the attack clip or a dying clip is already playing.
		if (!model.animation.IsPlaying(attackAnim.name) && !model.animation.IsPlaying("Daying_on_belt") && !model.animation.IsPlaying("MRG_Daying_squat") && !model.animation.IsPlaying("Daying_squat"))
		{
			muzzleClone = (GameObject)Instantiate(flame, posGo.transform.position, posGo.transform.rotation);
		}
		model.animation[attackAnim.name].layer = 1;
		model.animation.Play(attackAnim.name);
		Destroy(muzzleClone, 0.07f);
		animation.CrossFade(idleAnim.name, 0.2f);
		model.animation.Stop(idleAnim.name);
		Vector3 direction = checkHitByEnemy.transform.position - transform.position;
		RaycastHit hit = default(RaycastHit);
		int num = UnityEngine.Random.Range(0, 5);
		// A hit counts only if the first collider struck is tagged Player, so any obstacle in
		// between blocks the damage.
		if (Physics.Raycast(transform.position, direction, out hit) && hit.collider.tag == "Player")
		{
			GameManager.MAX_HEALTH -= 0.08f;
			Vector3 incomingVec = hit.point - transform.position;
			Vector3 reflectVec = Vector3.Reflect(incomingVec, hit.normal);
			Debug.DrawLine(transform.position, hit.point, Color.red);
			Debug.DrawRay(hit.point, reflectVec, Color.green);
		}
	}
}
