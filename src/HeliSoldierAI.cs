/*
 * Drives one soldier each frame. While the game is unpaused and GameManager.MAX_HEALTH is above
 * zero, it turns toward player and walks there through the rigidbody. Once within attackDist it
 * stops approaching, may enable the linked SoldierAI, and calls Attack when player2 is within
 * runDistance. The jump flag is the shared state: it is cleared on first arrival and never set
 * back to true in this class, so the approach runs only until the soldier first reaches player.
 * Attack spawns a short-lived flame, plays the attack clip and raycasts toward the object named
 * Capsule, taking health off when the ray first strikes something tagged Player.
 */
using System;
using UnityEngine;

[Serializable]
public class HeliSoldierAI : MonoBehaviour
{
	/// <summary>
	/// Distance to player at or under which approaching ends and the arrival branch runs;
	/// runDistance is compared against player2 instead.
	/// </summary>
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

	private float tempspeed;

	public float localSpeed = 0.8f;

	public GameManager pauseCheck;

	public GameManager gameManager_var;

	public bool jump = true;

	public GameObject flame;

	public GameObject rocketPostion;

	public Transform posGo;

	public SoldierAI AIScriptInvoke;

	public virtual void Start()
	{
		tempspeed = localSpeed;
		// The move clip loops for continuous walking, while the attack clip stops after one pass.
		model.animation[moveAnim.name].wrapMode = WrapMode.Loop;
		model.animation[attackAnim.name].wrapMode = WrapMode.Once;
	}

	public virtual void Update()
	{
		// Pause takes precedence: every clip on the model stops and nothing moves or attacks that
		// frame.
		if (GameManager.isPause)
		{
			model.animation.Stop();
		}
		else if (GameManager.MAX_HEALTH > 0)
		{
			// With attackDist 0.1, a soldier 5 units from player keeps walking as long as jump is
			// still set.
			if (Vector3.Distance(model.position, player.position) > attackDist && jump)
			{
				// While any listed dying clip plays, the walk clip is stopped and the body is
				// neither turned nor moved.
				if (model.animation.IsPlaying("Daying_on_belt") || model.animation.IsPlaying("Daying_squat") || model.animation.IsPlaying("Daying_on_back"))
				{
					model.animation.Stop(moveAnim.name);
				}
				else
				{
					// The soldier turns gradually toward player at a rate scaled by frame time;
					// the next line drops pitch and roll so it stays upright.
					model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime * 9);
					model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);
					// It steps along the model's facing at localSpeed units per second, moving the
					// rigidbody rather than the transform.
					Vector3 velocity = model.TransformDirection(0, 0, localSpeed);
					rigidbody.MovePosition(new Vector3(rigidbody.position.x, rigidbody.position.y, rigidbody.position.z) + velocity * Time.deltaTime);
					model.animation.Play(moveAnim.name);
				}
			}
			// This test is evaluated every frame on its own, so it keeps running after jump is
			// cleared.
			if (Vector3.Distance(model.position, player.position) <= attackDist)
			{
				jump = false;
				model.animation.Stop(moveAnim.name);
				model.animation.Play(runAnim.name);
				rigidbody.constraints = RigidbodyConstraints.FreezePositionY;
				// Freezing every position and rotation axis keeps physics from pushing the soldier
				// off its spot.
				rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				// The SoldierAI component is switched on when player2 is beyond attackDist;
				// nothing here switches it off again.
				if (Vector3.Distance(model.position, player2.position) > attackDist)
				{
					AIScriptInvoke.enabled = true;
				}
				// Firing needs player2 within runDistance. With both defaults at 0.1, the two
				// player2 tests can never both pass in one frame.
				if (Vector3.Distance(model.position, player2.position) <= runDistance)
				{
					// Player and Capsule are looked up by name each frame this runs; if either
					// object is missing, reading transform on the null result throws.
					target = GameObject.Find("Player").transform;
					Vector3 direction = target.position - transform.position;
					Quaternion rotation = Quaternion.LookRotation(direction * 2f);
					checkHitByEnemy = GameObject.Find("Capsule").transform;
					// Scaling direction by 2 does not change the look direction.
					rotation.x = 0;
					rotation.z = 0;
					transform.rotation = rotation;
					// The speed is zeroed here and is not restored anywhere in this class.
					localSpeed = 0;
					model.animation.Stop(runAnim.name);
					Attack();
					rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				}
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
		// The flame is spawned only when neither the attack clip nor any listed dying clip is
		// playing, so a shot already in progress adds no second flame.
		if (!model.animation.IsPlaying(attackAnim.name) && !model.animation.IsPlaying("Daying_on_belt") && !model.animation.IsPlaying("MRG_Daying_squat") && !model.animation.IsPlaying("Daying_squat"))
		{
			muzzleClone = (GameObject)Instantiate(flame, posGo.transform.position, posGo.transform.rotation);
		}
		// Layer 1 puts the attack clip above clips on lower layers while it plays.
		model.animation[attackAnim.name].layer = 1;
		model.animation.Play(attackAnim.name);
		Destroy(muzzleClone, 0.07f);
		// This crossfade acts on this object's own Animation component, not on the model's.
		animation.CrossFade(idleAnim.name, 0.2f);
		model.animation.Stop(idleAnim.name);
		// The ray starts at this object's position and heads for the Capsule transform found in
		// Update.
		Vector3 direction = checkHitByEnemy.transform.position - transform.position;
		RaycastHit hit = default(RaycastHit);
		int num = UnityEngine.Random.Range(0, 5);
		if (Physics.Raycast(transform.position, direction, out hit) && hit.collider.tag == "Player")
		{
			// Attack runs every frame while in range, so at 60 frames per second a steady hit
			// removes 0.08 × 60 = 4.8 health per second.
			GameManager.MAX_HEALTH -= 0.08f;
			Vector3 incomingVec = hit.point - transform.position;
			Vector3 reflectVec = Vector3.Reflect(incomingVec, hit.normal);
			// These lines are drawn for the Scene view only and do not affect play.
			Debug.DrawLine(transform.position, hit.point, Color.red);
			Debug.DrawRay(hit.point, reflectVec, Color.green);
		}
	}
}
