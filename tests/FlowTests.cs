/*
 * Checks the flow between scenes and waves: the mission-one intro and wave chain, the mission-one
 * scene with its two spawners and clear panel, and the level-select pages. A wave is a plain
 * object whose child carries a CapsuleCollider. Clear destroys those children, and the tests then
 * run time and watch which objects switch on or off. Buttons are found by the style names in a
 * skin and pressed with Tap. Scene changes are read from Application.loadedLevel.
 */
using UnityEngine;
using Xunit;

public class FlowTests : GameTest
{
    static GameObject Wave(string name)
    {
        GameObject wave = new GameObject(name);
        // The child is named after the wave plus "Soldier". Its CapsuleCollider is what Clear
        // looks for.
        GameScenes.Child(name + "Soldier", wave, Vector3.zero).AddComponent<CapsuleCollider>();
        return wave;
    }

    static void Clear(GameObject wave)
    {
        // Destroys the GameObject of every CapsuleCollider in the wave, the wave's own included.
        // Unity destroys at the end of the frame, so the tests run time afterwards.
        foreach (Component c in wave.GetComponentsInChildren(typeof(CapsuleCollider))) Object.Destroy(c.gameObject);
    }

    [Fact]
    public void Mission_one_swaps_the_intro_heli_for_the_player_and_each_cleared_wave_brings_the_next()
    {
        GameObject heli = new GameObject("IntroHeli"), player = new GameObject("PlayerRig");
        GameObject wave1 = Wave("Wave1"), wave2 = Wave("Wave2"), enemy4 = Wave("Enemy4"), shipOne = Wave("ShipOne");
        GameObject ship1 = new GameObject("FPSShip1"), ship2 = new GameObject("FPSShip2"), ship3 = new GameObject("FPSShip3");
        GameObject heli2 = new GameObject("Heli2"), heli3 = new GameObject("Heli3");
        GameObject control = new GameObject("Mission1");
        ActivationPlayer intro = control.AddComponent<ActivationPlayer>();
        PlayerFire fire = control.AddComponent<PlayerFire>();
        PlayerFire1 fire1 = control.AddComponent<PlayerFire1>();
        // The three scripts share objects: wave2, for example, serves as EnemyLevel2 and as
        // Heli2Enemy.
        intro.Enemy4 = fire1.Enemy4 = enemy4;
        intro.EnemyLevel2 = fire.Heli2Enemy = fire1.EnemyLevel2 = wave2;
        intro.palyerFire = fire1.playerfire = fire;
        intro.flameEffect = new GameObject("Flame");
        intro.ActivateEnemy = new GameObject("ActivateEnemy");
        intro.Player = player;
        intro.Heli = fire1.startHeli = heli;
        fire.level1FireEffect = new GameObject("FireEffect");
        fire.playerfire1 = fire1;
        fire.Enemy = wave1;
        fire.FPSShip1 = ship1;
        fire.FPSShip2 = fire1.FPSShip2 = ship2;
        fire.Heli2 = heli2;
        fire1.enemyShipOne = shipOne;
        fire1.FPSShip3 = ship3;
        fire1.Heli3 = heli3;

        // The intro heli gives way to the player rig between 2.9 s and 3.1 s, and PlayerFire is
        // enabled at that point.
        Host.Run(2.9f);
        Assert.True(heli.activeSelf);
        Assert.False(player.activeSelf);
        Host.Run(0.2f);
        Assert.False(heli.activeSelf);
        Assert.True(player.activeSelf);
        Assert.True(fire.enabled);

        Clear(wave1);
        // Within 0.1 s of the first wave being cleared, Heli2 shows, FPSShip1 hides and
        // PlayerFire1 takes over. About 3 s later FPSShip2 and the second wave appear, and
        // PlayerFire is disabled.
        Host.Run(0.1f);
        Assert.True(heli2.activeSelf);
        Assert.False(ship1.activeSelf);
        Assert.True(fire1.enabled);
        Host.Run(3.1f);
        Assert.True(ship2.activeSelf);
        Assert.True(wave2.activeSelf);
        Assert.False(fire.enabled);

        // The second wave counts once SomeDelay has run and the calls PlayerFire queued are spent.
        Host.Run(3.2f);
        Clear(wave2);
        // Clearing the second wave hides FPSShip2 and shows Heli3. About 3 s later FPSShip3 and
        // Enemy4 appear.
        Host.Run(0.1f);
        Assert.False(ship2.activeSelf);
        Assert.True(heli3.activeSelf);
        Host.Run(3.1f);
        Assert.True(ship3.activeSelf);
        Assert.True(enemy4.activeSelf);
    }

