/*
 * Drives each enemy script through the test host and checks what it does to positions, animations,
 * spawned objects and the shared GameManager health. Each test builds a player rig and a soldier
 * whose animation carries Walk, Shoot, Idle and Run clips, then attaches the AI under test. Equip
 * gives the common fields to any soldier AI by reflection and skips fields a script lacks, so one
 * helper serves several AI types. The test then steps frames or runs seconds and asserts on the
 * results. Tests read and write static state such as GameManager.MAX_HEALTH, isPause, in_health
 * and isPlayeAttack, and the assertions expect health to read 1000 when a test begins.
 */
using System;
using Object = UnityEngine.Object;
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests : GameTest
{
    /// <summary>The objects the soldiers look up by name: Player, its Capsule, EnemyFireSound.</summary>
    static GameObject PlayerAt(Vector3 position)
    {
        GameObject player = Thing("Player", position);
        GameObject capsule = GameScenes.Child("Capsule", player, Vector3.zero);
        // The tag goes on the Capsule child, not on the Player root, so anything that looks for
        // the "Player" tag finds the object that has the collider.
        capsule.tag = "Player";
        capsule.AddComponent<CapsuleCollider>();
        new GameObject("EnemyFireSound").AddComponent<AudioSource>();
        return player;
    }

    /// <summary>
    /// Gravity is off on the Rigidbody, so the soldier's height changes only when its AI moves it.
    /// Shoot is set to WrapMode.Once and the other three clips loop.
    /// </summary>
    static GameObject Soldier(Vector3 position)
    {
        GameObject soldier = Thing("Soldier", position);
        soldier.AddComponent<Rigidbody>().useGravity = false;
        GameScenes.AddClip(soldier, "Walk", 1, WrapMode.Loop);
        GameScenes.AddClip(soldier, "Shoot", 0.5f, WrapMode.Once);
        GameScenes.AddClip(soldier, "Idle", 1, WrapMode.Loop);
        GameScenes.AddClip(soldier, "Run", 1, WrapMode.Loop);
        return soldier;
    }

    /// <summary>
    /// Gives an empty clip that carries only a name. The tests check the soldier's animation by
    /// these same names, so they must match the clips that Soldier registers.
    /// </summary>
    static AnimationClip Clip(string name) { return new AnimationClip { name = name }; }

    /// <summary>Adds a soldier AI and hands it the fields the soldier AIs share, where it has them.</summary>
    static T Equip<T>(GameObject soldier, Transform player) where T : MonoBehaviour
    {
        T ai = soldier.AddComponent<T>();
        // Each value comes from a lambda, so a flame prefab, a fire-effect child or a clip is
        // created only when the script has that field.
        Set(ai, "player", () => player);
        Set(ai, "model", () => soldier.transform);
        Set(ai, "posGo", () => soldier.transform);
        Set(ai, "flame", () => GameScenes.Prefab("Flame"));
        Set(ai, "FireEfect", () => GameScenes.Child("FireEffect", soldier, Vector3.zero));
        Set(ai, "moveAnim", () => Clip("Walk"));
        Set(ai, "attackAnim", () => Clip("Shoot"));
        Set(ai, "idleAnim", () => Clip("Idle"));
        Set(ai, "runAnim", () => Clip("Run"));
        return ai;
    }

    /// <summary>
    /// GetField with just a name finds public fields only. When the field is missing, nothing is
    /// set and the value factory never runs.
    /// </summary>
    static void Set(object script, string field, Func<object> value)
    {
        System.Reflection.FieldInfo f = script.GetType().GetField(field);
        if (f != null) f.SetValue(script, value());
    }

    /// <summary>
    /// Gives the cosine between the soldier's forward direction and the flat direction to the
    /// player. Zeroing y makes height differences not count. A player dead ahead gives 1 and one
    /// behind gives -1. The tests' bound of 0.99 allows about 8 degrees of turn.
    /// </summary>
    static float Facing(GameObject soldier, GameObject player)
    {
        Vector3 to = player.transform.position - soldier.transform.position;
        to.y = 0;
        return Vector3.Dot(soldier.transform.forward, to.normalized);
    }

    [Fact]
    public void The_rocket_soldier_closes_in_and_its_rocket_shakes_the_player_who_settles_back()
    {
        GameManager manager = Mission(2);
        RemoveSoldiers();
        manager.rotationScript.enabled = false;
        Transform player = GameObject.Find("Player").transform;
        GameObject launcher = new GameObject("Marine_Troop_RocketGun(Clone)");
        GameObject rocket = GameScenes.Child("Rocket", launcher, Vector3.zero);
        rocket.AddComponent<TrailRenderer>();
        rocket.AddComponent<RocketCollision>();

        // The soldier starts 12 units beyond the capsule, and attackDist is 3, so it has about 9
        // units to close before it fires.
        GameObject soldier = Soldier(GameObject.Find("Capsule").transform.position + new Vector3(0, 0, 12));
        soldier.AddComponent<AudioSource>();
        RocketSoldierAI ai = Equip<RocketSoldierAI>(soldier, player);
        ai.target = player;
        ai.attackDist = 3;
        ai.IdleAnim = Clip("Idle");
        ai.dieAnim = Clip("Die");
        ai.rocketPostion = GameScenes.Child("RocketPosition", soldier, new Vector3(0, 0, 0.6f));
        float health = GameManager.MAX_HEALTH;

        // Steps at most 240 frames and stops on the first frame the explosion particles play, so
        // the checks below see the moment of the hit.
        for (int i = 0; i < 240 && !manager.explosion.particleSystem.isPlaying; i++) Host.Step();
        Assert.True(manager.explosion.particleSystem.isPlaying);
        // The extra 0.01 over attackDist allows for the soldier's last movement step.
        Assert.True(Vector3.Distance(soldier.transform.position, player.position) <= 3.01f);
        // A single rocket hit takes exactly 1 off MAX_HEALTH, compared to 3 decimals.
        Assert.Equal(health - 1, GameManager.MAX_HEALTH, 3);
        // After the hit, no Rocket(Clone) is left in the scene.
        Assert.Null(GameObject.Find("Rocket(Clone)"));
        // The hit pushes the player's local y above 0.6 within 0.35 s. Half a second later it has
        // settled at 0.392745.
        Host.Run(0.35f);
        Assert.True(player.localPosition.y > 0.6f);
        Host.Run(0.5f);
        Assert.Equal(0.392745f, player.localPosition.y, 5);
        Host.Run(10f);
        // Ten more seconds bring a second hit, so 2 has been lost in total.
        Assert.Equal(health - 2, GameManager.MAX_HEALTH, 3);
    }

    [Fact]
    public void CamreScript_shakes_the_camera_within_its_amount_then_puts_it_back()
    {
        GameObject player = new GameObject("Player");
        GameObject camera = GameScenes.Child("Main Camera", player, new Vector3(0, 0.9070835f, 0));
        GameScenes.Child("heliInterier", player, Vector3.zero);
        camera.AddComponent<CamreScript>();
        // The flag stays up for only one frame, so the shake seen afterwards must come from
        // CamreScript itself and not from the flag staying set.
        RocketSoldierAI.isRocketFire = true;
        Host.Step();
        RocketSoldierAI.isRocketFire = false;
        float widest = 0;
        for (int i = 0; i < 24; i++)
        {
            Host.Step();
            widest = Math.Max(widest, Math.Abs(camera.transform.localPosition.x));
            // Only x moves during the shake. y must stay at its starting height on every frame.
            Assert.Equal(0.9070835f, camera.transform.localPosition.y, 5);
        }
        // The widest sideways swing must fall between 0.01 and 0.3.
        Assert.InRange(widest, 0.01f, 0.3f);
        Host.Run(0.5f);
        Assert.Equal(new Vector3(0, 0.9070835f, 0), camera.transform.localPosition);
        // heliInterier is created at zero and is expected to end at this exact local position.
        Assert.Equal(new Vector3(-0.0170173f, 1.294332f, -0.1130926f), GameObject.Find("heliInterier").transform.localPosition);
    }

    [Fact]
    public void A_soldier_approaches_faces_flashes_and_fires_stops_while_paused_and_idles_once_the_player_is_dead()
    {
        GameObject player = PlayerAt(Vector3.zero);
        GameObject soldier = Soldier(new Vector3(0, 0, 10));
        HeliSoldierAttackAI ai = Equip<HeliSoldierAttackAI>(soldier, player.transform);
        ai.attackDist = 3;
        ai.localSpeed = 2;
        // The soldier starts at z 10 and localSpeed is 2, so after one second z lies between 7.5
        // and 8.5, and walking has cost no health.
        Host.Run(1);
        Assert.InRange(soldier.transform.position.z, 7.5f, 8.5f);
        Assert.True(soldier.animation.IsPlaying("Walk"));
        Assert.Equal(1000, GameManager.MAX_HEALTH);

        bool flashed = false;
        for (int i = 0; i < 240; i++)
        {
            Host.Step();
            flashed |= GameObject.Find("Flame(Clone)") != null;
        }
        Assert.True(flashed);
        Assert.True(Vector3.Distance(soldier.transform.position, player.transform.position) <= 3);
        Assert.True(Facing(soldier, player) > 0.99f);
        Assert.True(GameManager.MAX_HEALTH < 1000);

        GameManager.isPause = true;
        // One step lets the pause take effect before the baseline health is read.
        Host.Step();
        float health = GameManager.MAX_HEALTH;
        Host.Run(0.5f);
        Assert.Equal(health, GameManager.MAX_HEALTH);
        Assert.False(soldier.animation.isPlaying);
        GameManager.isPause = false;
        // Zero health counts as a dead player, and on the next frame the soldier switches to Idle.
        GameManager.MAX_HEALTH = 0;
        Host.Step();
        Assert.True(soldier.animation.IsPlaying("Idle"));
    }

    [Fact]
    public void SoldierAI_takes_its_own_damage_outside_missions_one_to_three_and_holds_fire_under_the_offer()
    {
        // The builder for scene 9 runs on Load. It equips the soldier and sets healthreduce to 1.
        Host.Scenes[9] = () => Equip<SoldierAI>(Soldier(new Vector3(0, 0, 10)), PlayerAt(Vector3.zero).transform).healthreduce = 1;
        Host.Load(9);
        Host.Run(0.5f);
        // Health close to 970 means about 30 points were lost in half a second.
        Assert.InRange(GameManager.MAX_HEALTH, 969f, 971f);
        // Once in_health is set, damage stops. The step lets that take hold before the baseline is
        // read.
        GameManager.in_health = true;
        Host.Step();
        float health = GameManager.MAX_HEALTH;
        Host.Run(0.2f);
        Assert.Equal(health, GameManager.MAX_HEALTH);
    }

    [Fact]
    public void A_soldier_that_starts_after_the_player_has_fired_blinks_its_fire_and_still_sets_up()
    {
        // The flag is raised before the soldier's first frame. The soldier is 600 units away, so
        // it cannot be in attack range.
        GameManager.isPlayeAttack = true;
        SoldierAI ai = Equip<SoldierAI>(Soldier(new Vector3(0, 0, 600)), PlayerAt(Vector3.zero).transform);
        Host.Step();
        Assert.True(ai.FireEfect.activeSelf);
        Assert.True(GameObject.Find("EnemyFireSound").audio.mute);
        Assert.Equal(0.8f, ai.localSpeed);
    }

    [Fact]
    public void The_stair_soldier_climbs_until_near_its_mark_then_runs_toward_the_player_and_fires_in_range()
    {
        GameObject player = PlayerAt(new Vector3(0, 3, 12));
        GameObject soldier = Soldier(Vector3.zero);
        // The AI's player field gets the Mark at height 3, which is the climb target. The real
        // player goes in player2.
        StairSoldierAI ai = Equip<StairSoldierAI>(soldier, Thing("Mark", new Vector3(0, 3, 0.2f)).transform);
        ai.player2 = player.transform;
        ai.attackDist = 0.5f;
        ai.runDistance = 3;
        ai.localSpeed = 2;
        Host.Run(0.5f);
        // After half a second the soldier has climbed about one unit and has not moved along z.
        Assert.InRange(soldier.transform.position.y, 0.8f, 1.2f);
        Assert.Equal(0, soldier.transform.position.z, 2);
        Host.Run(5.5f);
        // By 6 s the climb is over, and the soldier has run toward the player at z 12, stopping
        // about 3 units short. The drop in health shows it fired.
        Assert.False(ai.climbUp);
        Assert.InRange(soldier.transform.position.y, 2.5f, 3f);
        Assert.InRange(soldier.transform.position.z, 8.5f, 9.1f);
        Assert.True(GameManager.MAX_HEALTH < 1000);
    }

    [Fact]
    public void The_top_enemy_climbs_first_and_hands_over_to_its_soldier_ai_after_three_seconds()
    {
        GameObject player = PlayerAt(new Vector3(0, 0, 6));
        GameObject soldier = Soldier(Vector3.zero);
        StairSoldierAI stair = soldier.AddComponent<StairSoldierAI>();
        stair.model = soldier.transform;
        SoldierAI ai = Equip<SoldierAI>(soldier, player.transform);
        soldier.AddComponent<TopEnemyActivation>();
        soldier.GetComponent<TopEnemyActivation>().stairSoldier = stair;
        soldier.GetComponent<TopEnemyActivation>().soldierAI = ai;
        // Pausing keeps both AIs from acting, but the handover still happens on time.
        GameManager.isPause = true;
        // The switch from the stair AI to the soldier AI falls between 3.1 s and 3.3 s.
        Host.Run(3.1f);
        Assert.True(stair.enabled);
        Assert.False(ai.enabled);
        Host.Run(0.2f);
        Assert.False(stair.enabled);
        Assert.True(ai.enabled);
    }

    [Fact]
    public void The_heli_soldier_lands_once_then_wakes_its_soldier_ai_and_stays()
    {
        GameObject player = PlayerAt(new Vector3(0, 0, -20));
        GameObject drop = Thing("Drop", Vector3.zero);
        GameObject soldier = Soldier(new Vector3(0, 0, 3));
        // The drop point fills the AI's player field as the landing target. The real player is
        // given through player2.
        HeliSoldierAI ai = Equip<HeliSoldierAI>(soldier, drop.transform);
        ai.player2 = player.transform;
        ai.attackDist = 1;
        ai.localSpeed = 2;
        ai.AIScriptInvoke = Equip<SoldierAI>(soldier, player.transform);
        // The soldier AI stays disabled until the landing enables it.
        ai.AIScriptInvoke.enabled = false;
        Host.Run(1.5f);
        Assert.False(ai.jump);
        Assert.True(ai.AIScriptInvoke.enabled);
        Vector3 landed = soldier.transform.position;
        // Moving the drop point after the landing must leave the soldier where it is, which shows
        // it lands only once.
        drop.transform.position = new Vector3(0, 0, 10);
        Host.Run(1);
        Assert.Equal(landed, soldier.transform.position);
    }

    [Fact]
    public void EnemyAI_LC_freezes_in_range_and_draws_blood_without_damage()
    {
        GameObject player = PlayerAt(Vector3.zero);
        GameObject soldier = Soldier(new Vector3(0, 0, 10));
        EnemyAI_LC ai = Equip<EnemyAI_LC>(soldier, player.transform);
        Host.Run(0.5f);
        // Within half a second the Rigidbody is fully frozen, the static isBloodDraw flag is up,
        // and the soldier faces the player, all without any loss of health.
        Assert.Equal(RigidbodyConstraints.FreezeAll, soldier.rigidbody.constraints);
        Assert.True(EnemyAI_LC.isBloodDraw);
        Assert.True(Facing(soldier, player) > 0.99f);
        Assert.Equal(1000, GameManager.MAX_HEALTH);
    }

    [Fact]
    public void The_apache_flashes_its_muzzles_every_25th_frame_and_costs_healthreduce_a_frame()
    {
        GameObject player = PlayerAt(Vector3.zero);
        GameObject apache = Thing("Apache", new Vector3(0, 5, 30));
        ApacheAI ai = apache.AddComponent<ApacheAI>();
        ai.player = player.transform;
        ai.model = apache.transform;
        ai.healthreduce = 0.5f;
        ai.muzzle = GameScenes.Child("Muzzle", apache, Vector3.zero);
        ai.muzzle1 = GameScenes.Child("Muzzle1", apache, Vector3.zero);
        ai.FireEfect = GameScenes.Child("FireEffect", apache, Vector3.zero);
        int flashes = 0;
        for (int i = 0; i < 50; i++)
        {
            Host.Step();
            if (ai.muzzle.activeSelf) flashes++;
        }
        // The muzzle is active on 2 of the 50 frames, once every 25th frame.
        Assert.Equal(2, flashes);
        // Each frame costs healthreduce: 50 × 0.5 = 25, which leaves 975.
        Assert.Equal(1000 - 50 * 0.5f, GameManager.MAX_HEALTH, 2);
        Host.Run(3f);
        // After three more seconds the enemy fire sound is no longer muted.
        Assert.False(GameObject.Find("EnemyFireSound").audio.mute);
    }

    [Fact]
    public void Enemies_spawn_at_their_points_under_the_ship_and_come_back_after_their_delay_up_to_the_limit()
    {
        Enemy_Instantiate spawner = Spawner<Enemy_Instantiate>("EnemyShip3", Slots13);
        Host.Step();
        // On the first frame all 13 slots fill, each enemy placed under EnemyShip3.
        Assert.Equal(13, GameObject.FindGameObjectsWithTag("Enemy1").Length);
        Assert.Equal("EnemyShip3", EnemyAt(1, 0).transform.parent.name);
        Object.Destroy(EnemyAt(1, 0));
        Object.Destroy(EnemyAt(3, 0));
        // The destroyed enemy is still gone at 3.9 s and back by 4.1 s, so the respawn delay lies
        // between the two.
        Host.Run(3.9f);
        Assert.Null(EnemyAt(1, 0));
        Host.Run(0.2f);
        Assert.Equal("EnemyShip3", EnemyAt(1, 0).transform.parent.name);
        Object.Destroy(EnemyAt(1, 0));
        Host.Run(4.2f);
        // After another destruction and 4.2 s, count1 reads 2 and the other destroyed slot has
        // also refilled.
        Assert.Equal(2, spawner.count1);
        Assert.Equal("EnemyShip3", EnemyAt(3, 0).transform.parent.name);
        Object.Destroy(EnemyAt(1, 0));
        // A third destruction brings no respawn within 5 s, and count1 stays at 2, so the limit
        // has been reached.
        Host.Run(5);
        Assert.Null(EnemyAt(1, 0));
        Assert.Equal(2, spawner.count1);
    }

    [Fact]
    public void The_second_spawner_fills_its_nineteen_slots_under_its_ship()
    {
        Spawner<Enemy_Instantiate2>("EnemyShip4", Slots19);
        Host.Step();
        // Only enemies parented to EnemyShip4 are counted, 19 in all.
        Assert.Equal(19, GameObject.FindGameObjectsWithTag("Enemy1").Count(e => e.transform.parent.name == "EnemyShip4"));
        Object.Destroy(EnemyAt(2, 0));
        Object.Destroy(EnemyAt(3, 0));
        // One slot refills within 1.1 s, while the other takes up to about 5 s more, so the delays
        // differ between slots.
        Host.Run(1.1f);
        Assert.Equal("EnemyShip4", EnemyAt(2, 0).transform.parent.name);
        Host.Run(5f);
        Assert.Equal("EnemyShip4", EnemyAt(3, 0).transform.parent.name);
    }

    [Fact]
    public void EnemySpawner_replaces_a_destroyed_enemy_on_the_next_frame()
    {
        Thing("rw_ins_point", new Vector3(1, 0, 0));
        Thing("center_ins_point", new Vector3(2, 0, 0));
        EnemySpawner spawner = new GameObject("Spawner").AddComponent<EnemySpawner>();
        // Both fields share one prefab tagged Enemy1, so the enemies at both spawn points count
        // under a single tag. Two steps after a destruction there are 2 again.
        spawner.enemy1 = spawner.enemy2 = GameScenes.Prefab("Enemy");
        spawner.enemy1.tag = "Enemy1";
        Host.Step();
        Object.Destroy(EnemyAt(1, 0));
        Host.Step();
        Host.Step();
        Assert.NotNull(EnemyAt(1, 0));
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Enemy1").Length);
    }

    [Fact]
    public void The_enemy_heli_flies_in_its_men_jump_out_it_turns_back_at_ten_seconds_and_goes_at_fifty()
    {
        GameObject heli = Thing("EnemyHeli", new Vector3(0, 20, 50));
        HeliAI2 arrive = heli.AddComponent<HeliAI2>();
        arrive.target = Thing("HeliTarget", new Vector3(0, 10, 0)).transform;
        arrive.maxMovementSpeed = 20;
        // Both flights start disabled, and HeliScriptInvokes enables the arrival flight.
        arrive.enabled = false;
        HeliAIReturn2 leave = heli.AddComponent<HeliAIReturn2>();
        leave.target = Thing("ReturnTarget", new Vector3(0, 30, -100)).transform;
        leave.maxMovementSpeed = 20;
        leave.enabled = false;
        GameObject control = new GameObject("HeliControl");
        control.AddComponent<AudioSource>();
        HeliScriptInvokes invokes = control.AddComponent<HeliScriptInvokes>();
        invokes.HeliIntelliganci = arrive;
        invokes.DestroyHeli = heli;
        invokes.EnemyActive = new GameObject("HeliMen");
        invokes.EnemyActive.SetActive(false);
        invokes.enemyHeliAudio = GameScenes.Clip("heli");

        // Both flights keep to maxMovementSpeed, toward a target on either side.
        Host.Run(1.5f);
        // At speed 20, a distance of 19 to 20.1 from the start means about one second of flight
        // within the first 1.5 s.
        Assert.InRange(Vector3.Distance(heli.transform.position, new Vector3(0, 20, 50)), 19f, 20.1f);
        Host.Run(3.7f);
        // The men come out between 5.2 s and 5.4 s.
        Assert.False(invokes.EnemyActive.activeSelf);
        Host.Run(0.2f);
        Assert.True(invokes.EnemyActive.activeSelf);
        Host.Run(4.5f);
        // By 9.9 s the heli sound has played, and the heli is within one unit of its arrival
        // target.
        Assert.Contains("heli", Host.Sounds);
        Assert.True(Vector3.Distance(heli.transform.position, arrive.target.position) < 1);
        Host.Run(0.2f);
        // At about 10.1 s the arrival flight is disabled and the return flight enabled.
        Assert.False(arrive.enabled);
        Assert.True(leave.enabled);
        int frames = 0;
        while (!HeliAI2.heliEnemiesJumpOut && frames++ < 120) Host.Step();
        Assert.InRange(Time.time, 11f, 12f);
        // The distance matches a return leg that began at 10 s at speed 20. At 11.5 s, for
        // example, it lies between 29 and 30.
        Assert.InRange(Vector3.Distance(heli.transform.position, arrive.target.position), 20 * (Time.time - 10) - 1, 20 * (Time.time - 10));
        Host.Run(10f);
        Assert.True(Vector3.Distance(heli.transform.position, leave.target.position) < 1);
        // Ten seconds later, at about 21 s, the heli has reached its return target and is still
        // active.
        Assert.True(heli.activeSelf);
        Host.Run(29f);
        // After 29 more seconds, around 50 s, the heli object has been deactivated.
        Assert.False(heli.activeSelf);
    }

    [Fact]
    public void Circling_helis_fly_while_their_flag_is_up_and_rotors_spin()
    {
        GameObject heli = new GameObject("Heli");
        heli.AddComponent<moment_heli>();
        GameObject rotor = new GameObject("Rotor");
        rotor.AddComponent<wingshelicompter>();
        Host.Run(1);
        // After one second the heli is 5 units from the origin with a yaw of 350, and the rotor's
        // yaw reads 50.
        Assert.Equal(5, heli.transform.position.magnitude, 1);
        Assert.Equal(350, heli.transform.eulerAngles.y, 1);
        Assert.Equal(50, rotor.transform.eulerAngles.y, 1);
        // Setting ActivateHeli to 0 stops the heli, so its position no longer changes.
        PlayerPrefs.SetInt("ActivateHeli", 0);
        Vector3 stopped = heli.transform.position;
        Host.Run(1);
        Assert.Equal(stopped, heli.transform.position);
    }
}
