/*
 * Draws splashTexture over the whole screen and loads scene index 1 about 0.05 s after OnGUI first
 * runs.
 */
using UnityEngine;




public class SplashScreen : MonoBehaviour {

	public Texture splashTexture;


	public virtual void Start () {
		
	}
	
	public virtual void OnGUI()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), splashTexture);
		Invoke("LoadMenueScene", 0.05f);
			
	}

	public virtual void LoadMenueScene()
	{
		Application.LoadLevel(1); 
	
	}
}
