/*
 * Plays the missions in scenes 2 to 6 by tapping HUD buttons and running game time, then checks
 * rounds, score, health, pause, game over, the reward offer and mission completion. Mission loads
 * a scene and returns the GameManager on the main camera. RemoveSoldiers clears the scene's
 * soldiers for the tests that only need the player's own actions. Target puts a tagged box under
 * the screen centre, so the next fire tap hits it. The constructor resets the static GameManager
 * fields, so stale values set here do not reach the next test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests : GameTest
{
    [Fact]
    public void Mission_start_resets_the_hud_and_follows_the_sound_setting()
    {
        // Stale values that the mission start must overwrite: sound off, pause on, time stopped,
        // health at 3.
        PlayerPrefs.SetString("SoundOn", "False");
        PlayerPrefs.SetInt("Pause", 1);
        GameManager.MAX_HEALTH = 3;
        GameManager.isPause = true;
        Time.timeScale = 0;
        GameManager manager = Mission(4);
        // A fresh magazine of 30 rounds with 3 spare ones.
        Assert.Equal("30", Hud(0));
        Assert.Equal("/3", Hud(1));
        Assert.Equal("0", Hud(2));
        Assert.InRange(GameManager.MAX_HEALTH, 999f, 1000f);
        Assert.False(GameManager.isPause);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, PlayerPrefs.GetInt("Pause"));
        Assert.Equal(0, AudioListener.volume);
        Assert.False(manager.heliAudio.activeSelf);
        // Scene 4 is mission three, so it is logged as "Level3".
        Assert.Equal(new[] { "Level3" }, GoogleAnalyticsV3.instance.screens);
    }

    [Fact]
    public void A_tap_on_the_fire_button_fires_one_round_with_one_frame_of_muzzle_flash()
    {
        GameManager manager = Mission(2);
        RemoveSoldiers();
        Tap("fire");
        Assert.Equal("29", Hud(0));
        // The flash is on for the frame of the shot and off after one more step.
        Assert.True(manager.muzzleFlash.enabled);
        Assert.Contains("fire", Host.Sounds);
        Host.Step();
        Assert.False(manager.muzzleFlash.enabled);
        // The gun's fire clip is still running, so this tap fires nothing.
        Tap("fire");
        Assert.Equal("29", Hud(0));
        // After 0.2 seconds the clip is over and the next tap fires again.
        Host.Run(0.2f);
        Tap("fire");
        Assert.Equal("28", Hud(0));
    }

    [Fact]
    public void Three_reloads_give_four_magazines_each_locked_out_for_three_to_four_seconds_then_dry_fire()
    {
        Mission(2);
        RemoveSoldiers();
        // Each pass fires 30 rounds, which reloads to 30 and takes one spare: after the first pass
        // the HUD shows "/2". A tap 2.7 seconds in fires nothing, and 1.2 seconds later (3.9 in
        // total) firing is open again. The fourth magazine ends the loop at 0 and "/0".
        for (int magazine = 0; magazine < 4; magazine++)
        {
            Shoot(30);
            if (magazine == 3) break;
            Assert.Equal("30", Hud(0));
            Assert.Equal("/" + (2 - magazine), Hud(1));
            Host.Run(2.7f);
            Tap("fire");
            Assert.Equal("30", Hud(0));
            Host.Run(1.2f);
        }
        Assert.Equal("0", Hud(0));
        Assert.Equal("/0", Hud(1));
        // Once the last fire clip has run out, a tap plays only the dry-fire sound.
        Host.Run(1.1f);
        Host.Sounds.Clear();
        Tap("fire");
        Assert.Equal(new[] { "dry-fire" }, Host.Sounds);
    }

    [Fact]
    public void A_shot_soldier_plays_its_death_scores_once_and_is_gone_after_two_and_a_half_seconds()
    {
        Mission(2);
        // The first tap hits the soldier under the screen centre; it starts its death clip and
        // scores 1.
        Tap("fire");
        GameObject dying = Soldiers().Single(s => s.animation.IsPlaying("Daying_on_belt"));
        Assert.Equal(1, Score);
        Host.Run(0.2f);
        // A second hit on the dying soldier adds nothing.
        Tap("fire");
        Assert.Equal(1, Score);
        // 0.2 + 2.3 = 2.5 seconds after the hit the soldier is gone, and two of the three remain.
        Host.Run(2.3f);
        Assert.True(dying == null);
        Assert.Equal(2, Soldiers().Length);
    }

    [Fact]
    public void Heli_soldiers_share_one_count_of_five_hits_and_score_three_standing_or_one_sitting()
    {
        Mission(2);
        RemoveSoldiers();
        GameObject standing = Target("HeliStandingEnemy");
        GameScenes.AddClip(standing, "Daying_on_belt", 3, WrapMode.Once);
        // Three hits on the standing soldier and two on the sitting one make five, so the sitting
        // one dies and scores 1.
        Shoot(3);
        standing.SetActive(false);
        GameObject sitting = Target("HeliSittingEnemy");
        GameScenes.AddClip(sitting, "Daying_squat", 3, WrapMode.Once);
        Shoot(2);
        Assert.True(sitting.animation.IsPlaying("Daying_squat"));
        Assert.Equal(1, Score);
        Host.Run(1.5f);
        Assert.True(sitting == null);
        // The count starts over: four more hits leave the standing soldier alive, and the fifth
        // kills it for 3, making 4 in all.
        standing.SetActive(true);
        Shoot(4);
        Assert.False(standing.animation.IsPlaying("Daying_on_belt"));
        Shoot(1);
        Assert.Equal(4, Score);
    }

    [Fact]
    public void Ships_share_one_count_of_ten_hits_and_helis_and_planes_another_that_starts_at_one()
    {
        Mission(2);
        RemoveSoldiers();
        // Four hits on one ship and six on the other make ten, so the second ship is destroyed,
        // scores 1 and clears ActivateShip1.
        GameObject ship = Target("destroyship");
        Shoot(4);
        ship.SetActive(false);
        GameObject ship1 = Target("destroyship1");
        PlayerPrefs.SetInt("ActivateShip1", 1);
        Shoot(6);
        Assert.Equal(1, Score);
        Assert.Equal(0, PlayerPrefs.GetInt("ActivateShip1"));
        Host.Run(0.1f);
        Assert.True(ship1 == null);
        Assert.NotNull(GameObject.Find("Smoke(Clone)") ?? GameObject.Find("Destroy(Clone)"));

        // The helicopter survives eight shots even after 3 seconds, and falls on the ninth.
        GameObject heli = Target("destroyheli1");
        Shoot(8);
        Assert.True(heli != null);
        Host.Run(3f);
        Shoot(1);
        Host.Run(0.3f);
        Assert.True(heli == null);
        // The plane then needs ten shots; the score is now ship, helicopter and plane, 3 in all.
        GameObject plane = Target("destroyPlane");
        Shoot(9);
        Host.Run(3f);
        Assert.True(plane != null);
        Shoot(1);
        Host.Run(0.3f);
        Assert.True(plane == null);
        Assert.Equal(3, Score);
    }

    [Fact]
    public void Surfaces_spawn_their_effect_drums_explode_and_doors_drop()
    {
        GameManager manager = Mission(2);
        RemoveSoldiers();
        GameObject metal = Target("Metal");
        Shoot(1);
        Assert.NotNull(GameObject.Find("MetalEffect(Clone)"));
        // Hidden so the next shot hits the drum.
        metal.SetActive(false);

        // The drum explodes at once, is gone within 0.6 seconds and leaves a fire behind.
        GameObject drum = Target("Drum");
        Tap("fire");
        Assert.NotNull(GameObject.Find("DrumExplosion(Clone)"));
        Host.Run(0.6f);
        Assert.True(drum == null);
        Assert.NotNull(GameObject.Find("DrumFire(Clone)"));

        // A hit on a "downdoor" target tips the GameManager's door back past 300 degrees on x and
        // moves it away from the origin.
        manager.doordown = new GameObject("Door");
        Target("downdoor");
        Tap("fire");
        Assert.True(manager.doordown.transform.eulerAngles.x > 300);
        Assert.True(manager.doordown.transform.position.magnitude > 0);
    }

    [Fact]
    public void The_cross_turns_red_on_enemies_and_targets_and_is_standard_elsewhere()
    {
        GameManager manager = Mission(2);
        // At the start a soldier lies under the screen centre, so the red cross is shown.
        Assert.True(manager.redCross.activeSelf);
        Assert.False(manager.standardCross.activeSelf);
        RemoveSoldiers();
        GameObject heli = Target("destroyheli1");
        Host.Step();
        Assert.True(manager.redCross.activeSelf);
        // Retagging the target as wood brings back the standard cross on the next frame.
        heli.tag = "wood";
        Host.Step();
        Assert.False(manager.redCross.activeSelf);
        Assert.True(manager.standardCross.activeSelf);
    }

    [Fact]
    public void The_scope_narrows_the_view_and_the_switch_swaps_guns_with_their_own_rounds()
    {
        GameManager manager = Mission(2);
        RemoveSoldiers();
        // The field of view is 20 while scoped and 50 otherwise; the gun switch is hidden while
        // scoped.
        Tap("scope");
        Assert.Equal(20, manager.camera.fieldOfView);
        Assert.Null(Drawn("switch-gun"));
        Tap("scope");
        Assert.Equal(50, manager.camera.fieldOfView);

        // Each gun keeps its own rounds: a shot from the second gun leaves Player_Gun still at 30.
        Tap("switch-gun");
        Assert.True(manager.gun.activeSelf);
        Assert.False(manager.Player_Gun.activeSelf);
        Tap("fire");
        Assert.Equal("29", Hud(0));
        Assert.True(manager.Gun1.animation.IsPlaying("Fire"));
        Tap("switch-back");
        Assert.True(manager.Player_Gun.activeSelf);
        Assert.Equal("30", Hud(0));
    }

    [Fact]
    public void Pause_freezes_time_and_its_dialog_resumes_retries_or_goes_to_the_menu()
    {
        GameManager manager = Mission(3);
        // Escape and half a second bring the pause dialog, stop the radar and freeze Time.time.
        Host.Press(KeyCode.Escape);
        Host.Run(0.5f);
        Assert.True(GameManager.isPause);
        Assert.NotNull(Texture("pausebg 1"));
        Assert.False(manager.RadarScript.enabled);
        float frozen = Time.time;
        Tap("resume");
        Host.Step();
        Assert.False(GameManager.isPause);
        Assert.True(Time.time > frozen);

        Tap("pause");
        Host.Run(0.5f);
        // Retry reloads scene 3, and the old GameManager is destroyed with the old scene.
        Tap("retry");
        Assert.Equal(3, Application.loadedLevel);
        Assert.True(manager == null);
        Tap("pause");
        Host.Run(0.5f);
        Tap("menu");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Enemy_fire_lowers_health_to_the_game_over_screen_which_saves_the_best_score()
    {
        Mission(2);
        // After a shot and two seconds, health is expected between 975 and 990 and the health bar
        // narrower than at the start.
        float bar = Texture("healthbar 1").rect.width;
        Tap("fire");
        Host.Run(2f);
        Assert.InRange(GameManager.MAX_HEALTH, 975f, 990f);
        Assert.True(Texture("healthbar 1").rect.width < bar);
        Host.Run(0.6f);
        Tap("fire");
        Host.Run(2f);

        // Near-zero health brings game over within 0.5 seconds, stops time and saves the two kills
        // as the best score.
        GameManager.MAX_HEALTH = 0.01f;
        Host.Run(0.5f);
        Assert.NotNull(Texture("gameoverbg 1"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(2, PlayerPrefs.GetInt("bestScore"));
        Assert.True(Soldiers()[0].animation.IsPlaying("Idle"));
        // Retry reloads scene 2 with full health.
        Tap("retry");
        Assert.Equal(2, Application.loadedLevel);
        Assert.InRange(GameManager.MAX_HEALTH, 999f, 1000f);

        // A later, lower score leaves the saved best as it is.
        Tap("fire");
        Host.Run(2f);
        // One kill in the new run, lower than the saved 2.
        Assert.Equal(1, Score);
        GameManager.MAX_HEALTH = 0;
        Host.Run(0.5f);
        Assert.Equal(2, PlayerPrefs.GetInt("bestScore"));
        Tap("menu");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void The_reward_offer_resumes_or_requests_the_video_and_restores_health()
    {
        // With isRewardVideo set, the mission starts with the health offer up and time stopped.
        PlayerPrefs.SetInt("isRewardVideo", 1);
        Mission(2);
        float bar = Texture("healthbar 1").rect.width;
        Assert.True(GameManager.in_health);
        Assert.Equal(0, Time.timeScale);
        // The video tap is expected to set "Reward Video" to 1.
        Tap("offer-video");
        Assert.Equal(1, PlayerPrefs.GetInt("Reward Video"));
        GameManager.MAX_HEALTH = 400;
        Host.Step();
        GUI.Entry restore = Drawn("restore-health");
        // Clicked without the extra step that Tap adds, so the next step is the frame that
        // restores health.
        Host.Click(restore.rect.x + 1, restore.rect.y + 1);
        Host.Step();
        // The bar of the frame that restores health is the full one of the start.
        Assert.Equal(bar, Texture("healthbar 1").rect.width);
        // One frame later health is full, time runs and the resume flag is off.
        Host.Step();
        Assert.InRange(GameManager.MAX_HEALTH, 999f, 1000f);
        Assert.Equal(1, Time.timeScale);
        Assert.False(GameManager.show_resume);

        // With counter_h back at 0 and health at 400, one frame raises the offer again.
        GameManager.counter_h = 0;
        GameManager.MAX_HEALTH = 400;
        Host.Step();
        Assert.True(GameManager.in_health);
        // Resume closes the offer without restoring health, which keeps falling below 400.
        Tap("offer-resume");
        Assert.False(GameManager.in_health);
        Assert.Equal(1, Time.timeScale);
        Assert.True(GameManager.MAX_HEALTH < 400);
    }

    [Fact]
    public void Killing_every_soldier_completes_mission_one_next_loads_mission_two_and_the_menu_opens_it()
    {
        Mission(2);
        // Three taps 2.6 seconds apart kill the three soldiers, and each one is gone 2.5 seconds
        // after its hit.
        for (int i = 0; i < 3; i++)
        {
            Tap("fire");
            Host.Run(2.6f);
        }
        Host.Run(0.5f);
        Assert.True(PlayerFire11.FirstLevelFlag);
        Assert.NotNull(Texture("successbg"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("LevelClear"));
        // Next loads scene 3 (mission two) and clears the mission-one flag.
        Tap("next");
        Assert.Equal(3, Application.loadedLevel);
        Assert.False(PlayerFire11.FirstLevelFlag);

        Host.Load(1);
        Host.Step();
        Tap("play");
        // Three padlocks are left: mission two now opens.
        Assert.Equal(3, GUI.Drawn.Count(e => e.texture == "padlock"));
    }

    [Theory]
    [InlineData(3, 4, "SecondLevelClear")]
    [InlineData(4, 5, "ThirdLevelClear")]
    [InlineData(5, 6, "FourthLevelClear")]
    public void Next_on_each_later_mission_loads_the_one_after_and_unlocks_it(int scene, int next, string key)
    {
        Mission(scene);
        // Destroying the soldiers directly is enough for the mission to count as complete.
        foreach (GameObject soldier in Soldiers()) Object.Destroy(soldier);
        Host.Run(0.5f);
        Assert.Equal("True", PlayerPrefs.GetString(key));
        Tap("next");
        Assert.Equal(next, Application.loadedLevel);
    }

    [Fact]
    public void The_last_mission_has_no_next_and_its_retry_and_menu_work()
    {
        // Scene 6 is the last mission: on completion it draws no next button, and retry clears
        // FifthLevelFlag.
        Mission(6);
        foreach (GameObject soldier in Soldiers()) Object.Destroy(soldier);
        Host.Run(0.5f);
        Assert.True(PlayerFire11.FifthLevelFlag);
        Assert.Null(Drawn("next"));
        Tap("retry");
        Assert.Equal(6, Application.loadedLevel);
        Assert.False(PlayerFire11.FifthLevelFlag);
        foreach (GameObject soldier in Soldiers()) Object.Destroy(soldier);
        Host.Run(0.5f);
        Tap("menu");
        Assert.Equal(1, Application.loadedLevel);
    }
}
