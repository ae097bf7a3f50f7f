/*
 * Draws a four-page level selection menu with immediate-mode GUI: counter picks the page, arrow
 * buttons step it, and each page enables its panel and shows either a play button or a locked
 * message. Page 0 has no unlock check and its play button loads scene 2. Pages 1 to 3 read the
 * PlayerPrefs strings level1cleared to level3cleared, and when one equals "true" the play button
 * loads scene 3, 4 or 5. Every page has a button that loads scene 0, and Start writes LoadLevel =
 * 1 before any page is drawn.
 */
using UnityEngine;

public class levelslection : MonoBehaviour
{
/// <summary>
/// Screen size is read once when the script starts, so the layout does not follow a later
/// resolution change.
/// </summary>
private float SH;
private float SW;
public GUISkin skins;
/// <summary>
/// Current page, 0 to 3; Start resets it to 0 even if the Inspector set another value, and the
/// arrow buttons keep it inside that range.
/// </summary>
public int counter=0;
public Texture LevelLocked;
public Texture LockedMessage;
public Texture uLevel1;
public Texture uLevel11;
public Texture uLevel2;
public Texture uLevel3;
public Texture uLevel4;
public Texture Level1;
public Texture Level2;
public Texture Level3;
public Texture Level4;
public Texture nextbutton;
public GameObject Level1Panel;
public GameObject Level2Panel;
public GameObject Level3Panel;
public GameObject Level4Panel;

public void Start(){
SH= Screen.height;
SW= Screen.width;
counter=0;
PlayerPrefs.SetInt("LoadLevel",1);
Debug.Log (PlayerPrefs.GetInt("LoadFromLevelSelection"));

}
public GUISkin mySkin;
public void Update () {
   
}
public void XYZ(){}
/// <summary>
/// Unity calls this for every GUI event, so the whole menu is redrawn and the buttons are polled on
/// each call; GUI.Button returns true only on the event where a click completes.
/// </summary>
public void OnGUI(){
GUI.skin=mySkin;
// Full-screen background drawn first, so every page draws over it.
GUI.DrawTexture(new Rect((SW*0.0008f),(SH*0.0005f),(SW*1),(SH*1)),uLevel11);
// Each page turns on its own panel and off the ones beside it, so one panel shows either way.
if (counter == 0) {
        Level1Panel.SetActive (true);
        Level2Panel.SetActive(false);
		GUI.DrawTexture(new Rect((SW*0.001f),(SH*0.02f),(SW*1),(SH*0.16f)),uLevel1);
		// The top-right button with style 11 loads scene 0, and every page draws it at the same
		// place.
		if(GUI.Button (new Rect((SW*0.9f),(SH*0.04f),(SW*0.08f),(SH*0.12f)),"",skins.customStyles[11]))
		{
    	     Application.LoadLevel(0);
		}
		if(GUI.Button (new Rect((SW*0.018f),(SH*0.04f),(SW*0.08f),(SH*0.12f)),"",skins.customStyles[9]))
		{
		     // Sets LoadFromLevelSelection to 0 before scene 2 loads; player21 writes 0 when the
		     // level is cleared and 1 from its replay button.
		     PlayerPrefs.SetInt("LoadFromLevelSelection",0);
			 Application.LoadLevel(2);
		}
}
if (counter==1)
{
        Level1Panel.SetActive (false);
        Level2Panel.SetActive(true);
        Level3Panel.SetActive(false);
		// Pages 1 to 3 cover the whole screen with LevelLocked as their backdrop in both the
		// unlocked and the locked branch.
		GUI.DrawTexture(new Rect((SW*0.0008f),(SH*0.0005f),(SW*1),(SH*1)),LevelLocked);
		// Exact string comparison: any other stored value, or no key at all, shows the locked
		// view; player21 writes "true" here once level one is cleared.
		if(PlayerPrefs.GetString("level1cleared")=="true"){
		GUI.DrawTexture(new Rect((SW*0.001f),(SH*0.02f),(SW*1),(SH*0.16f)),uLevel2);
		if(GUI.Button (new Rect((SW*0.9f),(SH*0.04f),(SW*0.08f),(SH*0.12f)),"",skins.customStyles[11]))
		{
   	     Application.LoadLevel(0);
		}
		if(GUI.Button (new Rect((SW*0.018f),(SH*0.04f),(SW*0.08f),(SH*0.12f)),"",skins.customStyles[9]))
		{
		Application.LoadLevel(3);
		}
		}
		else{
		// The locked view shows the Level2 title and LockedMessage, and it draws no play button,
		// so scene 3 cannot be started from this page.
		GUI.DrawTexture(new Rect((SW*0.0008f),0.0005f*SH,SW*1,(SH*1)),LevelLocked);
		GUI.DrawTexture(new Rect(SW*0.001f,SH*0.02f,SW*1,SH*0.16f),Level2);
		if(GUI.Button (new Rect((SW*0.9f),(SH*0.04f),(SW*0.08f),(SH*0.12f)),"",skins.customStyles[11]))
		{
   	     Application.LoadLevel(0);
		}
		GUI.DrawTexture(new Rect((SW*0.21f),(SH*0.56f),(SW*0.25f),(SH*0.28f)),LockedMessage);
}
		}
if (counter==2)
{
        Level2Panel.SetActive(false);
        Level3Panel.SetActive (true);
        Level4Panel.SetActive(false);
		
		GUI.DrawTexture(new Rect((SW*0.0008f),(SH*0.0005f),(SW*1),(SH*1)),LevelLocked);
		// Same pattern as page 1: level2cleared equal to "true" enables the play button for scene
		// 4.
		if(PlayerPrefs.GetString("level2cleared")=="true"){
		GUI.DrawTexture(new Rect((SW*0.001f),(SH*0.02f),(SW*1),(SH*0.16f)),uLevel3);
		if(GUI.Button (new Rect((SW*0.9f),(SH*0.04f),(SW*0.08f),(SH*0.12f)),"",skins.customStyles[11]))
		{
   	     Application.LoadLevel(0);
		}
		if(GUI.Button (new Rect((SW*0.018f),(SH*0.04f),(SW*0.08f),(SH*0.12f)),"",skins.customStyles[9]))
		{
		 Application.LoadLevel(4);
		}
		}
		else{
		GUI.DrawTexture(new Rect((SW*0.0008f),(SH*0.0005f),(SW*1),(SH*1)),LevelLocked);
		GUI.DrawTexture(new Rect((SW*0.001f),(SH*0.02f),(SW*1),(SH*0.16f)),Level3);
		if(GUI.Button (new Rect((SW*0.9f),(SH*0.04f),(SW*0.08f),(SH*0.12f)),"",skins.customStyles[11]))
		{
   	     Application.LoadLevel(0);
		}
		GUI.DrawTexture(new Rect((SW*0.21f),(SH*0.56f),(SW*0.25f),(SH*0.28f)),LockedMessage);
}
		}
if (counter==3)
{
        Level3Panel.SetActive(false);
        Level4Panel.SetActive (true);
		
        GUI.DrawTexture(new Rect((SW*0.0008f),(SH*0.0005f),(SW*1),(SH*1)),LevelLocked);
		
		
		// Same pattern for the last page: level3cleared equal to "true" enables the play button
		// for scene 5.
		if(PlayerPrefs.GetString("level3cleared")=="true"){
		GUI.DrawTexture(new Rect((SW*0.001f),(SH*0.02f),(SW*1),(SH*0.16f)),uLevel4);
		if(GUI.Button (new Rect((SW*0.9f),(SH*0.04f),(SW*0.08f),(SH*0.12f)),"",skins.customStyles[11]))
		{
   	     Application.LoadLevel(0);
		}
		if(GUI.Button (new Rect((SW*0.018f),(SH*0.04f),(SW*0.08f),(SH*0.12f)),"",skins.customStyles[9]))
		{
		Application.LoadLevel(5);
     	GUI.DrawTexture(new Rect((SW*0.001f),(SH*0.02f),(SW*1),(SH*0.16f)),uLevel4);
     
		}
		}
		else{
		GUI.DrawTexture(new Rect((SW*0.0008f),(SH*0.0005f),(SW*1),(SH*1)),LevelLocked);
		GUI.DrawTexture(new Rect((SW*0.001f),(SH*0.02f),(SW*1),(SH*0.16f)),Level4);
		if(GUI.Button (new Rect((SW*0.9f),(SH*0.04f),(SW*0.08f),(SH*0.12f)),"",skins.customStyles[11]))
		{
   	     Application.LoadLevel(0);
		}
		GUI.DrawTexture(new Rect((SW*0.21f),(SH*0.56f),(SW*0.25f),(SH*0.28f)),LockedMessage);
		}
}
// The arrows are handled after the page is drawn, so a page change appears on the next OnGUI call.
// On page 3 a click gives 3 + 1 = 4, which is pulled back to 3, so the last page stays in place.
if(GUI.Button (new Rect((SW*0.82f),(SH*0.50f),(SW*0.04f),(SH*0.13f)),"",skins.customStyles[8]))
		{
		counter=counter+1;
			print ("counter:"+counter);
    	   if (counter==4)
		   counter=3;
		}
// The previous arrow is hidden on page 0, and a click from page 1 returns to page 0.
if (counter!=0)
{
		if(GUI.Button (new Rect((SW*0.14f),(SH*0.50f),(SW*0.04f),(SH*0.13f)),"",skins.customStyles[10]))
		{
		print ("counter:"+counter);
		counter=counter-1;
		if(counter<0)
		Application.LoadLevel(0);
		}
}
}
}
