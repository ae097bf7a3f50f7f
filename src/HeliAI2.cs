using UnityEngine;
using System;

public class HeliAI2 : MonoBehaviour
{
	public float verticalDistance ;
	//the vertical distance in-between the Helicopter and its target
	public float maxMovementSpeed;
	//the max speed of the Helicoptier
	public Transform target;
	public GameObject helitarget;
	//the target the Helicopter will chase
	public GameObject rope;
	public GameObject SecondPoint;
	[NonSerialized]
	public static bool heliArrival;
	[NonSerialized]
	public static bool heliEnemiesJumpOut;
	public virtual void Start ()
	{
		heliArrival = true;
		// Timeline: empty callback at 5 s, heliArrival false at 10 s, jump-out flag at 11 s. The
		// flags are static and shared by all instances.
		Invoke("EnemiesJumpOut", 11f);
		Invoke("heliReadyToFly", 10.0f);
		Invoke( "ShouldInstantiateHeliEnemy",5f);
	}
	
	public virtual void Update ()
	{
		//moves the Helicopter on the world position put into the Transform target
		Vector3 direction = target.position - transform.position;
	 
		// Aims at a point verticalDistance below the target.
		direction.y -= verticalDistance;
	 
		//moves it towards the targeted position
		transform.position = transform.position + Vector3.ClampMagnitude(direction * Time.deltaTime, maxMovementSpeed * Time.deltaTime);
		
		
	}
	public virtual void heliReadyToFly()
	{
		heliArrival = false;
	}
	public virtual void HeliSecondPoint ()
	{
	}
	public virtual void EnemiesJumpOut ()
	{
		heliEnemiesJumpOut = true;
	}
	public virtual void ShouldInstantiateHeliEnemy ()
	{
	}

}
