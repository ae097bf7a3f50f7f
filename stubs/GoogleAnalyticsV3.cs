// Stand-in for the Google Analytics plug-in: not the plug-in itself. No service is called; the
// screens that the scripts log are recorded here and printed.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
    public static GoogleAnalyticsV3 instance;

    public List<string> screens = new List<string>();

    public virtual void Start()
    {
        instance = this;
    }

    public virtual void LogScreen(string title)
    {
        screens.Add(title);
        Debug.Log("Analytics screen: " + title);
    }
}
