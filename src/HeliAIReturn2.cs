using UnityEngine;

public class HeliAIReturn2 : MonoBehaviour
{
	public float verticalDistance ;
	//the vertical distance in-between the Helicopter and its target
	public float maxMovementSpeed;
	//the max speed of the Helicoptier
	public Transform target;
	//the target the Helicopter will chase
	[System.NonSerialized]
	public static bool heliDepart;
	public GameObject heliChild;
	public virtual void Start ()
	{
		// heliDepart is static, so each Start resets it for every instance.
		heliDepart = false;
	}
	
	public virtual void Update ()
	{
		//moves the Helicopter on the world position put into the Transform target
		Vector3 direction = target.position - transform.position;
	 
		// Aims at a point verticalDistance above the target.
		direction.y += verticalDistance;
	 
		//moves it towards the targeted position
		transform.position = transform.position + Vector3.ClampMagnitude(direction * Time.deltaTime, maxMovementSpeed * Time.deltaTime);
		
		// Cleared every frame while enabled, so setting them elsewhere lasts at most until this
		// Update runs.
		HeliAI2.heliEnemiesJumpOut =false;
		HeliScriptInvokes.shouldInstanteH_enemy = false;
	}
}
