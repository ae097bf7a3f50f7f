using UnityEngine;

public class HeliScriptInvokes : MonoBehaviour {
	public float Active;
	public HeliAI2 HeliIntelliganci;
	public GameObject EnemyActive;
	public GameObject DestroyHeli;
	public bool startHeli;
	[System.NonSerialized]
	public static bool shouldInstanteH_enemy;
	public AudioClip enemyHeliAudio;
	/// <summary>
	/// Inspector-serialized values override this default.
	/// </summary>
	public HeliScriptInvokes()
	{
		Active = 5.3f;
	}

	public virtual void Start () {
		startHeli = true;
	}


	public virtual void  EnemyInstantiateActive()
	{
								EnemyActive.SetActive (true);
				
			
	}

	
	public virtual void Update () {
	
		if (Input.GetKey (KeyCode.Escape)) {
			print ("Escape Pressd");
				}
		// startHeli is set in Start, so this runs once on the first Update. It schedules arrival
		// at 0.5 s, the men jumping out after Active seconds, return at 10 s, and deactivation
		// at 50 s.
		if (startHeli) {
			Invoke (	"HeliflyToArrive",0.5f);
									Invoke("EnemyInstantiateActive",Active);
									Invoke("HeliflyToReturn",10.0f);
					Invoke("HeliDestroy",50.0f);
					startHeli = false;

					string soundStatus = PlayerPrefs.GetString ("Sound Status");
					// An unset key returns an empty string from PlayerPrefs, so sound also plays
					// then.
					if (soundStatus == "False" || soundStatus == string.Empty) {
									print("Heli ki Sound aa rahi hai");
									// Requires an AudioSource on this object.
									audio.clip = enemyHeliAudio;
									audio.Play ();
							}
				
				}
		
	}
	public virtual void HeliflyToArrive(){

		HeliIntelliganci.enabled = true;
	}
	/// <summary>
	/// The arrival flight stops and the heli's HeliAIReturn2 flies it to its return target.
	/// </summary>
	public virtual void HeliflyToReturn(){

		HeliIntelliganci.enabled = false;
		HeliIntelliganci.GetComponent<HeliAIReturn2>().enabled = true;
	}
	public virtual void  HeliDestroy(){
		
		DestroyHeli.SetActive (false);

		
	}
}
