/*
 * Covers the screen with splashTexture, shows the handheld activity indicator, and loads scene
 * index 1 after two seconds.
 */
using UnityEngine;

[System.Serializable]
public class splash : MonoBehaviour
{
    public Texture splashTexture;
    void Start()
    {

    }

    void OnGUI()
    {
        Load();
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), splashTexture);
        // OnGUI runs repeatedly, so each call queues another delayed load; the first one to fire
        // changes the scene.
        Invoke("LoadMenueScene", 2);
    }

    void LoadMenueScene()
    {
        Application.LoadLevel(1);
    }

    void Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
    }

}
