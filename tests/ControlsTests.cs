/*
 * Tests the game's camera, input, weapon, timer and HUD scripts by building small scenes from
 * plain GameObjects, feeding input through Host.Axes, Host.Touches, Host.Hold, Host.Press,
 * Host.MouseButtons and Input fields, and then advancing frames with Host.Step or Host.Run. Each
 * test reads transforms, velocities, GUI draws or destruction afterwards. Tests that involve
 * collisions depend on the stub Physics, where contacts are overlaps of world-aligned boxes.
 * GameManager.isPause is set directly to check that a script stops while paused.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class ControlsTests : GameTest
{
    [Theory]
    [InlineData(typeof(CameraRotation))]
    [InlineData(typeof(CameraRotation1))]
    public void The_orbit_camera_drifts_round_its_target_and_zooms_and_tilts_within_its_limits(Type script)
    {
        GameObject target = Thing("Target", new Vector3(0, 1, 0));
        GameObject camera = new GameObject("Camera");
        camera.transform.rotation = Quaternion.Euler(85, 0, 0);
        Component orbit = camera.AddComponent(script);
        script.GetField("target").SetValue(orbit, target.transform);
        // The camera starts pitched at 85 and must read 80 after one second. Its yaw reads 355.2
        // because eulerAngles wraps a turn of -4.8 degrees into 0..360.
        Host.Run(1);
        Assert.Equal(80, camera.transform.eulerAngles.x, 1);
        Assert.Equal(360 - 4.8f, camera.transform.eulerAngles.y, 1);
        Assert.Equal(12.5f, Vector3.Distance(camera.transform.position, target.transform.position), 2);
        Host.Axes["Mouse ScrollWheel"] = 1;
        Host.Run(0.5f);
        Assert.Equal(10, Vector3.Distance(camera.transform.position, target.transform.position), 2);
        Host.Axes["Mouse ScrollWheel"] = -1;
        Host.Run(0.5f);
        Assert.Equal(15, Vector3.Distance(camera.transform.position, target.transform.position), 2);
        // Pausing must freeze the camera. The position held before this run must be unchanged
        // after half a second, even though the scroll axis is still at -1.
        GameManager.isPause = true;
        Vector3 held = camera.transform.position;
        Host.Run(0.5f);
        Assert.Equal(held, camera.transform.position);
    }

    [Fact]
    public void Clamp_angles_unwrap_one_turn_before_clamping()
    {
        // ClampAngle removes one turn from an angle past 360 or -360 before clamping, so 370
        // becomes 10 and -370 becomes -10. 300 is not past a full turn, so it clamps straight to
        // 80; unwrapping it to -60 would have given -40.
        Assert.Equal(10, CameraRotation.ClampAngle(370, -40, 80));
        Assert.Equal(-10, CameraRotation1.ClampAngle(-370, -40, 80));
        Assert.Equal(80, SmoothLookAt.ClampAngle(300, -40, 80));
    }

    [Fact]
    public void Touch_look_turns_by_the_drag_within_its_clamps_and_only_on_the_left_of_the_screen()
    {
        GameObject camera = new GameObject("Camera");
        MouseLock look = camera.AddComponent<MouseLock>();
        Host.Step();
        // A drag of (10, 100) must give rotationX 5 and rotationY 20. The pitch reads 340, which
        // is -20 wrapped into 0..360, so the pitch is minus rotationY.
        Host.Touches.Add(new Touch { position = new Vector2(100, 100), deltaPosition = new Vector2(10, 100), phase = TouchPhase.Moved });
        Host.Step();
        Assert.Equal(5, look.rotationX);
        Assert.Equal(20, look.rotationY);
        Assert.Equal(340, camera.transform.localEulerAngles.x, 1);
        Assert.Equal(5, camera.transform.localEulerAngles.y, 1);
        // A touch at x = 1200 is on the right of the screen, so this drag must leave rotationX at
        // 5.
        Host.Touches[0] = new Touch { position = new Vector2(1200, 100), deltaPosition = new Vector2(10, 0), phase = TouchPhase.Moved };
        Host.Step();
        Assert.Equal(5, look.rotationX);

        Host.Touches.Clear();
        // With the touches cleared and a desktop platform set, mouse button 0 held with a Mouse X
        // axis of 4 takes over and adds 2 to rotationX.
        Application.platform = RuntimePlatform.WindowsEditor;
        Input.mousePosition = new Vector3(100, 100, 0);
        Host.MouseButtons[0] = true;
        Host.Axes["Mouse X"] = 4;
        Host.Step();
        Assert.Equal(7, look.rotationX);
        GameManager.isPause = true;
        Host.Step();
        Assert.Equal(7, look.rotationX);
    }

    [Fact]
    public void SmoothLookAt_keeps_turning_the_way_it_was_dragged_and_pinching_zooms_within_its_limits()
    {
        GameObject target = Thing("Target", Vector3.zero);
        GameObject camera = new GameObject("Camera");
        SmoothLookAt look = camera.AddComponent<SmoothLookAt>();
        look.target = target.transform;
        Host.Step();
        Host.Touches.Add(new Touch { position = new Vector2(100, 100), phase = TouchPhase.Began });
        Host.Step();
        Host.Touches[0] = new Touch { position = new Vector2(280, 100), phase = TouchPhase.Moved };
        Host.Step();
        Assert.True(look.right);
        Assert.Equal(2.1f, camera.transform.eulerAngles.y, 1);
        // The two stationary touches have deltas that point toward each other, which makes a
        // pinch. The yaw still grows from 2.1 to 2.8, so the earlier rightward turn goes on, and
        // the distance must stay at 15.
        Host.Touches[0] = new Touch { position = new Vector2(100, 100), deltaPosition = new Vector2(10, 0), phase = TouchPhase.Stationary };
        Host.Touches.Add(new Touch { position = new Vector2(300, 100), deltaPosition = new Vector2(-10, 0), phase = TouchPhase.Stationary });
        Host.Step();
        Assert.Equal(2.8f, camera.transform.eulerAngles.y, 1);
        Assert.Equal(15, Vector3.Distance(camera.transform.position, target.transform.position), 2);
    }

    [Fact]
    public void FollowTransform_copies_the_target_position_and_its_facing_when_asked()
    {
        GameObject target = Thing("Target", new Vector3(1, 2, 3));
        target.transform.rotation = Quaternion.Euler(0, 90, 0);
        FollowTransform follow = new GameObject("Follower").AddComponent<FollowTransform>();
        follow.targetTransform = target.transform;
        // On this first step faceForward is off, so only the position is copied and the follower
        // faces world forward even though the target is turned 90 degrees. Once faceForward is
        // set, that yaw turns forward (0, 0, 1) into right (1, 0, 0).
        Host.Step();
        Assert.Equal(target.transform.position, follow.transform.position);
        Assert.Equal(Vector3.forward, follow.transform.forward);
        follow.faceForward = true;
        Host.Step();
        Assert.Equal(Vector3.right, follow.transform.forward);
    }

    [Fact]
    public void ObliqueNear_puts_the_near_plane_on_the_water_plane()
    {
        GameObject camera = new GameObject("Camera");
        Camera lens = camera.AddComponent<Camera>();
        camera.AddComponent<ObliqueNear>().plane = Thing("Water", new Vector3(0, -2, 5)).transform;
        Host.Step();
        // The second frame starts again from the camera's own projection.
        Host.Step();
        Assert.Equal(0.3f, lens.nearClipPlane, 3);
        // The point (1, -2, 8) is at the water object's height of -2, so it lies on the horizontal
        // plane through that object. A depth of -1 after dividing by w marks the near plane in the
        // clip space of Unity's projectionMatrix.
        Vector3 onPlane = lens.worldToCameraMatrix.MultiplyPoint(new Vector3(1, -2, 8));
        Vector4 clip = lens.projectionMatrix * new Vector4(onPlane.x, onPlane.y, onPlane.z, 1);
        Assert.Equal(-1, clip.z / clip.w, 3);
    }

    [Fact]
    public void The_plane_hud_shows_altitude_and_speed_and_its_toggle_switches_the_landing_gear()
    {
        GameObject plane = Thing("Plane", new Vector3(0, 12.9f, 0));
        plane.AddComponent<Rigidbody>().useGravity = false;
        plane.rigidbody.velocity = new Vector3(3, 0, 4);
        PlaneHud hud = new GameObject("Hud").AddComponent<PlaneHud>();
        hud.plane = plane.transform;
        hud.gear = new GameObject("Gear").transform;
        hud.covergear = new GameObject("Cover").transform;
        // An altitude of 12.9 must show as "12", so the height is cut to a whole number. A
        // velocity of (3, 0, 4) must show its length, which is 5.
        Host.Step();
        Assert.Contains(GUI.Drawn, e => e.text == "12");
        Assert.Contains(GUI.Drawn, e => e.text == "5");
        Assert.True(hud.gear.gameObject.activeSelf);
        Assert.False(hud.covergear.gameObject.activeSelf);
        GUI.Entry toggle = GUI.Drawn.Single(e => e.kind == "Toggle");
        // A click five pixels inside the toggle's drawn rect switches it. On the next frame the
        // gear must be hidden, the cover shown, and the label must read "off".
        Host.Click(toggle.rect.x + 5, toggle.rect.y + 5);
        Host.Step();
        Assert.False(hud.gear.gameObject.activeSelf);
        Assert.True(hud.covergear.gameObject.activeSelf);
        Assert.Contains(GUI.Drawn, e => e.text == "off");
    }

    [Fact]
    public void Inputs_tilt_steer_and_push_as_written()
    {
        PlaneTiltController tilt = new GameObject("Tilt").AddComponent<PlaneTiltController>();
        WheelSteering wheel = new GameObject("Wheel").AddComponent<WheelSteering>();
        wheel.Turn = 30;
        wheel.plane = new GameObject("Plane").AddComponent<Rigidbody>();
        wheel.plane.useGravity = false;
        VehicleSteering vehicle = new GameObject("Vehicle").AddComponent<VehicleSteering>();
        Host.Axes["Horizontal"] = 0.5f;
        Host.Axes["Vertical"] = -1;
        Host.Hold(KeyCode.RightAlt, true);
        // After half a second, the wheel's 15 degrees equals Turn 30 times the Horizontal axis of
        // 0.5. The tilt reads 330 and 315, which are -30 and -45 wrapped into 0..360.
        Host.Run(0.5f);
        Assert.Equal(330, tilt.transform.localEulerAngles.x, 1);
        Assert.Equal(315, tilt.transform.localEulerAngles.z, 1);
        Assert.Equal(15, wheel.transform.localEulerAngles.y, 1);
        Assert.Equal(1, wheel.plane.velocity.z, 2);
        Assert.Equal(45, vehicle.transform.eulerAngles.y, 1);
    }

    [Fact]
    public void Keys_the_accelerometer_and_the_frame_count_move_objects_as_written()
    {
        GameObject x = new GameObject("X"), z = new GameObject("Z"), yaw = new GameObject("Yaw");
        GameObject constant = new GameObject("Constant"), tilt = new GameObject("Tilt"), body = new GameObject("Body");
        x.AddComponent<KeyboardXMover>();
        z.AddComponent<KeyboardZMover>();
        yaw.AddComponent<KeyboardYawRotator>();
        constant.AddComponent<ConstantXMover>();
        tilt.AddComponent<AccelerometerMover>();
        body.AddComponent<BodyCarRotate>();
        Host.Hold(KeyCode.Q, true);
        Host.Hold(KeyCode.Z, true);
        Host.Hold(KeyCode.A, true);
        Input.acceleration = new Vector3(0.5f, 0, 0);
        Host.Run(1);
        Assert.Equal(60, x.transform.position.x, 2);
        Assert.Equal(60, z.transform.position.x, 2);
        Assert.Equal(50, yaw.transform.eulerAngles.y, 1);
        Assert.Equal(90, constant.transform.position.x, 2);
        Assert.Equal(5, tilt.transform.position.z, 2);
        Assert.Equal(-0.06f, body.transform.position.y, 3);
    }

    [Fact]
    public void A_bullet_flies_from_the_muzzle_and_its_hit_spawns_an_explosion_facing_off_the_surface()
    {
        GameObject explosion = GameScenes.Prefab("Explosion");
        GameObject bullet = GameScenes.Prefab("Bullet");
        bullet.AddComponent<Rigidbody>().useGravity = false;
        bullet.AddComponent<BoxCollider>().size = Vector3.one * 0.2f;
        bullet.AddComponent<ExplosionOnCollision>().explosionPrefab = explosion.transform;
        BulletShooter gun = new GameObject("Gun").AddComponent<BulletShooter>();
        gun.bullet = bullet.rigidbody;
        gun.muzzlePoint = Thing("Muzzle", Vector3.zero).transform;
        Thing("Wall", new Vector3(0, 0, 5)).AddComponent<BoxCollider>();
        Host.PressButton("Fire1");
        Host.Step();
        // Instantiate names a copy after its prefab with "(Clone)" added, which is how the shot is
        // found.
        Assert.Equal(new Vector3(0, 0, 10), GameObject.Find("Bullet(Clone)").rigidbody.velocity);
        Host.Run(1);
        GameObject boom = GameObject.Find("Explosion(Clone)");
        // The wall's box is size 1 at z = 5, so its near face is at 4.5. The bullet's 0.2 box
        // reaches that face once the bullet's centre passes 4.4. The range allows for the distance
        // covered in the frame in which the overlap is found.
        Assert.InRange(boom.transform.position.z, 4.4f, 4.7f);
        // Physics.Step gives the bullet a contact normal along z, the axis of least overlap,
        // pointing out of the wall toward the bullet: (0, 0, -1). The explosion's up direction
        // must match it, and the bullet must be gone.
        Assert.Equal(new Vector3(0, 0, -1), boom.transform.rotation * Vector3.up);
        Assert.Null(GameObject.Find("Bullet(Clone)"));
    }

    [Fact]
    public void The_missile_launcher_aims_at_what_the_mouse_points_at_and_fires_on_the_right_button()
    {
        GameObject camera = new GameObject("Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        Thing("Wall", new Vector3(0, 0, 20)).AddComponent<BoxCollider>().size = Vector3.one * 10;
        GameObject missile = GameScenes.Prefab("Missile");
        missile.AddComponent<Rigidbody>().useGravity = false;
        MissileLauncher launcher = new GameObject("Launcher").AddComponent<MissileLauncher>();
        launcher.Spawn = Thing("Spawn", new Vector3(1, 0, 0)).transform;
        launcher.Missle = missile.rigidbody;
        launcher.speed = 20;
        Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
        Host.Step();
        Host.Press(KeyCode.Mouse1);
        Host.Step();
        // A ray through the screen centre runs along z from the camera at the origin and meets the
        // wall's near face at 20 - 10 / 2 = 15. From the spawn point at (1, 0, 0), that hit lies
        // along (-1, 0, 15), and the missile must fly that way at speed 20.
        Vector3 expected = new Vector3(-1, 0, 15).normalized * 20;
        Assert.Equal(expected, GameObject.Find("Missile(Clone)").rigidbody.velocity);
    }

    [Fact]
    public void Timed_objects_go_after_their_time()
    {
        AutoDestroy auto = new GameObject("Spark").AddComponent<AutoDestroy>();
        auto.time = 1;
        GameObject shell = new GameObject("Shell");
        shell.AddComponent<DestroyAfterDelay>();
        // These checks use UnityEngine.Object equality, which counts a destroyed object as null.
        // The spark, timed at 1, must survive 0.9 seconds and be gone by 1.1. The shell must last
        // past 4.9 seconds in all and be gone by 5.1.
        Host.Run(0.9f);
        Assert.True(auto != null);
        Host.Run(0.2f);
        Assert.True(auto == null);
        Host.Run(3.8f);
        Assert.True(shell != null);
        Host.Run(0.2f);
        Assert.True(shell == null);
    }

    [Fact]
    public void A_trigger_plays_the_clip_and_the_tiled_texture_steps_a_tile_at_a_time()
    {
        GameObject door = new GameObject("Door");
        door.AddComponent<BoxCollider>().isTrigger = true;
        door.AddComponent<animat>().clip = GameScenes.AddClip(door, "Open", 2, WrapMode.Once);
        GameObject walker = Thing("Walker", new Vector3(0, 0, -3));
        walker.AddComponent<BoxCollider>();
        walker.AddComponent<Rigidbody>().useGravity = false;
        walker.rigidbody.velocity = new Vector3(0, 0, 5);
        GameObject screen = new GameObject("Screen");
        Renderer renderer = screen.AddComponent<Renderer>();
        screen.AddComponent<animatedtiledtexture>();
        // The walker's box front starts at -2.5 and the door's trigger box back is at -0.5, so at
        // 5 units a second they meet after 0.4 seconds. They have not met at 0.25, but by 0.45 the
        // trigger must have started the clip.
        Host.Run(0.25f);
        Assert.False(door.animation.IsPlaying("Open"));
        // The texture shows one of 24 tiles, a scale of 1/24, and must have stepped two tiles in
        // the first quarter second. After 2.45 seconds its offset must be back at 0.
        Assert.Equal(2f / 24, renderer.material.GetTextureOffset("_MainTex").x, 4);
        Assert.Equal(1f / 24, renderer.material.GetTextureScale("_MainTex").x, 4);
        Host.Run(0.2f);
        Assert.True(door.animation.IsPlaying("Open"));
        Host.Run(2.0f);
        Assert.Equal(0, renderer.material.GetTextureOffset("_MainTex").x, 4);
    }

    [Fact]
    public void A_part_below_height_ten_loses_the_y_of_its_rotation()
    {
        GameObject part = Thing("Part", new Vector3(0, 20, 0));
        part.transform.rotation = Quaternion.Euler(0, 90, 0);
        part.AddComponent<positionscript>();
        Host.Step();
        Assert.Equal(90, part.transform.eulerAngles.y, 1);
        part.transform.position = new Vector3(0, 5, 0);
        Host.Step();
        // This reads the y component of the rotation quaternion, not an Euler angle.
        Assert.Equal(0, part.transform.rotation.y, 4);
    }

    [Fact]
    public void The_timer_counts_down_while_flying_is_true()
    {
        GameObject clock = null;
        Host.Scenes[2] = () =>
        {
            clock = new GameObject("Timer");
            clock.AddComponent<GUIText>();
            clock.AddComponent<timer>();
        };
        Host.Load(2);
        Host.Run(1);
        // The text stays null until the flying preference is set. After 5.5 seconds with it set to
        // "true", the shown time must begin with 1:54:.
        Assert.Null(clock.GetComponent<GUIText>().text);
        PlayerPrefs.SetString("flying", "true");
        Host.Run(5.5f);
        Assert.StartsWith("1:54:", clock.GetComponent<GUIText>().text);
    }

    [Fact]
    public void The_radar_draws_a_blip_per_living_enemy_and_nothing_while_paused()
    {
        Mission(2);
        Assert.Equal(3, GUI.Drawn.Count(e => e.texture == "blip"));
        // The mission starts with three blips, and two remain once the shot and 2.6 seconds have
        // removed one enemy. Escape pauses the game, and then neither the radar texture nor any
        // blip is drawn.
        Tap("fire");
        Host.Run(2.6f);
        Assert.Equal(2, GUI.Drawn.Count(e => e.texture == "blip"));
        Host.Press(KeyCode.Escape);
        Host.Run(0.1f);
        Assert.Null(Texture("radar"));
        Assert.Null(Texture("blip"));
    }
}
