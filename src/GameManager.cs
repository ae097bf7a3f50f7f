/*
 * Runs the player's side of a level: it aims, fires and reloads two guns by raycasts through the
 * screen centre, reacts to what each shot hits by its tag, keeps the score, and draws the
 * immediate-mode HUD with its pause, death, revive and level-complete panels. Start resets the
 * static flags and Time.timeScale, and it loads the textures before computing any layout size from
 * them. OnGUI drives most of the work on each GUI pass. It shows the panels chosen by
 * PlayerFire11's flags and by static fields, and it calls DrawGamePlayGUI, which calls BulletFire,
 * which calls OnColliderHit and from there the Hit* and destroy* methods. Those methods read the
 * hit field, which Update fills every frame from its own crosshair raycast. Overlays stop play by
 * setting Time.timeScale to 0 and hide the HUD through pausebool, while the best score and several
 * one-shot flags are written to PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent (typeof(CharacterController))]
public class GameManager : MonoBehaviour {
	public static int counter_h;
	/// <summary>
	/// While true, OnGUI draws the two-button revive panel, and both of its buttons set it back to
	/// false.
	/// </summary>
	public static bool in_health;
	/// <summary>
	/// While true, OnGUI draws the button that restores full health. The second revive-panel button
	/// sets it, and it is cleared by that resume button or by the first revive button.
	/// </summary>
	public static bool show_resume;
	public GameObject prefebFireEffect;
	/// <summary>
	/// Hit count shared by all five destroyship tags. OnColliderHit destroys the current ship when
	/// the count reaches exactly 10, and each destroyship method sets it back to 0, so hits on
	/// different ships add together.
	/// </summary>
	public int counter = 0;
	/// <summary>
	/// Static, so it outlives a scene load. Start clears it and every OnColliderHit sets it true.
	/// </summary>
	public static bool isPlayeAttack = false;
	/// <summary>
	/// Shared hit count for the heli and plane tags. Start sets it to 1, so the first such target
	/// falls on its 9th hit (1 + 9 = 10), while later targets, after the destroy methods reset the
	/// count to 0, need 10 hits.
	/// </summary>
	public int counter1 = 1;
	public GameObject prefebTerrain;
	public GameObject GunMachine;
	public GameObject destroy;
	/// <summary>
	/// Master switch for the in-play HUD. The pause, death and level-complete screens set it false,
	/// so the score, ammo, fire, weapon and pause controls are not drawn under them.
	/// </summary>
	public bool pausebool = true;
    public GameObject Gun1;

    public GameObject standardCross;
    public GameObject standard;
    public GameObject redCross;
	private GameObject fireEffect;
	private GameObject enemyRegdoll;
    public GameObject heliAudio;
    public GameObject explosion;
	public GameObject waterEffect;
	public GameObject woodEffect;
	public GameObject smokeeffect;
	public GameObject metalEffect;
	public GameObject concreteEffect;
	public GameObject drumExplosionEffect;
	public GameObject drumFireEffect;
	public GameObject smoke;
	public GameObject enemyHeliSmoke;
	public static bool gameoverboolean;

	public Material otherSkybox;
	/// <summary>
	/// True while the second gun (gun and Gun1) is selected, and index1 is its opposite for the
	/// first gun. The weapon buttons in OnGUI always flip the two together.
	/// </summary>
	public bool index;
	private Vector2 touchDeltaPosition;
	/// <summary>
	/// Rounds left in the first gun's magazine. BulletFire takes one per shot and ReloadWeapon
	/// refills it to 30.
	/// </summary>
	int playerGunBurst = 30;
	int playerGunBurst1 = 30;
	/// <summary>
	/// Whole-second time before which neither gun may fire or toggle the scope. Both reload methods
	/// set it to (int)(Time.time + 4); for example, a reload at Time.time 12.7 gives 16, a lockout
	/// of only 3.3 s because the cast drops the fraction.
	/// </summary>
	int timeReload = 0;
	int timeReloadM4 = 0;
	/// <summary>
	/// Whole-second time that gates the empty-gun sound to about once per second. Both guns share
	/// it.
	/// </summary>
	int DFireTime = 0;
	/// <summary>
	/// Spare magazines for the first gun. With 30 rounds loaded and 3 spares, the gun fires 30 + 3
	/// × 30 = 120 shots before it stays empty.
	/// </summary>
	int countReload = 3;
	int countReload1 = 3;
	/// <summary>
	/// The value of MAX_HEALTH that means currentHealth is read on its 0..100 scale.
	/// DrawGamePlayGUI compares against it.
	/// </summary>
	int INITIAL_HEALTH = 1000;
	/// <summary>
	/// Public and static, so other scripts can change it and it survives a scene load; Start and
	/// the resume button put it back to 1000. Any other value makes DrawGamePlayGUI copy it into
	/// currentHealth on every pass.
	/// </summary>
	public static float MAX_HEALTH = 1000;
	public int[] enemyPower;
	public bool enable = true;
	/// <summary>
	/// Result of Update's crosshair raycast. The Hit*, destroy* and DrumFire methods read its point
	/// and collider, so they act on whatever it holds at the moment they run.
	/// </summary>
	public RaycastHit hit;
	public AnimationClip DieAnim;
	public AnimationClip DieAnimSquat;
	public AnimationClip DieAnimRG;
	public AudioClip waterSound;
	public AudioClip buttonClick;
	public bool isAnimPlaying1 = false;
	public bool isAnimPlaying2 = false;
	public bool isAnimPlayingRG = false;
	public bool enemyHit = false;
	/// <summary>
	/// Static scope toggle, flipped by the scope button in DrawGamePlayGUI. While it is true the
	/// field of view narrows to 20, the scope overlay is drawn and the centre crosshair is hidden.
	/// </summary>
	public static bool isSnipper;
	/// <summary>
	/// Static. It is set by the pause button or by Escape and cleared by Resume and by Start. While
	/// it is true, OnGUI calls DrawPauseDialog instead of DrawGamePlayGUI.
	/// </summary>
	public static bool isPause = false;
	bool isReloadSec = false;
	bool istexFire = true;
	bool isAdsPause = false;
	/// <summary>
	/// Set by OnGUI once health reaches 0. Update then moves the interior object away, stops camera
	/// rotation and lowers the player.
	/// </summary>
	public bool playerDead = false;
	public GameObject doordown;
	public GameObject doordown1;
	public GameObject doordown2;
	//AudioClip sounds
	public AudioClip ReloadSound;
	public AudioClip ReloadSoundM4;
	public AudioClip FireSound;
	public AudioClip playerBurstSound;
	public AudioClip metalSound;
	public AudioClip woodSound;
	public AudioClip shellSound;
	public AudioClip playerGotHit;
	public AudioClip hit1EnemyDownSound;
	public AudioClip hit2GoodShotCommanderSound;
	public AudioClip hit3WellDoneSound;
	public AudioClip hit4TheActionsHereSound;
	public AudioClip hit5TheyWontGetAwaySound;

	//Flame
	public Transform flamePos;
	public GameObject flame;
	
	/// <summary>
	/// Captured once when the script starts, so every layout rect below keeps these sizes even if
	/// the screen size changes later in the level.
	/// </summary>
	float SW;
	float SH;
	
	//Textures
	public GUISkin guiSkin;
	public Texture Scoretex, AmmoTex, bestTex;
	Texture texsnipperPointer;
	public Texture level1tex;
	Texture texPause;
	Texture texFire;
	Texture texSnipper;
	Texture targetPointer;
	public Texture GameOver;
	Texture clockBG, clockFG;
	public Texture Paused;
	public Texture Switch;
	public Texture Switch1;
	/// <summary>
	/// Read from clockFG in Start, so loadResources must have run first.
	/// </summary>
	float clockFGMaxWidth;
	/// <summary>
	/// Health on a 0..100 scale while MAX_HEALTH equals 1000. A value of 0 or less makes OnGUI show
	/// the death screen.
	/// </summary>
	float currentHealth = 100;
	bool[] levelScreenFlagss = new bool[4];
	/// <summary>
	/// Health bar layout values. Start sets them from the screen height and from the pause
	/// texture's size.
	/// </summary>
	int btnHealthX;
	int btnHealthY;
	int btnHealthWidth;
	int btnHealthHeight;
	public int WEAPON_GUN = 1;
	public int SelWeapon = 1;
	/// <summary>
	/// Fire-button hit area in screen coordinates, whose origin is bottom-left, unlike GUI rects
	/// whose origin is top-left. Its y of SH - SH*0.9 therefore lies near the bottom, where the
	/// button is drawn at SH*0.7 from the top. Example at SH 720: the area spans 72 to 227.5 px up
	/// from the bottom, and the drawn button spans about 60 to 216.
	/// </summary>
	private Rect rectFire;

	/// <summary>
	/// Points scored in this level. OnDeath compares them with bestScore and saves them.
	/// </summary>
	int score;
	int bestScore;
	/// <summary>
	/// Hit count shared by both helicopter-enemy tags. Counting from 0, the 5th hit kills whichever
	/// enemy was struck and resets the count to 0.
	/// </summary>
	public int heliEnemyHealth;
	/// <summary>
	/// True while the first gun (Player_Gun and GunMachine) is selected.
	/// </summary>
	public bool index1 = true;



	public GameObject Player_Gun;
	//Player Script References
	public CharacterController character;
	/// <summary>
	/// Runs once per scene load. Time.timeScale and the static fields are global and outlive a
	/// scene load, so the resets below keep a level started from a frozen pause or end screen from
	/// beginning frozen or half-paused.
	/// </summary>
	void Start () {
        SW = Screen.width;
        SH = Screen.height;
        // Scenes 2 to 6 are the five levels. Each logs its own screen name through the analytics
        // instance, if one exists.
        if (Application.loadedLevel == 2)
        {
            if (GoogleAnalyticsV3.instance)
                GoogleAnalyticsV3.instance.LogScreen("Level1");
        }
        else if (Application.loadedLevel == 3)
        {
            if (GoogleAnalyticsV3.instance)
                GoogleAnalyticsV3.instance.LogScreen("Level2");
        }
        else if (Application.loadedLevel == 4)
        {
            if (GoogleAnalyticsV3.instance)
                GoogleAnalyticsV3.instance.LogScreen("Level3");
        }
        else if (Application.loadedLevel == 5)
        {
            if (GoogleAnalyticsV3.instance)
                GoogleAnalyticsV3.instance.LogScreen("Level4");
        }
        else if (Application.loadedLevel == 6)
        {
            if (GoogleAnalyticsV3.instance)
                GoogleAnalyticsV3.instance.LogScreen("Level5");
        }


        // The three flags below let OnDeath, the pause button and the level-complete panels each
        // write their PlayerPrefs key only once until they are reset.
        rotationScript.enabled = true;
        gameoverad = true;
        pausead = true;
        completead = true;
        Time.timeScale = 1;
        counter = 0;
        counter1 = 1;
        pausebool = true;
        isPlayeAttack = false;
        // The saved best score; a missing key reads as 0.
        bestScore = PlayerPrefs.GetInt("bestScore");
        // These keys are set to 1 by the death, pause and level-complete screens, and every level
        // starts with them at 0.
        PlayerPrefs.SetInt("GameOver", 0);
        PlayerPrefs.SetInt("Pause", 0);
        PlayerPrefs.SetInt("LevelClear", 0);
        // The level starts with the first gun. The second gun's object is hidden, and the muzzle
        // flash stays off until LateUpdate sees a shot.
        gun.SetActive(false);
        RadarScript.enabled = true;
        muzzleFlash.enabled = false;
		rectFire = new Rect (SW - SH * 0.237f, SH - SH * 0.9f, SH * 0.216f, SH * 0.216f);
		// This call must come before the next lines, which read sizes from clockFG and texPause.
		loadResources ();
		clockFGMaxWidth = clockFG.width;
		currentHealth = 100;
		// Bar sizes scale with screen height. At SH 720 the width is (int)239.04 = 239 and the
		// height is (int)45.36 = 45.
		btnHealthWidth = (int)(SH*0.332f);
		btnHealthHeight = (int)(SH*0.063f);
		// These depend on the pause texture's pixel size, so the bar's position follows that
		// asset.
		btnHealthX = texPause.width*2;
		btnHealthY = texPause.height*1;

		// These font sizes are written into the shared GUISkin asset: 0.032 × SH, 0.052 × SH and
		// 0.02 × SW.
		guiSkin.customStyles[0].fontSize = (int)(SH*0.032f);
		guiSkin.customStyles[1].fontSize = (int)(SH*0.052f);
		guiSkin.customStyles[2].fontSize = (int)(SW*0.02f);

		isPause = false;
		MAX_HEALTH = INITIAL_HEALTH;
		// SoundOn is stored as the string "True" or "False". Any other value, including a missing
		// key, leaves the listener volume as it was and turns the helicopter audio off.
		if(PlayerPrefs.GetString("SoundOn") == "True")
			AudioListener.volume=1.0f;
		if(PlayerPrefs.GetString("SoundOn") == "False")
			AudioListener.volume=0f;
        heliAudio.SetActive(PlayerPrefs.GetString("SoundOn") == "True");
	}

	/// <summary>
	/// Loads the HUD textures by name from a Resources folder. Every name must exist, because Start
	/// reads sizes from clockFG and texPause right after this call.
	/// </summary>
	public virtual void loadResources () {
		Scoretex = (Texture)Resources.Load ("score", typeof(Texture));
		texPause = (Texture)Resources.Load ("pause", typeof(Texture));
        completetexture=(Texture)Resources.Load("successbg", typeof(Texture));
		Paused = (Texture)Resources.Load("pausebg 1", typeof(Texture));
		GameOver = (Texture)Resources.Load("gameoverbg 1", typeof(Texture));
		texFire = (Texture)Resources.Load ("fire", typeof(Texture));
		texSnipper = (Texture)Resources.Load ("zoom", typeof(Texture));
		targetPointer = (Texture)Resources.Load ("texTargetPointer", typeof(Texture));
		clockBG = (Texture)Resources.Load ("healthbarfram3", typeof(Texture));
		clockFG = (Texture)Resources.Load ("healthbar 1", typeof(Texture));
		texsnipperPointer = (Texture)Resources.Load ("scope", typeof(Texture));

        
	}


    /// <summary>
    /// Frame of the latest shot. Starting at -10 means frameCount - 1 never matches it, so no flash
    /// shows before the first shot.
    /// </summary>
    int m_LastFrameShot = -10;

	/// <summary>
	/// The flash is visible only on the frame after a shot was fired. Each shot stamps
	/// m_LastFrameShot with the current frame from OnGUI, which runs after that frame's LateUpdate,
	/// so one shot gives exactly one frame of flash.
	/// </summary>
	void LateUpdate () {

        if (m_LastFrameShot == Time.frameCount - 1)
            muzzleFlash.enabled = true;
        else
            muzzleFlash.enabled = false;
    }
    public Renderer muzzleFlash;



    /// <summary>
    /// Each frame this picks the crosshair from a raycast through the viewport centre, plays the
    /// rocket explosion with a camera shake, and runs the death movement.
    /// </summary>
    void Update()
    {
#region Cross logic


        // PlayerFire11.cross decides whether any crosshair shows. When it does, the standard cross
        // is the default and the red cross replaces it when the ray meets a target tag.
        if (PlayerFire11.cross)
        {
            redCross.gameObject.SetActive(false);
            standardCross.gameObject.SetActive(true);
          

            // Viewport (0.5, 0.5) is the screen centre, the point OnColliderHit shoots through, so
            // the red cross shows what a shot would strike. The result goes into the hit field
            // that the hit handlers read later.
            Ray CameraRay = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));

            // This ray has no distance limit, unlike OnColliderHit's 1000 units. On a miss the
            // default crosses set above stay, and standard keeps its last state.
            if (Physics.Raycast(CameraRay, out hit))
            {
                // For the soldier, ship, heli and plane tags, standard is switched on as well. The
                // helicopter-enemy and Drum branches leave standard as it was.
                if (hit.transform.tag == "Enemy1")
                {
                    standard.gameObject.SetActive(true);
                    redCross.gameObject.SetActive(true);
                    standardCross.gameObject.SetActive(false);

                }

                else if (hit.transform.tag == "Enemy2")
                {
                    standard.gameObject.SetActive(true);
                    redCross.gameObject.SetActive(true);
                    standardCross.gameObject.SetActive(false);

                }

                else if (hit.transform.tag == "Enemy3")
                {
                    standard.gameObject.SetActive(true);
                    redCross.gameObject.SetActive(true);
                    standardCross.gameObject.SetActive(false);

                }

                else if (hit.transform.tag == "HeliSittingEnemy")
                {
                    redCross.gameObject.SetActive(true);
                    standardCross.gameObject.SetActive(false);



                }

                else if (hit.transform.tag == "HeliStandingEnemy")
                {
                    redCross.gameObject.SetActive(true);
                    standardCross.gameObject.SetActive(false);



                }

                else if (hit.transform.tag == "Drum")
                {
                    redCross.gameObject.SetActive(true);
                    standardCross.gameObject.SetActive(false);



                }

                else if (hit.transform.tag == "TopEnemy")
                {
                    standard.gameObject.SetActive(true);
                    redCross.gameObject.SetActive(true);
                    standardCross.gameObject.SetActive(false);



                }

                else if (hit.transform.tag == "destroyship")
                {
                    standard.gameObject.SetActive(true);
                    redCross.gameObject.SetActive(true);
                    standardCross.gameObject.SetActive(false);


                }

                else if (hit.transform.tag == "destroyship1")
                {
                    standard.gameObject.SetActive(true);
                    redCross.gameObject.SetActive(true);
                    standardCross.gameObject.SetActive(false);


                }

                else if (hit.transform.tag == "destroyship2")
                {
                    standard.gameObject.SetActive(true);
                    redCross.gameObject.SetActive(true);
                    standardCross.gameObject.SetActive(false);


                }

                else if (hit.transform.tag == "destroyship3")
                {
                    standard.gameObject.SetActive(true);
                    redCross.gameObject.SetActive(true);
                    standardCross.gameObject.SetActive(false);


                }

                else if (hit.transform.tag == "destroyship4")
                {
                    standard.gameObject.SetActive(true);
                    redCross.gameObject.SetActive(true);
                    standardCross.gameObject.SetActive(false);


                }

                else if (hit.transform.tag == "destroyheli")
                {
                    standard.gameObject.SetActive(true);
                    redCross.gameObject.SetActive(true);
                    standardCross.gameObject.SetActive(false);


                }

                else if (hit.transform.tag == "destroyheli1")
                {
                    standard.gameObject.SetActive(true);
                    redCross.gameObject.SetActive(true);
                    standardCross.gameObject.SetActive(false);


                }

                else if (hit.transform.tag == "destroyPlane")
                {
                    standard.gameObject.SetActive(true);
                    redCross.gameObject.SetActive(true);
                    standardCross.gameObject.SetActive(false);


                }

                else if (hit.transform.tag == "destroyPlane1")
                {
                    standard.gameObject.SetActive(true);
                    redCross.gameObject.SetActive(true);
                    standardCross.gameObject.SetActive(false);


                }

                else
                {
                    // Any other tag shows only the standard cross.
                    standard.gameObject.SetActive(false);
                    redCross.gameObject.SetActive(false);
                    standardCross.gameObject.SetActive(true);



                }



            }

        }
        else
        {
            // With cross off both crosses are hidden, and standard is left untouched.
            redCross.gameObject.SetActive(false);
            standardCross.gameObject.SetActive(false);
              


        }
        #endregion
        // Rocket hits arrive through a static flag that is cleared here, so each one plays its
        // explosion once. Shake repeats every 0.1 s and StopShake ends it at 0.7 s, which gives
        // about seven lifts of 0.08 units.
        if (RocketSoldierAI.isRocketFire)
        {
            
            explosion.gameObject.SetActive(true);
            explosion.gameObject.particleSystem.Play();
            RocketSoldierAI.isRocketFire = false;
            AudioSource.PlayClipAtPoint(explosionSound, transform.position);
            InvokeRepeating("Shake",0f,0.1f);
            Invoke("StopShake", 0.7f);
		}

        if (playerDead)
        {
            // GameObject.Find by name runs every frame while the player is dead, each time setting
            // heliInterier to the far local position (100, 100, 100).
            GameObject.Find("heliInterier").transform.localPosition =new Vector3(100,100,100);
            rotationScript.enabled=false;
            // After death the player sinks at 0.06 units/s until cameraPos drops to 0.15 local
            // height, in real time, as OnDeath stops the game's time.
            if(cameraPos.localPosition.y>0.15f)
            transform.Translate(new Vector3(0, -0.2f, 0) * Time.unscaledDeltaTime*0.3f);
        }

       
    }
	public MouseLock Script;
public CameraRotation rotationScript;
public Transform cameraPos;
    bool isDeathAds;
    /// <summary>
    /// OnGUI calls this on every GUI pass while health is 0 or less, so it applies the death state
    /// and draws the game-over panel on each pass. Work that must happen once is guarded:
    /// gameoverad covers the GameOver key, and the best-score save is guarded by score &gt;
    /// bestScore, which is false after the first save.
    /// </summary>
    public virtual void OnDeath()
    {
        // Mutes all audio and stops the radar.
        AudioListener.volume = 0;
        RadarScript.enabled = false;
        
		pausebool = false;
        
        if (gameoverad)
        {
            PlayerPrefs.SetInt("GameOver", 1);
            gameoverad = false;
            Debug.Log("GameOver ad is here");
        }

        // bestScore is updated here too, so later passes skip the save.
        if (score > bestScore)
        {
            bestScore = score;
            PlayerPrefs.SetInt("bestScore", bestScore);
            PlayerPrefs.Save();
        }
        heliAudio.SetActive(false);
        Script.enabled = false;
		Player_Gun.SetActive (false);
		// Enlarges style 0's font in the shared skin for the panel. Start sets it back on the next
		// scene load.
		guiSkin.customStyles[0].fontSize = Screen.width / 10;
		Time.timeScale = 0;
		// The x factor moves from 0.05 toward -(Screen.width / 2) by Time.smoothDeltaTime, which
		// Mathf.Lerp clamps to 0..1. At t = 0 the panel sits at SW × 0.05, and the panels and
		// buttons below use the same pattern.
		GUI.DrawTexture (new Rect (SW *Mathf.Lerp(0.05f,-(Screen.width/2),Time.smoothDeltaTime), SH*0.1f, SW*0.9f, SH*0.8f), GameOver);
		// Home button: loads scene 1.
		if (GUI.Button (new Rect (SW*Mathf.Lerp(0.240f,-(Screen.width/2),Time.smoothDeltaTime), SH*0.42f, SW*0.25f, SH*0.2f), string.Empty, guiSkin.customStyles[15])) {
			if(PlayerPrefs.GetString("SoundOn") == "True")
				audio.PlayOneShot(buttonClick,2.0f);
			Application.LoadLevel (1);
		}
		// Retry button: reloads the current level by its index, covering scenes 2 to 6.
		if (GUI.Button (new Rect (SW*Mathf.Lerp(0.5f,-(Screen.width/2),Time.smoothDeltaTime), SH*0.42f, SW*0.25f, SH*0.2f), string.Empty, guiSkin.customStyles[16])) {
			if(PlayerPrefs.GetString("SoundOn") == "True")
				audio.PlayOneShot(buttonClick,2.0f);
			if (Application.loadedLevel == 2) {
				Application.LoadLevel (2);
			} else if (Application.loadedLevel == 3) {
				Application.LoadLevel (3);
			} else if (Application.loadedLevel == 4) {
				Application.LoadLevel (4);
			} else if (Application.loadedLevel == 5) {
				Application.LoadLevel (5);
			} else if (Application.loadedLevel == 6) {
				Application.LoadLevel (6);
			}
		}
	}

    public static bool cross11;

	/// <summary>
	/// Runs one second after OnGUI sees SoldierAI.isBloodDraw, and clears that flag.
	/// </summary>
	public virtual void delayIt()
	{
		SoldierAI.isBloodDraw=false;
	}
	/// <summary>
	/// Runs one or more times per frame, once for each GUI event, so every click handler and flag
	/// write below can run several times in a frame. The blocks run in order: revive panels,
	/// level-complete panels, weapon and ammo, score and crosshair, then gameplay, pause or death.
	/// </summary>
	void OnGUI()
    {

        // Revive offer. The lower button (style 38) closes the offer and restarts time. The upper
        // one (style 39) writes the "Reward Video" key and hands over to the resume panel.
        if (in_health == true)
        {


            if (GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.7f, Screen.width * 0.2f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[38]))
            {
                in_health = false;
                show_resume = false;

                Time.timeScale = 1;
            }
            if (GUI.Button(new Rect(Screen.width * 0.30f, Screen.height * 0.45f, Screen.width * 0.35f, Screen.height * 0.2f), string.Empty, guiSkin.customStyles[39]))
            {
                PlayerPrefs.SetInt("Reward Video", 1);
                show_resume = true;
                in_health = false;
            }
        }



        // This button ends the revive sequence: it restores health and restarts time.
        if (show_resume == true)
        {

            if (GUI.Button(new Rect(Screen.width * 0.30f, Screen.height * 0.45f, Screen.width * 0.35f, Screen.height * 0.25f), string.Empty, guiSkin.customStyles[40]))
            {
                // Back at 1000, DrawGamePlayGUI returns to the 0..100 health scale, as at Start.
                MAX_HEALTH = INITIAL_HEALTH;
                currentHealth = 100;
               
                Time.timeScale = 1;
              
                show_resume = false;
            }
        }


        // For each level flag from PlayerFire11, this freezes time, hides the HUD and draws the
        // completion panel on every pass, and completead lets the LevelClear key be written only
        // once. The Next button uses style 29, retry uses style 16 and reloads the current scene
        // through the index chain, and home uses style 15 and loads scene 1.
        if (PlayerFire11.FirstLevelFlag)
        {
            RadarScript.enabled = false;
            pausebool = false;

            rotationScript.enabled = false;
            if (completead == true)
            {
                PlayerPrefs.SetInt("LevelClear", 1);
                completead = false;
                Debug.Log("complete1 ad is here");
            }
			Time.timeScale = 0;
			GUI.DrawTexture (new Rect (SW *Mathf.Lerp(0.05f,-(Screen.width/2),Time.smoothDeltaTime), SH*0.1f, SW*0.9f, SH*0.8f), completetexture);


			if (GUI.Button (new Rect (SW*Mathf.Lerp(0.125f,-(Screen.width/2),Time.smoothDeltaTime), SH*0.42f, SW*0.25f, SH*0.2f), string.Empty, guiSkin.customStyles[29])) {
				if(PlayerPrefs.GetString("SoundOn") == "True")
					audio.PlayOneShot(buttonClick,2.0f);
				// "Next" loads a hard-coded scene per level flag: 3 after the first, 4, 5 and 6
				// after the later ones.
				Application.LoadLevel (3);
			}
			if (GUI.Button (new Rect (SW*Mathf.Lerp(0.377f,-(Screen.width/2),Time.smoothDeltaTime), SH*0.42f, SW*0.25f, SH*0.2f), string.Empty, guiSkin.customStyles[16])) {
				if(PlayerPrefs.GetString("SoundOn") == "True")
					audio.PlayOneShot(buttonClick,2.0f);
				if (Application.loadedLevel == 1) {
					Application.LoadLevel (1);
				} else if (Application.loadedLevel == 2) {
					Application.LoadLevel (2);
				} else if (Application.loadedLevel == 3) {
					Application.LoadLevel (3);
				} else if (Application.loadedLevel == 4) {
					Application.LoadLevel (4);
				} else if (Application.loadedLevel == 5) {
					Application.LoadLevel (5);
				}
			}
			if (GUI.Button (new Rect (SW*Mathf.Lerp(0.63f,-(Screen.width/2),Time.smoothDeltaTime), SH*0.42f, SW*0.25f, SH*0.2f), string.Empty, guiSkin.customStyles[15])) {
				if(PlayerPrefs.GetString("SoundOn") == "True")
				audio.PlayOneShot(buttonClick,2.0f);
				Application.LoadLevel(1);
			}
		}
		// The same panel for the second flag; Next loads scene 4.
		if (PlayerFire11.SecondLevelFlag) {
			RadarScript.enabled = false;
			pausebool = false;
            rotationScript.enabled = false;
			if (completead == true)
			{
				PlayerPrefs.SetInt("LevelClear", 1);
				completead = false;
				Debug.Log("complete2 ad is here");
			}
			Time.timeScale = 0;
			GUI.DrawTexture (new Rect (SW *Mathf.Lerp(0.05f,-(Screen.width/2),Time.smoothDeltaTime), SH*0.1f, SW*0.9f, SH*0.8f), completetexture);
			
			
			if (GUI.Button (new Rect (SW*Mathf.Lerp(0.125f,-(Screen.width/2),Time.smoothDeltaTime), SH*0.42f, SW*0.25f, SH*0.2f), string.Empty, guiSkin.customStyles[29])) {
				if(PlayerPrefs.GetString("SoundOn") == "True")
					audio.PlayOneShot(buttonClick,2.0f);
				Application.LoadLevel (4);
			}
			if (GUI.Button (new Rect (SW*Mathf.Lerp(0.377f,-(Screen.width/2),Time.smoothDeltaTime), SH*0.42f, SW*0.25f, SH*0.2f), string.Empty, guiSkin.customStyles[16])) {
				if(PlayerPrefs.GetString("SoundOn") == "True")
					audio.PlayOneShot(buttonClick,2.0f);
				if (Application.loadedLevel == 2) {
					Application.LoadLevel (2);
				} else if (Application.loadedLevel == 3) {
					Application.LoadLevel (3);
				} else if (Application.loadedLevel == 4) {
					Application.LoadLevel (4);
				} else if (Application.loadedLevel == 5) {
					Application.LoadLevel (5);
				} else if (Application.loadedLevel == 6) {
					Application.LoadLevel (6);
				}
			}
			if (GUI.Button (new Rect (SW*Mathf.Lerp(0.63f,-(Screen.width/2),Time.smoothDeltaTime), SH*0.42f, SW*0.25f, SH*0.2f), string.Empty, guiSkin.customStyles[15])) {
				if(PlayerPrefs.GetString("SoundOn") == "True")
					audio.PlayOneShot(buttonClick,2.0f);
				Application.LoadLevel(1);
			}
		}
	// The third flag; Next loads scene 5.
	if (PlayerFire11.ThirdLevelFlag) {
		RadarScript.enabled = false;
		pausebool = false;
        rotationScript.enabled = false;
		if (completead == true)
		{
			PlayerPrefs.SetInt("LevelClear", 1);
			completead = false;
			Debug.Log("complete3 ad is here");
		}
		Time.timeScale = 0;
			Debug.Log("Level3 completed in GM");
		GUI.DrawTexture (new Rect (SW *Mathf.Lerp(0.05f,-(Screen.width/2),Time.smoothDeltaTime), SH*0.1f, SW*0.9f, SH*0.8f), completetexture);
		
		
		if (GUI.Button (new Rect (SW*Mathf.Lerp(0.125f,-(Screen.width/2),Time.smoothDeltaTime), SH*0.42f, SW*0.25f, SH*0.2f), string.Empty, guiSkin.customStyles[29])) {
			if(PlayerPrefs.GetString("SoundOn") == "True")
				audio.PlayOneShot(buttonClick,2.0f);
			Application.LoadLevel (5);
		}
		if (GUI.Button (new Rect (SW*Mathf.Lerp(0.377f,-(Screen.width/2),Time.smoothDeltaTime), SH*0.42f, SW*0.25f, SH*0.2f), string.Empty, guiSkin.customStyles[16])) {
			if(PlayerPrefs.GetString("SoundOn") == "True")
				audio.PlayOneShot(buttonClick,2.0f);
			if (Application.loadedLevel == 2) {
				Application.LoadLevel (2);
			} else if (Application.loadedLevel == 3) {
				Application.LoadLevel (3);
			} else if (Application.loadedLevel == 4) {
				Application.LoadLevel (4);
			} else if (Application.loadedLevel == 5) {
				Application.LoadLevel (5);
			} else if (Application.loadedLevel == 6) {
				Application.LoadLevel (6);
			}
		}
		if (GUI.Button (new Rect (SW*Mathf.Lerp(0.63f,-(Screen.width/2),Time.smoothDeltaTime), SH*0.42f, SW*0.25f, SH*0.2f), string.Empty, guiSkin.customStyles[15])) {
			if(PlayerPrefs.GetString("SoundOn") == "True")
				audio.PlayOneShot(buttonClick,2.0f);
			Application.LoadLevel(1);
		}
	}
    // The fourth flag; Next loads scene 6.
    if (PlayerFire11.FourthLevelFlag)
    {
        RadarScript.enabled = false;
        pausebool = false;
        if (completead == true)
        {
            PlayerPrefs.SetInt("LevelClear", 1);
            completead = false;
            Debug.Log("complete4 ad is here");
        }
        Time.timeScale = 0;
        Debug.Log("Level4 completed in GM");
        GUI.DrawTexture(new Rect(SW * Mathf.Lerp(0.05f, -(Screen.width / 2), Time.smoothDeltaTime), SH * 0.1f, SW * 0.9f, SH * 0.8f), completetexture);


        if (GUI.Button(new Rect(SW * Mathf.Lerp(0.125f, -(Screen.width / 2), Time.smoothDeltaTime), SH * 0.42f, SW * 0.25f, SH * 0.2f), string.Empty, guiSkin.customStyles[29]))
        {
            if (PlayerPrefs.GetString("SoundOn") == "True")
                audio.PlayOneShot(buttonClick, 2.0f);
            Application.LoadLevel(6);
        }
        if (GUI.Button(new Rect(SW * Mathf.Lerp(0.337f, -(Screen.width / 2), Time.smoothDeltaTime), SH * 0.42f, SW * 0.25f, SH * 0.2f), string.Empty, guiSkin.customStyles[16]))
        {
            if (PlayerPrefs.GetString("SoundOn") == "True")
                audio.PlayOneShot(buttonClick, 2.0f);
            if (Application.loadedLevel == 2)
            {
                Application.LoadLevel(2);
            }
            else if (Application.loadedLevel == 3)
            {
                Application.LoadLevel(3);
            }
            else if (Application.loadedLevel == 4)
            {
                Application.LoadLevel(4);
            }
            else if (Application.loadedLevel == 5)
            {
                Application.LoadLevel(5);
            }
            else if (Application.loadedLevel == 6)
            {
                Application.LoadLevel(6);
            }
        }
        if (GUI.Button(new Rect(SW * Mathf.Lerp(0.63f, -(Screen.width / 2), Time.smoothDeltaTime), SH * 0.42f, SW * 0.25f, SH * 0.2f), string.Empty, guiSkin.customStyles[15]))
        {
            if (PlayerPrefs.GetString("SoundOn") == "True")
                audio.PlayOneShot(buttonClick, 2.0f);
            Application.LoadLevel(1);
        }
    }
    // The fifth flag shows only retry and home, at 0.24 and 0.5 of the width, with no Next button.
    if (PlayerFire11.FifthLevelFlag)
    {
        RadarScript.enabled = false;
        pausebool = false;
        rotationScript.enabled = false;
        if (completead == true)
        {
            PlayerPrefs.SetInt("LevelClear", 1);
            completead = false;
            Debug.Log("complete5 ad is here");
        }
        Time.timeScale = 0;
        Debug.Log("Level5 completed in GM");
        GUI.DrawTexture(new Rect(SW * Mathf.Lerp(0.05f, -(Screen.width / 2), Time.smoothDeltaTime), SH * 0.1f, SW * 0.9f, SH * 0.8f), completetexture);


        if (GUI.Button(new Rect(SW * Mathf.Lerp(0.24f, -(Screen.width / 2), Time.smoothDeltaTime), SH * 0.42f, SW * 0.25f, SH * 0.2f), string.Empty, guiSkin.customStyles[16]))
        {
            if (PlayerPrefs.GetString("SoundOn") == "True")
                audio.PlayOneShot(buttonClick, 2.0f);
            if (Application.loadedLevel == 2)
            {
                Application.LoadLevel(2);
            }
            else if (Application.loadedLevel == 3)
            {
                Application.LoadLevel(3);
            }
            else if (Application.loadedLevel == 4)
            {
                Application.LoadLevel(4);
            }
            else if (Application.loadedLevel == 5)
            {
                Application.LoadLevel(5);
            }
            else if (Application.loadedLevel == 6)
            {
                Application.LoadLevel(6);
            }
        }
        if (GUI.Button(new Rect(SW * Mathf.Lerp(0.5f, -(Screen.width / 2), Time.smoothDeltaTime), SH * 0.42f, SW * 0.25f, SH * 0.2f), string.Empty, guiSkin.customStyles[15]))
        {
            if (PlayerPrefs.GetString("SoundOn") == "True")
                audio.PlayOneShot(buttonClick, 2.0f);
            Application.LoadLevel(1);
        }
    }

    // Weapon switch. Both buttons share one rect: style 33 shows while the first gun is selected
    // and the scope is off (enable is false while scoped), and style 34 shows while the second gun
    // is selected. Each button swaps which gun object is active and flips index and index1.
    if (enable && index1 && pausebool)
    {
        if (GUI.Button(new Rect(Screen.width * 0.02f, Screen.height * 0.4f, Screen.width * 0.2f, Screen.height * 0.2f), string.Empty, guiSkin.customStyles[33]))
        {
            Debug.Log("activate gun and deactivate soldier");
            gun.SetActive(true);
            Player_Gun.SetActive(false);
            index = true;
            index1 = false;
        }

    }
    if (index && pausebool)
    {

        if (GUI.Button(new Rect(Screen.width * 0.02f, Screen.height * 0.4f, Screen.width * 0.2f, Screen.height * 0.2f), string.Empty, guiSkin.customStyles[34]))
        {


            Player_Gun.SetActive(true);
            gun.SetActive(false);
            index = false;
            index1 = true;
        }

    }

    // Ammo readout for the selected gun: rounds in the magazine, then "/" and the spare magazines.
    // The button here has no handler and is drawn behind the text.
    if (index1 && pausebool)
    {
        GUI.Button(new Rect(SW * 0.01f, SH * 0.23f, SW * 0.15f, SH * 0.08f), string.Empty, guiSkin.customStyles[37]);
        GUI.Label(new Rect(SW * 0.08f, SH * 0.25f, SW * 0.2f, SH * 0.22f), string.Empty + playerGunBurst, guiSkin.customStyles[2]);
        GUI.Label(new Rect(SW * 0.11f, SH * 0.25f, SW * 0.2f, SH * 0.22f), "/" + countReload, guiSkin.customStyles[2]);

    }
    if (index && pausebool)
    {
        GUI.Button(new Rect(SW * 0.01f, SH * 0.23f, SW * 0.15f, SH * 0.08f), string.Empty, guiSkin.customStyles[37]);
        GUI.Label(new Rect(SW * 0.08f, SH * 0.25f, SW * 0.2f, SH * 0.22f), string.Empty + playerGunBurst1, guiSkin.customStyles[2]);
        GUI.Label(new Rect(SW * 0.11f, SH * 0.25f, SW * 0.2f, SH * 0.22f), "/" + countReload1, guiSkin.customStyles[2]);

    }
    // The skin is assigned after the controls above are drawn with explicit styles. Style 2's font
    // is reset to Screen.width / 40 on every pass, replacing Start's 0.02 × SW.
    GUI.skin = guiSkin;
    guiSkin.customStyles[2].fontSize = Screen.width / 40;

    // Score panel, laid out in multiples of the pause texture's size. The best line reads
    // PlayerPrefs on each pass, so it changes only after OnDeath saves.
    if (pausebool)
    {
        GUI.DrawTexture(new Rect(texPause.width * 1.15f, texPause.height * 0.1f, texPause.width * 2.3f, texPause.height * 1.15f), Scoretex);
        GUI.Label(new Rect(texPause.width * 2.65f, texPause.height * 0.175f, texPause.width * 0.5f, texPause.height * 0.7f), string.Empty + score, guiSkin.customStyles[2]);
        GUI.Label(new Rect(texPause.width * 2.5f, texPause.height * 0.665f, texPause.width * 0.5f, texPause.height * 0.7f), string.Empty + PlayerPrefs.GetInt("bestScore"), guiSkin.customStyles[2]);
    }

    // Centre crosshair, drawn at half the texture's size, only while the player is alive and not
    // scoped.
    if (currentHealth > 0 && !isSnipper)
    GUI.DrawTexture(new Rect(SW / 2 - targetPointer.width / 3.7f, SH / 2 - targetPointer.height / 3.4f, targetPointer.width / 2, targetPointer.height / 2), targetPointer);

        // Exactly one of the next three blocks runs per pass, chosen by pause state and health.
        if (!isPause && currentHealth > 0)
        {
            DrawGamePlayGUI();
        }

        if (isPause && currentHealth > 0)
        {
            heliAudio.SetActive(false);
            DrawPauseDialog();
        }

        if (currentHealth <=0)
        {
            playerDead = true;
            Debug.Log("death");
            OnDeath();
        }
		// Each pass while the flag is set queues another delayIt call, and the first one to run
		// clears the flag.
		if (SoldierAI.isBloodDraw) {
			Invoke ("delayIt",1f);
		}
    }

	/// <summary>
	/// Drawn on every pass while isPause is true and the player is alive. It freezes time, hides
	/// the HUD through pausebool and sets the skin's slider sizes from the health bar dimensions.
	/// Its buttons are home (style 15), resume (style 13) and restart (style 16).
	/// </summary>
	public virtual void DrawPauseDialog()
    {
        Time.timeScale = 0;
		pausebool = false;
        guiSkin.horizontalSlider.fixedWidth = btnHealthWidth;
        guiSkin.horizontalSlider.fixedHeight = btnHealthHeight;
        guiSkin.horizontalSliderThumb.fixedWidth = btnHealthWidth * 0.1f;
        guiSkin.horizontalSliderThumb.fixedHeight = btnHealthHeight;
        // The fire texture is drawn before the panel, so the panel is painted over it.
        GUI.DrawTexture(new Rect(SW - SH * 0.237f, SH * 0.7f, SH * 0.216f, SH * 0.216f), texFire);

        guiSkin.customStyles[0].fontSize = Screen.width / 10;
		GUI.DrawTexture (new Rect (SW*Mathf.Lerp(0.05f,-(Screen.width/2),Time.smoothDeltaTime), SH*0.1f, SW*0.9f, SH*0.8f), Paused);








		if (GUI.Button (new Rect (SW*Mathf.Lerp(0.125f,-(Screen.width/2),Time.smoothDeltaTime), SH*0.42f, SW*0.25f, SH*0.2f), string.Empty, guiSkin.customStyles[15])) {
			if(PlayerPrefs.GetString("SoundOn") == "True")
				audio.PlayOneShot(buttonClick,2.0f);
			Application.LoadLevel (1);
		}
		// Resume undoes the pause. Setting pausead true lets the next pause write the Pause key
		// again, and the volume follows SoundOn.
		if (GUI.Button (new Rect (SW*Mathf.Lerp(0.377f,-(Screen.width/2),Time.smoothDeltaTime), SH*0.42f, SW*0.25f, SH*0.2f), string.Empty, guiSkin.customStyles[13])) {
			if(PlayerPrefs.GetString("SoundOn") == "True")
				audio.PlayOneShot(buttonClick,2.0f);
			Time.timeScale = 1;
			pausebool = true;
			isPause = false;
			pausead = true;
			if(PlayerPrefs.GetString("SoundOn") == "True")
				AudioListener.volume=1.0f;
			else
				AudioListener.volume=0f;
			RadarScript.enabled = true;
		}
		// Restart. The index chain loads scenes 2 to 6, and the final LoadLevel reloads whatever
		// scene is current.
		if (GUI.Button (new Rect (SW*Mathf.Lerp(0.63f,-(Screen.width/2),Time.smoothDeltaTime), SH*0.42f, SW*0.25f, SH*0.2f), string.Empty, guiSkin.customStyles[16])) {
			if (Application.loadedLevel == 2) {
				Application.LoadLevel (2);
			} else if (Application.loadedLevel == 3) {
				Application.LoadLevel (3);
			} else if (Application.loadedLevel == 4) {
				Application.LoadLevel (4);
			} else if (Application.loadedLevel == 5) {
				Application.LoadLevel (5);
			} else if (Application.loadedLevel == 6) {
				Application.LoadLevel (6);
			}
			if(PlayerPrefs.GetString("SoundOn") == "True")
				audio.PlayOneShot(buttonClick,2.0f);
			Application.LoadLevel (Application.loadedLevel);
		}
		
	}

    /// <summary>
    /// Draws and handles the live HUD on each unpaused pass: health bar, scope toggle, fire button
    /// and pause button. Shots are fired here by polling the pointer against rectFire, not from a
    /// GUI.Button click.
    /// </summary>
    public virtual void DrawGamePlayGUI()
    {

        float healthBarWidth;

        // With MAX_HEALTH at 1000, the bar reads currentHealth out of 100; otherwise MAX_HEALTH is
        // copied into currentHealth and read out of 1000. Example with btnHealthWidth 239: health
        // 50 gives 50/100 × 239/1.2 ≈ 99.6 px, and MAX_HEALTH 500 gives the same width.
        if (MAX_HEALTH == INITIAL_HEALTH)
            healthBarWidth = (currentHealth / 100 * btnHealthWidth / 1.2f);
        else
        {
				
            currentHealth = MAX_HEALTH;
            healthBarWidth = (currentHealth / INITIAL_HEALTH * btnHealthWidth / 1.2f);
        }

        if (pausebool)
        {
            // The fill is drawn at 1.95 times the computed width, and before the frame texture so
            // that the frame lies on top of it.
            GUI.DrawTexture(new Rect(btnHealthX * 0.1f, btnHealthY * 1.425f, (healthBarWidth) * 1.95f, btnHealthY * 0.25f), clockFG);
            GUI.DrawTexture(new Rect(btnHealthX * 0.05f, btnHealthY * 1.25f, btnHealthX * 1.68f, btnHealthY * 0.6f), clockBG);
        }

        if (index1 && pausebool)
        {
            // The scope toggle is ignored until the reload lockout ends.
            if (GUI.Button(new Rect(SW- SH*0.146f, SH*0.55f, SH*0.128f, SH*0.128f), string.Empty, guiSkin.customStyles[32]) && Time.time > timeReload)
            {
                isSnipper = !isSnipper;
            }


            // This line is reached only in first-gun mode. It returns before fire and pause
            // handling when the game is paused or the player is dead.
            if (isPause || currentHealth <= 0) return;
            if (isSnipper)
            {
                enable = false;
                // camera is this GameObject's Camera component: 20 degrees while scoped, 50
                // otherwise.
                camera.fieldOfView = 20;
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texsnipperPointer, ScaleMode.StretchToFill);
                GUI.DrawTexture(new Rect(SW - SH * 0.146f, SH * 0.55f, SH * 0.128f, SH * 0.128f), texSnipper);

            }
            else
            {
                enable = true;
                PlayerFire11.cross = true;
                camera.fieldOfView = 50;
            }
        }


        if (pausebool)
        {
            // In the Windows editor the left mouse button is polled instead of touches. Holding it
            // inside rectFire fires on every pass and draws the button 5 px larger, as pressed.
            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                if (rectFire.Contains(Input.mousePosition) && Input.GetMouseButton(0))
                {
                    GUI.Button(new Rect(SW - SH * 0.237f - 5, SH * 0.7f - 5, SH * 0.236f, SH * 0.236f), string.Empty, guiSkin.customStyles[31]);
                    BulletFire();


                }
                else
                    GUI.Button(new Rect(SW - SH * 0.237f, SH * 0.7f, SH * 0.216f, SH * 0.216f), string.Empty, guiSkin.customStyles[31]);


            }

            else

            {

                // Every touch inside rectFire calls BulletFire, so two fingers on the button call
                // it twice in one pass. The idle-animation check in BulletFire limits how many
                // shots actually go out.
                for (int i = 0; i < Input.touchCount; i++)
                {

                    if (rectFire.Contains(Input.GetTouch(i).position) && Input.touchCount > 0)
                    {
                        BulletFire();
                    }
                }
			
                // The enlarged button is drawn only on a pass where isFireButtonTexture is false.
                // That pass sets it true, so later passes draw the normal size.
                if (isFireButtonTexture == false)
                {
                    isFireButtonTexture = true;
                    GUI.Button(new Rect(SW - SH * 0.237f - 5, SH * 0.7f - 5, SH * 0.236f, SH * 0.236f), string.Empty, guiSkin.customStyles[31]);
                }

                else
                {
                    GUI.Button(new Rect(SW - SH * 0.237f, SH * 0.7f, SH * 0.216f, SH * 0.216f), string.Empty, guiSkin.customStyles[31]);
                }
            }
        }




        if (pausebool)
        {
            // Input.GetKeyDown stays true for the whole frame, so Escape can trigger this block on
            // several passes, and pausead limits the Pause key write to once.
            if (GUI.Button(new Rect(SW * 0.01f, SH * 0.01f, SH * 0.17f, SH * 0.11f), string.Empty, guiSkin.customStyles[30]) || Input.GetKeyDown(KeyCode.Escape))
            {
                
                if (pausead == true)
                {
                    PlayerPrefs.SetInt("Pause", 1);
                    pausead = false;
                    Debug.Log("Pause ad is here");
                }
            

                if (PlayerPrefs.GetString("SoundOn") == "True")
                    audio.PlayOneShot(buttonClick, 2.0f);
                // isPause makes OnGUI call DrawPauseDialog from the next pass on, and that method
                // is what stops time.
                isPause = true;
                AudioListener.volume = 0;
				
                isAdsPause = true;
                RadarScript.enabled = false;
            }
        }
    }
    /// <summary>
    /// Fires one round from the selected gun when the reload lockout has passed, a round is in the
    /// magazine and the gun's animation is idle. OnGUI can call this several times a frame, so the
    /// idle-animation check is what holds the rate to one shot per fire animation.
    /// </summary>
    public virtual void BulletFire()
    {

        if (index1)
        {


            // The test countReload >= 0 together with playerGunBurst > 0 still lets the last
            // magazine fire after the spares reach 0.
            if (Time.time > timeReload && countReload >= 0 && playerGunBurst > 0)
            {
				// While any animation plays on the gun, including StandingFire and
				// StandingReloadM4, the call fires nothing.
				if (GunMachine.animation.isPlaying) {
				} else {
                // Marks this frame so that LateUpdate shows the flash on the next one.
                m_LastFrameShot = Time.frameCount;
                AudioSource.PlayClipAtPoint(FireSound, transform.position);
			

                audio.PlayOneShot(shellSound, 1.0f);
                GunMachine.animation.Play("StandingFire");
                
                if (playerGunBurst > 0)
                    playerGunBurst--;
               
                // The shot that empties the magazine starts a reload at once if spares remain.
                // Example: with 30 rounds and 3 spares, the 30th shot calls ReloadWeapon, leaving
                // 2 spares and 30 rounds.
                if (Time.time > timeReload && playerGunBurst <= 0 && countReload > 0)
                    ReloadWeapon();
                // The raycast runs only for a shot that was actually fired.
                OnColliderHit();
				}
            }
            // With the magazine empty, the dry-fire sound plays at most once per whole second.
            if (playerGunBurst <= 0)
            {
                if (Time.time > DFireTime)
                {
                    // The cast drops the fraction: at Time.time 7.4, DFireTime becomes 8, so the
                    // next sound comes 0.6 s later.
                    DFireTime = (int)(Time.time + 1);
                    AudioSource.PlayClipAtPoint(playerBurstSound, transform.position);

                }
            }
        }
        if (index)
        {
            // The same rules for the second gun, with its own magazine and spares. It shares
            // timeReload, so a reload of either gun locks both.
            if (Time.time > timeReload && countReload1 >= 0 && playerGunBurst1 > 0)
            {
				if (Gun1.animation.isPlaying) {
				} else {
                m_LastFrameShot = Time.frameCount;
                AudioSource.PlayClipAtPoint(FireSound, transform.position);

                audio.PlayOneShot(shellSound, 1.0f);
                Gun1.animation.Play("Fire");

                if (playerGunBurst1 > 0)
                    playerGunBurst1--;

                if (Time.time > timeReload && playerGunBurst1 <= 0 && countReload1 > 0)
                    ReloadWeapo();
                OnColliderHit();
				}
            }
        }
        // The second gun's dry-fire sound, only while that gun is selected.
        if (index && playerGunBurst1 <= 0)
        {
            if (Time.time > DFireTime)
            {
                DFireTime = (int)(Time.time + 1);
                AudioSource.PlayClipAtPoint(playerBurstSound, transform.position);
            }
        }
    }
    /// <summary>
    /// Refills the first gun: it plays the reload clip and animation, sets the lockout and takes
    /// one spare. The magazine refills at once, and the lockout and the playing animation keep the
    /// gun from firing meanwhile.
    /// </summary>
    public virtual void ReloadWeapon()
    {
        print("reload sound");
        AudioSource.PlayClipAtPoint(ReloadSoundM4,transform.position);
        GunMachine.animation.Play("StandingReloadM4");
        timeReload = (int)(Time.time + 4);
        isReloadSec = true;
        countReload--;
        playerGunBurst = 30;
    }

    /// <summary>
    /// The second gun's version of ReloadWeapon, using Gun1, its Reload clip and countReload1.
    /// </summary>
    public virtual void ReloadWeapo()
    {
        AudioSource.PlayClipAtPoint(ReloadSound, transform.position);
        Gun1.animation.Play("Reload");
        timeReload = (int)(Time.time + 4);
        isReloadSec = true;
        countReload1--;
        playerGunBurst1 = 30;
    }
    /// <summary>
    /// Casts a ray up to 1000 units through the screen centre and acts on the tag of the collider
    /// it meets. Enemies are killed and scored, ships, helicopters and planes build up hit counts,
    /// surfaces get impact effects and sounds, drums explode and doors are pushed. Other tags only
    /// print a message.
    /// </summary>
    public virtual void OnColliderHit()
    {
		Debug.Log ("Attack function");
        isPlayeAttack = true;
        int cameraPosiX = Screen.width / 2;
        int cameraPosiY = Screen.height / 2;
        Ray ray = Camera.main.ScreenPointToRay(new Vector3(cameraPosiX, cameraPosiY));

        // This local hides the hit field. It decides the tag here, while the Hit*, destroy* and
        // DrumFire methods read the field filled by Update's own centre ray.
        RaycastHit hit = new RaycastHit();

        if (!Physics.Raycast(ray, out hit, 1000))
        {
            Debug.Log("Not hit");
            return;
        }

        Debug.DrawLine(ray.origin, hit.point);

        string objectTag = hit.collider.tag;
        if (objectTag == "Enemy1")
            HitEnemy1();
        else if (objectTag == "Enemy2")
            HitEnemy2();
        else if (objectTag == "Enemy3")
            HitEnemy3();
        else if (objectTag == "TopEnemy")
            HitTopEnemy();
        else if (objectTag == "HeliStandingEnemy")
            HeliStandingEnemy();
        else if (objectTag == "HeliSittingEnemy")
            HeliSittingEnemy();
        else if (objectTag == "Metal")
        {
            // Surface impact effects last 1 s. The drum, ship, heli and plane sparks are removed
            // after 0.5 s instead.
            GameObject metalInst;
            metalInst = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);
            Destroy(metalInst, 1);
            audio.PlayOneShot(metalSound, 2.0f);
        }
        else if (objectTag == "wood")
        {
            Debug.Log("wood is hitting");
            GameObject woodInst;
            woodInst = (GameObject)Instantiate(woodEffect, hit.point, transform.rotation);
            Destroy(woodInst, 1);
            audio.PlayOneShot(woodSound, 2.0f);
        }
        else if (objectTag == "Concrete")
        {
            GameObject concreteInst;
            concreteInst = (GameObject)Instantiate(concreteEffect, hit.point, transform.rotation);
            Destroy(concreteInst, 1);
        }
        else if (objectTag == "Water")
        {
			GameObject waterInst;
            waterInst = (GameObject)Instantiate(waterEffect, hit.point, transform.rotation);
            Destroy(waterInst, 1);
            audio.PlayOneShot(waterSound, 5.0f);
        }
			
        else if (objectTag == "Drum")
        {
			
			// A drum shows a metal spark and an explosion and is destroyed after 0.5 s. DrumFire
			// then spawns fire at the hit field's point as it stands at that moment.
			GameObject drumEffectInst;
            drumEffectInst = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);
			Destroy(drumEffectInst, 0.5f);
			
            GameObject explosionInst;
            explosionInst = (GameObject)Instantiate(drumExplosionEffect, hit.point, transform.rotation);
            Destroy(explosionInst, 0.7f);
            Destroy(hit.collider.gameObject, 0.5f);
 
            Invoke("DrumFire", 0.5f);
			AudioSource.PlayClipAtPoint(explosionSound,transform.position);
        }
        else if (objectTag == "EnemyHeli")
        {
            GameObject driumInst;
            driumInst = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);
            Destroy(driumInst, 1);
			 // Turns on the shared enemy helicopter smoke object. Later hits only repeat the spark
			 // and the sound.
			 enemyHeliSmoke.SetActive(true);
            audio.PlayOneShot(metalSound, 2.0f);

        }
        else if (objectTag == "destroyship")
        {
            // On exactly the 10th counted hit, the ship under the hit field is destroyed and the
            // counter is reset.
            counter++;
            GameObject destroyInst;
            destroyInst = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);
            Destroy(destroyInst, 0.5f);
            if (counter == 10)
                destroyship();

        }
        else if (objectTag == "destroyship1")
        {
            counter++;
            GameObject destroyInst;
            destroyInst = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);
            Destroy(destroyInst, 0.5f);
            if (counter == 10)
                destroyship1();

        }
        else if (objectTag == "destroyship2")
        {
            counter++;
            GameObject destroyInst;
            destroyInst = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);
            Destroy(destroyInst, 0.5f);
            if (counter == 10)
                destroyship2();

        }
        else if (objectTag == "destroyship3")
        {
            counter++;
            GameObject destroyInst;
            destroyInst = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);
            Destroy(destroyInst, 0.5f);
            if (counter == 10)
                destroyship3();

        }
        else if (objectTag == "destroyship4")
        {
            counter++;
            GameObject destroyInst;
            destroyInst = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);
            Destroy(destroyInst, 0.5f);
            if (counter == 10)
                destroyship4();

        }

        else if (objectTag == "destroyheli")
        {
            // The heli and plane tags share counter1 in the same way.
            counter1++;
            GameObject destroyInst;
            destroyInst = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);
            Destroy(destroyInst, 0.5f);
            if (counter1 == 10)
                destroyheli();

        }

        else if (objectTag == "destroyheli1")
        {
            counter1++;
            GameObject destroyInst;
            destroyInst = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);
            Destroy(destroyInst, 0.5f);
            if (counter1 == 10)
                destroyheli1();

        }

        else if (objectTag == "destroyPlane")
        {
            counter1++;
            GameObject destroyInst;
            destroyInst = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);
            Destroy(destroyInst, 0.5f);
            if (counter1 == 10)
                destroyplane();

        }

        else if (objectTag == "destroyPlane1")
        {
            counter1++;
            GameObject destroyInst;
            destroyInst = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);
            Destroy(destroyInst, 0.5f);
            if (counter1 == 10)
                destroyplane1();

        }

        else if (objectTag == "downdoor")
        {
            
            
            // Each hit turns the door about its x axis by -250 degrees per second of frame time
            // and moves it back 2 units per second along its z axis; at 60 fps that is about 4.2
            // degrees and 0.033 units. The collider that was hit is removed after 0.5 s.
            doordown.transform.Rotate(-Time.deltaTime*250,0,0);
            doordown.transform.Translate(0,0,-Time.deltaTime*2);
			Destroy(hit.collider.gameObject, 0.5f);
        }

        else if (objectTag == "downdoor1")
        {
            
            
            doordown1.transform.Rotate(-Time.deltaTime * 250, 0, 0);
            doordown1.transform.Translate(0, 0, -Time.deltaTime * 2);
			Destroy(hit.collider.gameObject, 0.5f);
        }

        else if (objectTag == "downdoor2")
        {


            doordown2.transform.Rotate(-Time.deltaTime * 250, 0, 0);
            doordown2.transform.Translate(0, 0, -Time.deltaTime * 2);
			Destroy(hit.collider.gameObject, 0.5f);
        }
        else
            print("Nothing");
    }


    /// <summary>
    /// Coroutine that shows the large activity indicator and then yields a zero-second wait. It
    /// does not stop the indicator.
    /// </summary>
    public virtual IEnumerator Load()
    {
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		
		yield return new WaitForSeconds(0);
    }
    #region Object destruction area
    /// <summary>
    /// Each destroy method removes the object under the hit field after 0.3 s with explosion and
    /// smoke effects, scores one point, plays a callout and writes 0 to its own Activate*
    /// PlayerPrefs key. counter goes back to 0, so the next ship needs 10 hits.
    /// </summary>
    public virtual void destroyship()
    {
        GameObject DestroyInst;
        DestroyInst = (GameObject)Instantiate(destroy, hit.point, transform.rotation);
        Destroy(DestroyInst, 0.7f);
        counter = 0;
        GameObject smokeInst;
        smokeInst = (GameObject)Instantiate(smokeeffect, hit.point, transform.rotation);
        Destroy(smokeInst, 0.3f);
        Destroy(hit.collider.gameObject, 0.3f);
        score++;
        PlayeHitSound();
        PlayerPrefs.SetInt("ActivateShip", 0);
    }

    public virtual void destroyship1()
    {
        GameObject DestroyInst;
        DestroyInst = (GameObject)Instantiate(destroy, hit.point, transform.rotation);
        Destroy(DestroyInst, 0.7f);
        counter = 0;
        GameObject smokeInst;
        smokeInst = (GameObject)Instantiate(smokeeffect, hit.point, transform.rotation);
        Destroy(smokeInst, 0.3f);
        Destroy(hit.collider.gameObject, 0.3f);
        score++;
        PlayeHitSound();
        PlayerPrefs.SetInt("ActivateShip1", 0);

    }

    public virtual void destroyship2()
    {
        counter = 0;
        GameObject DestroyInst;
        DestroyInst = (GameObject)Instantiate(destroy, hit.point, transform.rotation);
        Destroy(DestroyInst, 0.7f);
        GameObject smokeInst;
        smokeInst = (GameObject)Instantiate(smokeeffect, hit.point, transform.rotation);
        Destroy(smokeInst, 0.3f);
        Destroy(hit.collider.gameObject, 0.3f);
        score++;
        PlayeHitSound();
        PlayerPrefs.SetInt("ActivateShip2", 0);
    }

    /// <summary>
    /// ship3 and ship4 spawn only smoke, kept for 0.7 s, without the destroy prefab.
    /// </summary>
    public virtual void destroyship3()
    {
        counter = 0;
        GameObject smokeInst;
        smokeInst = (GameObject)Instantiate(smokeeffect, hit.point, transform.rotation);
        Destroy(smokeInst, 0.7f);
        Destroy(hit.collider.gameObject, 0.3f);
        score++;
        PlayeHitSound();
        PlayerPrefs.SetInt("ActivateEnemyShip", 0);
    }

    public virtual void destroyship4()
    {
        counter = 0;
        GameObject smokeInst;
        smokeInst = (GameObject)Instantiate(smokeeffect, hit.point, transform.rotation);
        Destroy(smokeInst, 0.7f);
        Destroy(hit.collider.gameObject, 0.3f);
        score++;
        PlayeHitSound();
        PlayerPrefs.SetInt("ActivateEnemyShip1", 0);
    }

    /// <summary>
    /// The heli and plane methods reset counter1 instead of counter.
    /// </summary>
    public virtual void destroyheli()
    {
        counter1 = 0;
        GameObject DestroyInst;
        DestroyInst = (GameObject)Instantiate(destroy, hit.point, transform.rotation);
        Destroy(DestroyInst, 0.7f);
        GameObject smokeInst;
        smokeInst = (GameObject)Instantiate(smokeeffect, hit.point, transform.rotation);
        Destroy(smokeInst, 0.3f);
        Destroy(hit.collider.gameObject, 0.3f);
        score++;
        PlayeHitSound();
        PlayerPrefs.SetInt("ActivateHeli", 0);
    }

    public virtual void destroyheli1()
    {
        counter1 = 0;
        GameObject DestroyInst;
        DestroyInst = (GameObject)Instantiate(destroy, hit.point, transform.rotation);
        Destroy(DestroyInst, 0.7f);
        GameObject smokeInst;
        smokeInst = (GameObject)Instantiate(smokeeffect, hit.point, transform.rotation);
        Destroy(smokeInst, 0.3f);
        Destroy(hit.collider.gameObject, 0.3f);
        score++;
        PlayeHitSound();
        PlayerPrefs.SetInt("ActivateHeli1", 0);
    }

    public virtual void destroyplane()
    {
        counter1 = 0;
        GameObject DestroyInst;
        DestroyInst = (GameObject)Instantiate(destroy, hit.point, transform.rotation);
        Destroy(DestroyInst, 0.7f);
        GameObject smokeInst;
        smokeInst = (GameObject)Instantiate(smokeeffect, hit.point, transform.rotation);
        Destroy(smokeInst, 0.3f);
        Destroy(hit.collider.gameObject, 0.3f);
        score++;
        PlayeHitSound();
        PlayerPrefs.SetInt("ActivatePlane",0);
    }

    public virtual void destroyplane1()
    {
        counter1 = 0;
        GameObject DestroyInst;
        DestroyInst = (GameObject)Instantiate(destroy, hit.point, transform.rotation);
        Destroy(DestroyInst, 0.7f);
        GameObject smokeInst;
        smokeInst = (GameObject)Instantiate(smokeeffect, hit.point, transform.rotation);
        Destroy(smokeInst, 0.3f);
        Destroy(hit.collider.gameObject, 0.3f);
        score++; 
        PlayeHitSound();
        PlayerPrefs.SetInt("ActivatePlane1", 0);
    }

    /// <summary>
    /// Kills a standing soldier with a short fire effect, then the belt death clip on animation
    /// layer 2, above lower-layer clips, and removes the soldier after 2.5 s. Points and the
    /// callout come only if the clip is not already playing, so shooting a dying soldier again
    /// scores nothing.
    /// </summary>
    public virtual void HitEnemy1()
    {
        Debug.Log("The enemey is hitting");
        fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
        Destroy(fireEffect, 0.25f);

        if (hit.collider.animation.IsPlaying("Daying_on_belt") == false)
        {
            score++;
            PlayeHitSound();
        }
        hit.collider.gameObject.animation["Daying_on_belt"].layer = 2;
        hit.collider.gameObject.animation.Play("Daying_on_belt");
        Destroy(hit.collider.gameObject, 2.5f);

    }

    /// <summary>
    /// A squatting soldier follows the same pattern, with its squat clip slowed to 0.7 speed on
    /// layer 3 and removal after 1.5 s.
    /// </summary>
    public virtual void HitEnemy2()
    {

        fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
        Destroy(fireEffect, 0.25f);

        if (hit.collider.animation.IsPlaying("Daying_squat") == false)
        {
            PlayeHitSound();
            score++;
        }
        hit.collider.gameObject.animation["Daying_squat"].speed = 0.7f;
        hit.collider.gameObject.animation["Daying_squat"].layer = 3;
        hit.collider.gameObject.animation.Play("Daying_squat");
        Destroy(hit.collider.gameObject, 1.5f);

    }

    /// <summary>
    /// The same as HitEnemy2, with the MRG squat clip on layer 4.
    /// </summary>
    public virtual void HitEnemy3()
    {
        fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
        Destroy(fireEffect, 0.25f);

        if (hit.collider.animation.IsPlaying("MRG_Daying_squat") == false)
        {
            PlayeHitSound();
            score++;
        }
        hit.collider.gameObject.animation["MRG_Daying_squat"].speed = 0.7f;
        hit.collider.gameObject.animation["MRG_Daying_squat"].layer = 4;
        hit.collider.gameObject.animation.Play("MRG_Daying_squat");
        Destroy(hit.collider.gameObject, 1.5f);

    }

    /// <summary>
    /// The same pattern, with the on-back clip at 0.7 speed on layer 3.
    /// </summary>
    public virtual void HitTopEnemy()
    {
        fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
        Destroy(fireEffect, 0.25f);


        if (hit.collider.animation.IsPlaying("Daying_on_back") == false)
        {
            PlayeHitSound();
            score++;
        }
        hit.collider.gameObject.animation["Daying_on_back"].speed = 0.7f;
        hit.collider.gameObject.animation["Daying_on_back"].layer = 3;
        hit.collider.gameObject.animation.Play("Daying_on_back");
        Destroy(hit.collider.gameObject, 1.5f);

    }
    #endregion
    #region Hitting the enemy helicopter standing position
    /// <summary>
    /// Helicopter enemies need 5 hits, and heliEnemyHealth is one count for both positions, so hits
    /// on any of them add together. A standing enemy gives 3 points.
    /// </summary>
    public virtual void HeliStandingEnemy()
    {
        fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
        Destroy(fireEffect, 0.25f);
        heliEnemyHealth = heliEnemyHealth + 1;
        if (heliEnemyHealth == 5)
        {
            if (hit.collider.animation.IsPlaying("Daying_on_belt") == false)
            {
                score = score + 3;
                PlayeHitSound();
            }
            hit.collider.gameObject.animation["Daying_on_belt"].layer = 2;
            hit.collider.gameObject.animation.Play("Daying_on_belt");
            Destroy(hit.collider.gameObject, 2.5f);
            heliEnemyHealth = 0;
        }
    }
    #endregion
    #region Hitting the enemy helicopter sitting position
    /// <summary>
    /// A sitting enemy also needs 5 shared hits but gives 1 point and uses the squat clip.
    /// </summary>
    public virtual void HeliSittingEnemy()
    {
        fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
        Destroy(fireEffect, 0.25f);
        heliEnemyHealth = heliEnemyHealth + 1;
        if (heliEnemyHealth == 5)
        {
            if (hit.collider.animation.IsPlaying("Daying_squat") == false)
            {
                PlayeHitSound();
                score++;
            }
            hit.collider.gameObject.animation["Daying_squat"].speed = 0.7f;
            hit.collider.gameObject.animation["Daying_squat"].layer = 3;
            hit.collider.gameObject.animation.Play("Daying_squat");
            Destroy(hit.collider.gameObject, 1.5f);
            heliEnemyHealth = 0;
        }
    }
    #endregion

    #region PlayeHitSound
    /// <summary>
    /// Random.Range with int bounds excludes the upper one, so number is 0 to 4 and each of the
    /// five callouts has a 1 in 5 chance.
    /// </summary>
    public virtual void PlayeHitSound()
    {
        int number = Random.Range(0, 5);
        if (number == 0)
        {
            audio.PlayOneShot(hit1EnemyDownSound, 1.0f);
        }
        else if (number == 1)
        {
            audio.PlayOneShot(hit2GoodShotCommanderSound, 1.0f);
        }
        else if (number == 2)
        {
            audio.PlayOneShot(hit3WellDoneSound, 1.0f);
        }
        else if (number == 3)
        {
            audio.PlayOneShot(hit4TheActionsHereSound, 1.0f);
        }
        else
        {
            audio.PlayOneShot(hit5TheyWontGetAwaySound, 1.0f);
        }
    }
    #endregion
    #region Player shake
    /// <summary>
    /// Lifts the object named Player by 0.08 local units per call, finding it by name three times
    /// each call.
    /// </summary>
    public virtual void Shake()
    {
        float newPosY = (GameObject.Find("Player").transform.localPosition.y + 0.08f);
        Vector3 newPlayerCameraPosition = GameObject.Find("Player").transform.localPosition;
        newPlayerCameraPosition.y = newPosY;
        GameObject.Find("Player").transform.localPosition = newPlayerCameraPosition;

    }
	public Rigidbody GOPos;
	float cameraShakeFactor = 0.2f;
    #endregion
    #region CameraRepositioning
    /// <summary>
    /// Puts the Main Camera and heliInterier objects back at fixed local positions.
    /// </summary>
    public virtual void CameraRepositioning()
    {
        print("Back to orignal position");
        GameObject.Find("Main Camera").transform.localPosition = new Vector3(0, 0.9070835f, 0);
      GameObject.Find("heliInterier").transform.localPosition = new Vector3(-0.0170173f, 1.294332f, -0.1130926f);
    }

    #endregion
    #region StopShake
    /// <summary>
    /// Cancels the repeating Shake and sets Player's local y to the fixed value in oldy, whatever
    /// it was before the shake.
    /// </summary>
    public virtual void StopShake()
    {
        CancelInvoke("Shake");
        float oldy = 0.392745f;
        Vector3 newPlayerCameraPosition = GameObject.Find("Player").transform.localPosition;
        newPlayerCameraPosition.y = oldy;
        GameObject.Find("Player").transform.localPosition = newPlayerCameraPosition;
    }
    #endregion
    #region PlayerGotHit
    /// <summary>
    /// Arms PlayerGotHit. Each true value allows one hit sound, and the sound clears the flag.
    /// </summary>
    public bool PlayerAudio=false;
    public virtual void PlayerGotHit()
    {
        
        if (PlayerAudio == true)
        {
            Debug.Log("GotHit");
            audio.loop = false;
            audio.PlayOneShot(playerGotHit);
            PlayerAudio = false;
        }
    }
    #endregion

    #region DrumFire Effect
    /// <summary>
    /// Spawns fire at the hit field's point for 1.3 s. It is invoked 0.5 s after a drum is shot.
    /// </summary>
    public virtual void DrumFire()
    {
        GameObject DrumInst;
        DrumInst = (GameObject)Instantiate(drumFireEffect, hit.point, transform.rotation);
        Destroy(DrumInst, 1.3f);

    }
    #endregion
    #region Main
    public virtual void Main()
    {
    }
    #endregion


    public RadarScript RadarScript;
    public AudioClip explosionSound;
    public GameObject gun;
    public Texture completetexture;

    // Ads
    public bool gameoverad, pausead, completead;
    bool isHealthFirstSoundPlay, isHealthSecondSoundPlay, isHealthThirdSoundPlay, isHealthForthSoundPlay;
    /// <summary>
    /// Starts false, so the first touch-mode pass draws the enlarged fire button.
    /// </summary>
    bool isFireButtonTexture;
}
