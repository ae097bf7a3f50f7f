/*
 * Draws a small flight panel in the bottom-left corner showing the plane's altitude and speed,
 * plus a toggle that swaps the visible gear object for its cover. Update samples plane's height
 * and speed as whole numbers, and OnGUI only displays them, so the labels show the values from the
 * latest Update.
 */
using System;
using UnityEngine;

[Serializable]
public class PlaneHud : MonoBehaviour
{
    public int Alt;
    public Transform covergear;
    public float gearRase;
    public Transform gear;
    public GUIContent item0 = new GUIContent(string.Empty);
    public GUIContent item1 = new GUIContent(string.Empty);
    public GUIContent item2 = new GUIContent("Alt...");
    public GUIContent item7 = new GUIContent("Landing Gear");
    private bool item7value = true;
    public GUISkin guiSkin;
    public Transform plane;
    public int Spd;

    public virtual void OnGUI()
    {
        GUI.skin = guiSkin;
        GUI.Box(new Rect(0f, Screen.height - 100, 200f, 100f), "Plane");
        GUI.Box(new Rect(70f, Screen.height - 80, 120f, 70f), item0);
        GUI.Box(new Rect(10f, Screen.height - 80, 50f, 70f), item1);
        GUI.Label(new Rect(20f, Screen.height - 80, 100f, 50f), "Alt...");
        GUI.Label(new Rect(15f, Screen.height - 60, 100f, 50f), "Speed");
        GUI.Label(new Rect(80f, Screen.height - 80, 100f, 50f), Alt.ToString());
        GUI.Label(new Rect(80f, Screen.height - 60, 100f, 50f), Spd.ToString());
        // The toggle's result is stored back into item7value, which starts true, so the gear shows
        // and the cover hides until the toggle is cleared.
        item7value = GUI.Toggle(new Rect(80f, Screen.height - 40, 100f, 50f), item7value, item7);
        if(item7value)
        {
            gear.active = true;
            covergear.active = false;
            GUI.Label(new Rect(20f, Screen.height - 40, 100f, 50f), "on");
        }
        if(!item7value)
        {
            gear.active = false;
            covergear.active = true;
            GUI.Label(new Rect(20f, Screen.height - 40, 100f, 50f), "off");
        }
    }

    public virtual void Update()
    {
        // Casting truncates toward zero, so a height of 12.9 shows 12 and a height of -0.4 shows
        // 0.
        Alt = (int) plane.transform.position.y;
        Spd = (int) plane.rigidbody.velocity.magnitude;
    }
}
