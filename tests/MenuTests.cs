/*
 * Drives the splash scene (0) and the main menu scene (1) through the GameTest helpers. Each test
 * loads a scene, steps one frame so the GUI has been drawn, then taps buttons by their style and
 * checks the drawn textures, the saved PlayerPrefs, the audio volume or the loaded level. Tap
 * steps two frames after its click, so each result is checked on the frame after the tap.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void Splash_draws_its_texture_and_opens_the_menu_two_seconds_later()
    {
        Host.Load(0);
        Host.Step();
        Assert.NotNull(Texture("splash"));
        // At 1.9 seconds the splash is still up and at 2.1 seconds the menu is loaded, which
        // brackets the two-second delay.
        Host.Run(1.9f);
        Assert.Equal(0, Application.loadedLevel);
        Host.Run(0.2f);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void SplashScreen_opens_the_menu_at_once()
    {
        // Added to an empty scene without Host.Load; the menu is expected within 0.1 seconds.
        new GameObject("Splash").AddComponent<SplashScreen>().splashTexture = GameScenes.Placeholder("splash");
        Host.Run(0.1f);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Main_menu_buttons_open_their_screens_and_escape_toggles_the_quit_dialog()
    {
        Host.Load(1);
        Host.Step();
        Tap("help");
        Assert.NotNull(Texture("help"));
        Tap("close-help");
        Assert.Null(Texture("help"));

        Tap("store");
        Assert.Contains("store", Host.OpenedURL);

        // A key press is only read inside a frame, so each press is followed by a step.
        Host.Press(KeyCode.Escape);
        Host.Step();
        Assert.NotNull(Texture("quit-panel"));
        Tap("quit-no");
        Assert.Null(Texture("quit-panel"));
        Host.Press(KeyCode.Escape);
        Host.Step();
        Tap("quit-yes");
        Assert.True(Host.QuitRequested);
        // Set back to false, as the constructor does, before the menu is used further.
        Menu.isQuit = false;

        // The key is changed while the menu runs; one frame later the listener volume is expected
        // to be 0.
        PlayerPrefs.SetString("MusicOn", "False");
        Host.Step();
        Assert.Equal(0, AudioListener.volume);
        Tap("play");
        Assert.NotNull(Texture("missions"));
        Host.Press(KeyCode.Escape);
        Host.Step();
        Host.Step();
        Assert.Null(Texture("missions"));
    }

    [Fact]
    public void Settings_toggles_flip_music_and_sound_and_are_read_back_on_the_next_start()
    {
        Host.Load(1);
        Host.Step();
        Tap("settings");
        Tap("music-on");
        Tap("sound-on");
        Assert.NotNull(Drawn("music-off"));
        Assert.NotNull(Drawn("sound-off"));
        // The host's saved prefs file holds one key and value per line, separated by a tab.
        string saved = File.ReadAllText("PlayerPrefs.txt");
        Assert.Contains("MusicOn\tFalse", saved);
        Assert.Contains("SoundOn\tFalse", saved);

        // Reloading the menu checks that the saved values are read back: music off gives volume 0.
        Host.Load(1);
        Host.Step();
        Assert.Equal(0, AudioListener.volume);
        Tap("settings");
        Tap("music-off");
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
    }

    [Fact]
    public void Menu_start_turns_any_value_but_False_into_True()
    {
        // "off" is not exactly "False", so it becomes "True"; the unset SoundOn also becomes
        // "True".
        PlayerPrefs.SetString("MusicOn", "off");
        Host.Load(1);
        Host.Step();
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
    }

    [Fact]
    public void Mission_list_opens_mission_one_and_locks_the_rest_until_the_one_before_is_clear()
    {
        Host.Load(1);
        Host.Step();
        Assert.Equal(new[] { "MainMenu" }, GoogleAnalyticsV3.instance.screens);
        Tap("play");
        // Four padlocks over five missions: with no keys saved, only mission one is open.
        Assert.Equal(4, GUI.Drawn.Count(e => e.texture == "padlock"));
        Tap("mission2");
        Assert.Equal("Locked", Drawn("goal").text);
        Assert.Null(Drawn("start"));

        // The key is set while the list is shown; the next tap on mission two reads it.
        PlayerPrefs.SetString("FirstLevelClear", "True");
        Tap("mission2");
        Assert.Equal(3, GUI.Drawn.Count(e => e.texture == "padlock"));
        Tap("start");
        // Mission N loads scene N + 1, so mission two is scene 3.
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void Each_mission_opens_only_on_its_own_key_set_to_exactly_True()
    {
        // Lowercase "true" leaves mission two locked, while ThirdLevelClear alone opens mission
        // four, which loads scene 5.
        PlayerPrefs.SetString("FirstLevelClear", "true");
        PlayerPrefs.SetString("ThirdLevelClear", "True");
        Host.Load(1);
        Host.Step();
        Tap("play");
        Tap("mission2");
        Assert.Equal("Locked", Drawn("goal").text);
        Tap("mission4");
        Assert.Equal("Eliminate All The Enemies", Drawn("goal").text);
        Tap("start");
        Assert.Equal(5, Application.loadedLevel);
    }
}
