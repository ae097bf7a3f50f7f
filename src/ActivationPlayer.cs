/*
 * Holds the scene in an intro state with only Heli shown, then after three seconds hides Heli and
 * turns on Player, its firing script and ActivateEnemy. Enemy4, EnemyLevel2 and flameEffect stay
 * off.
 */
using UnityEngine;

public class ActivationPlayer : MonoBehaviour {
	public GameObject Enemy4;
	public GameObject EnemyLevel2;
	public PlayerFire palyerFire;
	public GameObject flameEffect;
	public GameObject ActivateEnemy;
	public GameObject Player;
	public GameObject Heli;



	public virtual void Start () {
		Enemy4.SetActive (false);
		EnemyLevel2.SetActive (false);
		flameEffect.SetActive (false);
		Player.SetActive (false);
		palyerFire.enabled = false;
		Heli.SetActive (	true);
		ActivateEnemy.SetActive (false);
		// Invoke finds DelayIt by its name string, so renaming that method stops the switch.
		Invoke("DelayIt",3);
	}
	public virtual void DelayIt() {
		Heli.SetActive (	false);
		palyerFire.enabled = true;
		Player.SetActive (true);
		ActivateEnemy.SetActive (true);
	}

	
	// Update is called once per frame
	public virtual void Update () {
	
	}
}
