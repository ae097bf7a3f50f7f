/*
 * Runs the start and finish of the first level. Start sets the skybox, shows the helicopter,
 * disables both Enemy_Instantiate scripts and schedules timed calls: at 5 seconds the helicopter
 * is swapped for the level and enemies and controls are enabled, and at 7 seconds the level is
 * marked active again. Update marks the level cleared once no CapsuleCollider remains under
 * currentLevel while it is active. OnGUI shows the level title while cross is true, and after the
 * clear it shows menu, replay and next buttons and writes level1cleared = "true" for
 * levelslection.
 */
using UnityEngine;

public class player21 : MonoBehaviour
{
public GameObject currentLevel;
public Texture congtexture;
public GUISkin guiSkin;
public GameObject cong;
public GameObject currentLevelControls;

private float SW;
private float SH;

//--------------------------inspector variables--
public bool cross1;
/// <summary>
/// Static, so all player21 instances share one title flag, and its value survives scene loads
/// within the same run.
/// </summary>
public static bool cross=false;
public int zombieCollectionActive=0;
public GameObject currentLevelHeli;
public Texture level1tex;
public Material otherSkybox;
public bool isLevelCleared=false;
public int collectionEnemy=0;
public bool isFirstLevelClear=false;
public bool firstLevelActive=false;
public GUISkin gameCleardSkin;
public Texture nextLevel1;
//------------------------Scripts to invoke-------------------
public Enemy_Instantiate enemy1;
public Enemy_Instantiate2 enemy2;
public Texture level2tex;
public Texture level3tex;
public Texture level4tex;
public RadarScript radar;

public void Start () {
	SW=Screen.width;
	SH=Screen.height;
    RenderSettings.skybox = otherSkybox;
	
	enemy1.enabled=false;
	enemy2.enabled=false;
	 currentLevelHeli.SetActive(true);
     Invoke("DeactivateFirstHeli",5);
	 // LevelOneControls already sets firstLevelActive at 5 seconds, so ActivateLevel at 7 seconds
	 // only repeats it.
	 Invoke("LevelOneControls",5);
	 Invoke("ActivateLevel",7);
}

public void Update () {
Debug.Log (PlayerPrefs.GetInt("LoadFromLevelSelection"));
   // GetComponentsInChildren skips inactive objects by default, so disabled enemies count as gone.
   // Resetting firstLevelActive makes this clear happen once per activation.
   if((currentLevel.GetComponentsInChildren ( typeof(CapsuleCollider) ).Length)==0 && firstLevelActive==true)
	{
	   isFirstLevelClear=true;
	   firstLevelActive=false;
	   radar.enabled=false;
	   // The replay button in OnGUI sets this key back to 1.
	   PlayerPrefs.SetInt("LoadFromLevelSelection",0);
	
	}
}

//---------deactivates the heli
public void DeactivateFirstHeli(){
    currentLevelHeli.SetActive(false);
	currentLevel.SetActive(true);
}

public void ActivateLevel(){
   firstLevelActive=true;
}

/// <summary>
/// Scheduled 5 seconds after Start; setting cross makes OnGUI start drawing the level title.
/// </summary>
public void LevelOneControls(){
   enemy1.enabled=true;
   enemy2.enabled=true;
   currentLevelControls.SetActive(true);
   firstLevelActive=true;
   Debug.Log("activein level one controls");
   cross=true;
}
public void OnGUI () {
		if(cross==true)
		{
		    GUI.DrawTexture(new Rect((SW*.29f),(SH*.01f),(SW*.20f),(SH*.062f)), level1tex);
		}
		  if(isFirstLevelClear==true)
		  {
				// Clearing cross here hides the title from this call onward.
				cross=false;
				 GUI.DrawTexture(new Rect((SW*0.100f),(SH*0.13f),(SW*0.800f),(SH*0.8f)),nextLevel1);
					  // All three buttons set Time.timeScale to 1, so time runs at normal speed in
					  // the scene that loads.
					  if (GUI.Button (new Rect( SW*0.265f, SH*0.38f, SW*0.23f, SH*0.12f ), "",gameCleardSkin.customStyles[2]))
					    {
							Application.LoadLevel (1);
		                    Time.timeScale=1;
						 }
					  if (GUI.Button (new Rect( SW*0.265f, SH*0.53f, SW*0.23f, SH*0.12f ), "",gameCleardSkin.customStyles[1]))
					    {
						 AudioListener.volume=1;
						Time.timeScale=1;
		                // Replay reloads the current scene with LoadFromLevelSelection set to 1.
		                PlayerPrefs.SetInt("LoadFromLevelSelection",1);
						Application.LoadLevel (Application.loadedLevel);
					    }
					  if (GUI.Button (new Rect( SW*0.265f, SH*0.68f, SW*0.23f, SH*0.12f ), "",gameCleardSkin.customStyles[0]))
					    {
							radar.enabled=true;
							Time.timeScale=1;
		                    // Next loads the scene that follows the current one in build order.
		                    Application.LoadLevel (Application.loadedLevel+1);
						 }
							// Runs on every OnGUI call while the cleared panel shows;
							// levelslection compares this key with "true" to unlock its second
							// page.
							PlayerPrefs.SetString("level1cleared","true");
							PlayerPrefs.Save();
				}
}
}