    [Fact]
    public void Mission_one_opens_after_its_intro_and_its_clear_panel_unlocks_level_two_and_moves_on()
    {
        GameObject level = null, heli = null;
        // Host.Load runs this builder, and reloading the scene runs it again, so level and heli
        // then point at fresh objects.
        Host.Scenes[2] = () =>
        {
            level = Wave("Level");
            level.SetActive(false);
            heli = new GameObject("IntroHeli");
            GameObject controls = new GameObject("Controls");
            controls.SetActive(false);
            player21 mission = new GameObject("Mission1").AddComponent<player21>();
            mission.currentLevel = level;
            mission.currentLevelHeli = heli;
            mission.currentLevelControls = controls;
            mission.enemy1 = Spawner<Enemy_Instantiate>("EnemyShip3", Slots13);
            mission.enemy2 = Spawner<Enemy_Instantiate2>("EnemyShip4", Slots19);
            mission.radar = new GameObject("Radar").AddComponent<RadarScript>();
            mission.radar.player = controls.transform;
            mission.gameCleardSkin = GameScenes.Skin("0=next,1=retry,2=menu");
            mission.level1tex = GameScenes.Placeholder("mission1-title");
            mission.nextLevel1 = GameScenes.Placeholder("level-clear");
        };
        Host.Load(2);
        // The intro lasts until between 4.9 s and 5.1 s. The level then turns on, and the two
        // spawners fill 13 + 19 = 32 slots.
        Host.Run(4.9f);
        Assert.True(heli.activeSelf);
        Assert.False(level.activeSelf);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy1"));
        Host.Run(0.2f);
        Assert.False(heli.activeSelf);
        Assert.True(level.activeSelf);
        Assert.Equal(32, GameObject.FindGameObjectsWithTag("Enemy1").Length);
        Assert.NotNull(Texture("mission1-title"));

        Clear(level);
        // Clearing the level swaps the title texture for the clear texture and stores "true" under
        // level1cleared.
        Host.Run(0.1f);
        Assert.NotNull(Texture("level-clear"));
        Assert.Null(Texture("mission1-title"));
        Assert.Equal("true", PlayerPrefs.GetString("level1cleared"));
        // Retry reloads scene 2, and the rebuilt heli is active again.
        Tap("retry");
        Assert.Equal(2, Application.loadedLevel);
        Assert.True(heli.activeSelf);
        Host.Run(5.1f);
        Clear(level);
        Host.Run(0.1f);
        // Next loads scene 3.
        Tap("next");
        Assert.Equal(3, Application.loadedLevel);
    }

    static levelslection LevelSelect()
    {
        levelslection select = new GameObject("LevelSelect").AddComponent<levelslection>();
        // The skin string gives the names of the styles that Tap and Drawn find.
        select.skins = select.mySkin = GameScenes.Skin("8=next-page,9=play,10=previous-page,11=home");
        select.Level1Panel = new GameObject("Panel1");
        select.Level2Panel = new GameObject("Panel2");
        select.Level3Panel = new GameObject("Panel3");
        select.Level4Panel = new GameObject("Panel4");
        select.uLevel11 = GameScenes.Placeholder("background");
        // All open titles share one placeholder, and all locked titles share another.
        select.uLevel1 = select.uLevel2 = select.uLevel3 = select.uLevel4 = GameScenes.Placeholder("open-title");
        select.Level2 = select.Level3 = select.Level4 = GameScenes.Placeholder("locked-title");
        select.LevelLocked = GameScenes.Placeholder("locked-page");
        select.LockedMessage = GameScenes.Placeholder("locked-message");
        return select;
    }

    [Fact]
    public void Level_select_pages_stay_locked_until_the_level_before_is_cleared_and_play_loads_the_page()
    {
        levelslection select = LevelSelect();
        Host.Step();
        // LoadLevel is set to 1 on the first frame.
        Assert.Equal(1, PlayerPrefs.GetInt("LoadLevel"));
        Assert.True(select.Level1Panel.activeSelf);
        // Page two shows the locked message and no play button while level one is not cleared.
        Tap("next-page");
        Assert.Equal(1, select.counter);
        Assert.False(select.Level1Panel.activeSelf);
        Assert.True(select.Level2Panel.activeSelf);
        Assert.NotNull(Texture("locked-message"));
        Assert.Null(Drawn("play"));
        // "True" with a capital T does not unlock the page. Only "true" does, after which play
        // loads scene 3.
        PlayerPrefs.SetString("level1cleared", "True");
        Host.Step();
        Assert.Null(Drawn("play"));
        PlayerPrefs.SetString("level1cleared", "true");
        Host.Step();
        Assert.Null(Texture("locked-message"));
        Tap("play");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void Level_select_arrows_stay_within_the_four_pages_and_the_corner_button_goes_back_to_scene_zero()
    {
        levelslection select = LevelSelect();
        Host.Step();
        // The first page has no previous arrow.
        Assert.Null(Drawn("previous-page"));
        // Four taps on next stop at counter 3, the last of the four pages.
        for (int i = 0; i < 4; i++) Tap("next-page");
        Assert.Equal(3, select.counter);
        Assert.True(select.Level4Panel.activeSelf);
        // Three taps back return to the first page, with only its panel active.
        for (int i = 0; i < 3; i++) Tap("previous-page");
        Assert.Equal(0, select.counter);
        Assert.Equal(new[] { true, false, false, false }, new[] { select.Level1Panel.activeSelf, select.Level2Panel.activeSelf, select.Level3Panel.activeSelf, select.Level4Panel.activeSelf });
        Assert.Null(Drawn("previous-page"));
        // The corner button loads scene 0.
        Tap("home");
        Assert.Equal(0, Application.loadedLevel);
    }
}
