/*
 * Runs the main menu with Unity's immediate-mode GUI: a title screen with four bottom buttons, a
 * full-screen help image, a settings panel, a quit confirmation and a mission selection screen.
 * The flags play, settingbool, isQuit and ishelpButtonClick decide which panels OnGUI draws each
 * frame. Buttons in OnGUI set these flags, and Update maps the Escape key onto them and applies
 * the music preference to the global audio volume. Music and sound preferences are stored in
 * PlayerPrefs as the strings "True" and "False", and Start normalizes them. Missions 2 to 5 unlock
 * from the previous mission's "...LevelClear" key, and a mission's start button loads scenes 2 to
 * 6.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Menu : MonoBehaviour
{
    /// <summary>
    /// While true and no other panel is open, OnGUI draws helpText over the whole screen and
    /// returns early. A click anywhere or the Escape key clears it.
    /// </summary>
    public bool ishelpButtonClick;

    public Texture helpText;

    public Texture texShare;

    public Texture texApp;

    /// <summary>
    /// Set when the player clicks a mission whose previous mission is not cleared. While true,
    /// OnGUI shows the "Locked" label.
    /// </summary>
    public bool lockbool;

    public Texture back;

    public Texture lockmission;

    public Texture texQuit;

    public AudioClip buttonClick;

    public Texture closebtn;

    /// <summary>
    /// Settings panel is open. While it is, Escape does nothing, because Update only toggles isQuit
    /// when this is false.
    /// </summary>
    public bool settingbool;

    /// <summary>
    /// Static, so every Menu instance shares it and Start never resets it. While true, OnGUI draws
    /// the quit confirmation and hides the title screen.
    /// </summary>
    [NonSerialized]
    public static bool isQuit;

    public GUISkin mySkin;

    public Texture setting;

    /// <summary>
    /// Screen size cached once in the constructor. All button rects use these cached values, while
    /// most DrawTexture calls read Screen.width and Screen.height afresh each frame.
    /// </summary>
    private float SW;

    private float SH;

    private Rect rectTryMe;

    private bool istexTryMe;

    public GameObject MenuAudio;

    /// <summary>
    /// Mission selection screen is open. It hides the title screen and makes Escape reload scene 1.
    /// </summary>
    public bool play;

    public Texture playmission;

    public Texture Layout_mission;

    public Texture Layout_mission_right;

    /// <summary>
    /// At most one of the five LevelNbool flags is true after a mission button is clicked: the
    /// clicked mission's flag. A locked click clears all five, and the one that is true decides
    /// which briefing and which scene the start button uses.
    /// </summary>
    public bool Level1bool;

    public bool Level2bool;

    public bool Level3bool;

    public bool Level4bool;

    public bool Level5bool;

    public Texture titlebg;

    /// <summary>
    /// Builds a square rect against the bottom-left corner whose side is 25.6% of the screen
    /// height. For example, at 720 pixels high the side is 184.32 and its top is at y = 535.68.
    /// </summary>
    public Menu()
    {
        SW = Screen.width;
        SH = Screen.height;
        rectTryMe = new Rect(0f, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f);
        istexTryMe = true;
    }

    /// <summary>
    /// Prepares the menu each time the scene starts. It logs the screen to analytics only when an
    /// instance exists, sets destroy_b to 0, restores timeScale to 1 and closes the settings panel
    /// and the locked label.
    /// </summary>
    public virtual void Start()
    {
        if (GoogleAnalyticsV3.instance)
        {
            GoogleAnalyticsV3.instance.LogScreen("MainMenu");
        }
        PlayerPrefs.SetInt("destroy_b", 0);
        PlayerPrefs.SetInt("destroy_b", 0);
        Time.timeScale = 1f;
        settingbool = false;
        lockbool = false;
        // Any stored value other than "False", including an unset key, becomes "True", so music
        // and sound default to on. Both branches save, so the key exists after the first launch.
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
        }
    }

    public virtual void onModuleFailedEvent()
    {
        loadDisplayAd();
    }

    public virtual void loadDisplayAd()
    {
    }

    /// <summary>
    /// Handles the Escape key each frame and keeps the listener volume in line with the stored
    /// music preference.
    /// </summary>
    public virtual void Update()
    {
        // Escape is handled in priority order. It first closes help, otherwise reloads scene 1
        // from the mission screen, otherwise toggles the quit dialog unless settings are open.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (ishelpButtonClick)
            {
                ishelpButtonClick = false;
            }
            else if (play)
            {
                Application.LoadLevel(1);
            }
            else if (!settingbool)
            {
                isQuit = !isQuit;
            }
        }
        // The master AudioListener volume follows MusicOn, so turning music off also mutes click
        // sounds and every other source. SoundOn is not consulted, and a value other than "True"
        // or "False" leaves the volume unchanged.
        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            AudioListener.volume = 1f;
        }
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            AudioListener.volume = 0f;
        }
    }

    /// <summary>
    /// Panels are drawn in a fixed order: title, settings, quit, missions. Each block tests its own
    /// flag, so a flag changed by a button takes effect in the next GUI pass.
    /// </summary>
    public virtual void OnGUI()
    {
        GUI.skin = mySkin;
        // The font size of style 26, used for the "Locked" label and the mission briefings, scales
        // with screen width. For example, 1280 / 40 = 32.
        mySkin.customStyles[26].fontSize = Screen.width / 40;
        // The title screen appears only when none of the other three panels is open.
        if (!play && !settingbool && !isQuit)
        {
            if (ishelpButtonClick)
            {
                GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), helpText);
                // An invisible full-screen button dismisses help. The return skips the title
                // buttons so that they cannot be clicked through the help image.
                if (GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, mySkin.customStyles[0]))
                {
                    ishelpButtonClick = false;
                }
                return;
            }
            GUI.DrawTexture(new Rect(Screen.width * 0.00003f, Screen.height * 0.004f, Screen.width * 1, Screen.height * 1), back);
            // Four buttons, each about a quarter of the width, sit along the bottom 21% of the
            // screen. From left to right they are play, settings, store and help. Each plays its
            // click at volume scale 2, but only while MusicOn is "True".
            if (GUI.Button(new Rect(SW * 0.002f, SH * 0.79f, SW * 0.2475f, SH * 0.21f), string.Empty, mySkin.customStyles[4]))
            {
                if (PlayerPrefs.GetString("MusicOn") == "True")
                {
                    audio.PlayOneShot(buttonClick, 2f);
                }
                play = true;
            }
            if (GUI.Button(new Rect(SW * 0.7488f, SH * 0.79f, SW * 0.2485f, SH * 0.21f), string.Empty, mySkin.customStyles[8]))
            {
                if (PlayerPrefs.GetString("MusicOn") == "True")
                {
                    audio.PlayOneShot(buttonClick, 2f);
                }
                ishelpButtonClick = true;
            }
            if (GUI.Button(new Rect(SW * 0.499f, SH * 0.79f, SW * 0.2482f, SH * 0.21f), string.Empty, mySkin.customStyles[6]))
            {
                if (PlayerPrefs.GetString("MusicOn") == "True")
                {
                    audio.PlayOneShot(buttonClick, 2f);
                }
                // In the Windows editor, the click only plays the sound and opens no browser.
                if (Application.platform != RuntimePlatform.WindowsEditor)
                {
                    Application.OpenURL("https://play.google.com/store/search?q=examplestudio&hl=en");
                }
            }
            if (GUI.Button(new Rect(SW * 0.25f, SH * 0.79f, SW * 0.248f, SH * 0.21f), string.Empty, mySkin.customStyles[7]))
            {
                if (PlayerPrefs.GetString("MusicOn") == "True")
                {
                    audio.PlayOneShot(buttonClick, 2f);
                }
                settingbool = true;
                if (Application.platform != RuntimePlatform.WindowsEditor)
                {
                    settingbool = true;
                }
            }
        }
        // Settings panel drawn over the background. The button at the top right and the one at the
        // right of the middle row both clear settingbool.
        if (settingbool)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.00003f, Screen.height * 0.004f, Screen.width * 1, Screen.height * 1), back);
            GUI.DrawTexture(new Rect(Screen.width * 0.05f, Screen.height * 0.28f, Screen.width * 0.9f, Screen.height * 0.65f), setting);
            if (GUI.Button(new Rect(SW * 0.63f, SH * 0.12f, SW * 0.25f, SH * 0.2f), string.Empty, mySkin.customStyles[11]))
            {
                if (PlayerPrefs.GetString("MusicOn") == "True")
                {
                    audio.PlayOneShot(buttonClick, 2f);
                }
                settingbool = false;
                if (Application.platform != RuntimePlatform.WindowsEditor)
                {
                    settingbool = false;
                }
            }
            // The music toggle picks style 9 or 36 to show the current state. A click flips and
            // saves the key, and Update applies the new volume on its next run.
            if (PlayerPrefs.GetString("MusicOn") == "True")
            {
                if (GUI.Button(new Rect(SW * 0.377f, SH * 0.49f, SW * 0.25f, SH * 0.2f), string.Empty, mySkin.customStyles[9]))
                {
                    PlayerPrefs.SetString("MusicOn", "False");
                    PlayerPrefs.Save();
                }
            }
            else if (GUI.Button(new Rect(SW * 0.377f, SH * 0.49f, SW * 0.25f, SH * 0.2f), string.Empty, mySkin.customStyles[36]))
            {
                PlayerPrefs.SetString("MusicOn", "True");
                PlayerPrefs.Save();
            }
            // The sound toggle works the same way with styles 10 and 35. This class reads SoundOn
            // only here and in Start, and click sounds follow MusicOn instead.
            if (PlayerPrefs.GetString("SoundOn") == "True")
            {
                if (GUI.Button(new Rect(SW * 0.125f, SH * 0.49f, SW * 0.25f, SH * 0.2f), string.Empty, mySkin.customStyles[10]))
                {
                    PlayerPrefs.SetString("SoundOn", "False");
                    PlayerPrefs.Save();
                }
            }
            else if (GUI.Button(new Rect(SW * 0.125f, SH * 0.49f, SW * 0.25f, SH * 0.2f), string.Empty, mySkin.customStyles[35]))
            {
                PlayerPrefs.SetString("SoundOn", "True");
                PlayerPrefs.Save();
            }
            if (GUI.Button(new Rect(SW * 0.63f, SH * 0.49f, SW * 0.25f, SH * 0.2f), string.Empty, mySkin.customStyles[15]))
            {
                if (PlayerPrefs.GetString("MusicOn") == "True")
                {
                    audio.PlayOneShot(buttonClick, 2f);
                }
                settingbool = false;
            }
        }
        // Quit confirmation. The left button exits the application, and the right button clears
        // isQuit to return to the title screen.
        if (isQuit)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.00003f, Screen.height * 0.004f, Screen.width * 1, Screen.height * 1), back);
            GUI.DrawTexture(new Rect(Screen.width * 0.05f, Screen.height * 0.28f, Screen.width * 0.9f, Screen.height * 0.65f), texQuit);
            if (GUI.Button(new Rect(SW * 0.24f, SH * 0.5f, SW * 0.25f, SH * 0.2f), string.Empty, mySkin.customStyles[17]))
            {
                if (PlayerPrefs.GetString("MusicOn") == "True")
                {
                    audio.PlayOneShot(buttonClick, 2f);
                }
                Application.Quit();
            }
            if (GUI.Button(new Rect(SW * 0.53f, SH * 0.5f, SW * 0.25f, SH * 0.2f), string.Empty, mySkin.customStyles[18]))
            {
                if (PlayerPrefs.GetString("MusicOn") == "True")
                {
                    audio.PlayOneShot(buttonClick, 2f);
                }
                isQuit = false;
            }
        }
        if (play)
        {
            // Full-screen mission background with a briefing panel on the right. Mission buttons
            // are stacked down the left, about 0.14 of the screen height apart.
            GUI.DrawTexture(new Rect(SW * 0f, SH * 0f, SW * 1f, SH * 1f), Layout_mission);
            GUI.DrawTexture(new Rect(SW * 0.49f, SH * 0.145f, SW * 0.43f, SH * 0.8f), Layout_mission_right);
            // Mission 1 is always unlocked, so selecting it clears lockbool unconditionally.
            if (GUI.Button(new Rect(SW * 0.038f, SH * 0.13f, SW * 0.355f, SH * 0.125f), string.Empty, mySkin.customStyles[20]))
            {
                if (PlayerPrefs.GetString("MusicOn") == "True")
                {
                    audio.PlayOneShot(buttonClick, 2f);
                }
                Level1bool = true;
                Level2bool = false;
                Level3bool = false;
                Level4bool = false;
                Level5bool = false;
                lockbool = false;
            }
            if (GUI.Button(new Rect(SW * 0.038f, SH * 0.27f, SW * 0.355f, SH * 0.125f), string.Empty, mySkin.customStyles[21]))
            {
                if (PlayerPrefs.GetString("MusicOn") == "True")
                {
                    audio.PlayOneShot(buttonClick, 2f);
                }
                // Mission 2 unlocks only when FirstLevelClear is exactly "True". Otherwise every
                // level flag is cleared and the "Locked" label shows.
                if (PlayerPrefs.GetString("FirstLevelClear") == "True")
                {
                    Level1bool = false;
                    Level2bool = true;
                    Level3bool = false;
                    Level4bool = false;
                    Level5bool = false;
                    lockbool = false;
                }
                else
                {
                    Level1bool = false;
                    Level2bool = false;
                    Level3bool = false;
                    Level4bool = false;
                    Level5bool = false;
                    lockbool = true;
                }
            }
            // The padlock icon is drawn over the mission button only while the mission is locked.
            // The empty branch draws nothing for an unlocked mission.
            if (PlayerPrefs.GetString("FirstLevelClear") == "True")
            {
            }
            else
            {
                GUI.DrawTexture(new Rect(SW * 0.044f, SH * 0.2775f, SW * 0.03f, SH * 0.05f), lockmission);
            }
            if (GUI.Button(new Rect(SW * 0.038f, SH * 0.414f, SW * 0.355f, SH * 0.125f), string.Empty, mySkin.customStyles[22]))
            {
                if (PlayerPrefs.GetString("MusicOn") == "True")
                {
                    audio.PlayOneShot(buttonClick, 2f);
                }
                // Same gate for mission 3, keyed on SecondLevelClear.
                if (PlayerPrefs.GetString("SecondLevelClear") == "True")
                {
                    Level1bool = false;
                    Level2bool = false;
                    Level3bool = true;
                    Level4bool = false;
                    Level5bool = false;
                    lockbool = false;
                }
                else
                {
                    Level1bool = false;
                    Level2bool = false;
                    Level3bool = false;
                    Level4bool = false;
                    Level5bool = false;
                    lockbool = true;
                }
            }
            if (PlayerPrefs.GetString("SecondLevelClear") == "True")
            {
            }
            else
            {
                GUI.DrawTexture(new Rect(SW * 0.044f, SH * 0.42f, SW * 0.03f, SH * 0.05f), lockmission);
            }
            if (GUI.Button(new Rect(SW * 0.038f, SH * 0.554f, SW * 0.355f, SH * 0.125f), string.Empty, mySkin.customStyles[23]))
            {
                if (PlayerPrefs.GetString("MusicOn") == "True")
                {
                    audio.PlayOneShot(buttonClick, 2f);
                }
                // Same gate for mission 4, keyed on ThirdLevelClear.
                if (PlayerPrefs.GetString("ThirdLevelClear") == "True")
                {
                    Level1bool = false;
                    Level2bool = false;
                    Level3bool = false;
                    Level4bool = true;
                    Level5bool = false;
                    lockbool = false;
                }
                else
                {
                    Level1bool = false;
                    Level2bool = false;
                    Level3bool = false;
                    Level4bool = false;
                    Level5bool = false;
                    lockbool = true;
                }
            }
            if (PlayerPrefs.GetString("ThirdLevelClear") == "True")
            {
            }
            else
            {
                GUI.DrawTexture(new Rect(SW * 0.044f, SH * 0.5625f, SW * 0.03f, SH * 0.05f), lockmission);
            }
            if (GUI.Button(new Rect(SW * 0.038f, SH * 0.694f, SW * 0.355f, SH * 0.125f), string.Empty, mySkin.customStyles[24]))
            {
                if (PlayerPrefs.GetString("MusicOn") == "True")
                {
                    audio.PlayOneShot(buttonClick, 2f);
                }
                // Same gate for mission 5, keyed on FourthLevelClear.
                if (PlayerPrefs.GetString("FourthLevelClear") == "True")
                {
                    Level1bool = false;
                    Level2bool = false;
                    Level3bool = false;
                    Level4bool = false;
                    Level5bool = true;
                    lockbool = false;
                }
                else
                {
                    Level1bool = false;
                    Level2bool = false;
                    Level3bool = false;
                    Level4bool = false;
                    Level5bool = false;
                    lockbool = true;
                }
            }
            if (PlayerPrefs.GetString("FourthLevelClear") == "True")
            {
            }
            else
            {
                GUI.DrawTexture(new Rect(SW * 0.044f, SH * 0.7025f, SW * 0.03f, SH * 0.05f), lockmission);
            }
            // The bottom button of the column leaves mission selection by loading scene 1, the
            // same as Escape does on this screen.
            if (GUI.Button(new Rect(SW * 0.038f, SH * 0.834f, SW * 0.355f, SH * 0.125f), string.Empty, mySkin.customStyles[25]))
            {
                if (PlayerPrefs.GetString("MusicOn") == "True")
                {
                    audio.PlayOneShot(buttonClick, 2f);
                }
                Application.LoadLevel(1);
            }
            if (lockbool)
            {
                GUI.Label(new Rect(SW * 0.65f, SH * 0.53f, SW * 0f, SH * 0f), "Locked", mySkin.customStyles[26]);
            }
            // Each selected mission shows its briefing and a start button at a shared position.
            // Only one LevelNbool is true at a time, so only one start button is drawn.
            if (Level1bool)
            {
                GUI.Label(new Rect(SW * 0.55f, SH * 0.5f, SW * 0f, SH * 0f), "Eliminate All The Enemies", mySkin.customStyles[26]);
                if (GUI.Button(new Rect(SW * 0.6575f, SH * 0.265f, SW * 0.2375f, SH * 0.1125f), string.Empty, mySkin.customStyles[27]))
                {
                    if (PlayerPrefs.GetString("MusicOn") == "True")
                    {
                        audio.PlayOneShot(buttonClick, 2f);
                    }
                    // The coroutine starts the activity indicator, then destroy_b is set to 1 and
                    // the mission's scene is loaded. Missions 1 to 5 map to scene indices 2 to 6.
                    StartCoroutine(Load());
                    PlayerPrefs.SetInt("destroy_b", 1);
                    Application.LoadLevel(2);
                }
            }
            if (Level2bool)
            {
                GUI.Label(new Rect(SW * 0.55f, SH * 0.5f, SW * 0f, SH * 0f), "Eliminate All The Enemies", mySkin.customStyles[26]);
                if (GUI.Button(new Rect(SW * 0.6575f, SH * 0.265f, SW * 0.2375f, SH * 0.1125f), string.Empty, mySkin.customStyles[27]))
                {
                    if (PlayerPrefs.GetString("MusicOn") == "True")
                    {
                        audio.PlayOneShot(buttonClick, 2f);
                    }
                    StartCoroutine(Load());
                    PlayerPrefs.SetInt("destroy_b", 1);
                    Application.LoadLevel(3);
                }
            }
            if (Level3bool)
            {
                GUI.Label(new Rect(SW * 0.55f, SH * 0.5f, SW * 0f, SH * 0f), "Eliminate All The Enemies", mySkin.customStyles[26]);
                GUI.Label(new Rect(SW * 0.55f, SH * 0.57f, SW * 0f, SH * 0f), "And Destroy The Helicopter", mySkin.customStyles[26]);
                GUI.Label(new Rect(SW * 0.55f, SH * 0.64f, SW * 0f, SH * 0f), "By Hitting it Ten Bullets", mySkin.customStyles[26]);
                if (GUI.Button(new Rect(SW * 0.6575f, SH * 0.265f, SW * 0.2375f, SH * 0.1125f), string.Empty, mySkin.customStyles[27]))
                {
                    if (PlayerPrefs.GetString("MusicOn") == "True")
                    {
                        audio.PlayOneShot(buttonClick, 2f);
                    }
                    StartCoroutine(Load());
                    PlayerPrefs.SetInt("destroy_b", 1);
                    Application.LoadLevel(4);
                }
            }
            if (Level4bool)
            {
                GUI.Label(new Rect(SW * 0.55f, SH * 0.5f, SW * 0f, SH * 0f), "Eliminate All The Enemies", mySkin.customStyles[26]);
                GUI.Label(new Rect(SW * 0.55f, SH * 0.57f, SW * 0f, SH * 0f), "And Destroy The Helicopters", mySkin.customStyles[26]);
                GUI.Label(new Rect(SW * 0.55f, SH * 0.64f, SW * 0f, SH * 0f), "By Hitting Them Ten Bullets", mySkin.customStyles[26]);
                if (GUI.Button(new Rect(SW * 0.6575f, SH * 0.265f, SW * 0.2375f, SH * 0.1125f), string.Empty, mySkin.customStyles[27]))
                {
                    if (PlayerPrefs.GetString("MusicOn") == "True")
                    {
                        audio.PlayOneShot(buttonClick, 2f);
                    }
                    StartCoroutine(Load());
                    PlayerPrefs.SetInt("destroy_b", 1);
                    Application.LoadLevel(5);
                }
            }
            if (Level5bool)
            {
                GUI.Label(new Rect(SW * 0.55f, SH * 0.5f, SW * 0f, SH * 0f), "Eliminate All The Enemies", mySkin.customStyles[26]);
                GUI.Label(new Rect(SW * 0.55f, SH * 0.57f, SW * 0f, SH * 0f), "And Destroy The Helicopters", mySkin.customStyles[26]);
                GUI.Label(new Rect(SW * 0.55f, SH * 0.64f, SW * 0f, SH * 0f), "And AirPlane By Hitting Them", mySkin.customStyles[26]);
                GUI.Label(new Rect(SW * 0.55f, SH * 0.71f, SW * 0f, SH * 0f), "Ten Bullets", mySkin.customStyles[26]);
                if (GUI.Button(new Rect(SW * 0.6575f, SH * 0.265f, SW * 0.2375f, SH * 0.1125f), string.Empty, mySkin.customStyles[27]))
                {
                    if (PlayerPrefs.GetString("MusicOn") == "True")
                    {
                        audio.PlayOneShot(buttonClick, 2f);
                    }
                    StartCoroutine(Load());
                    PlayerPrefs.SetInt("destroy_b", 1);
                    Application.LoadLevel(6);
                }
            }
        }
    }

    /// <summary>
    /// Loads two textures by name from a Resources folder and replaces whatever was assigned to
    /// texQuit and Layout_mission in the inspector.
    /// </summary>
    public virtual void LoadMyResources()
    {
        texQuit = (Texture)Resources.Load("exit_bg", typeof(Texture));
        Layout_mission = (Texture)Resources.Load("bg 1", typeof(Texture));
    }

    /// <summary>
    /// StartCoroutine runs this body up to its first yield straight away, so the large activity
    /// indicator is already spinning before the caller's LoadLevel line executes.
    /// </summary>
    public virtual IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0f);
    }
}
