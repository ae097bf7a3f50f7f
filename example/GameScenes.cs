// The scenes the engine would load, built in code: only the objects that these scenes' scripts
// look up or are handed. 0 is the splash, 1 the main menu, 2 to 6 missions 1 to 5.
using UnityEngine;

/// <summary>
/// Builds each scene from code by adding components and filling their fields directly. Register
/// must run before Host.Load, because Load looks up the builder by index and only logs when it
/// finds none.
/// </summary>
public static class GameScenes
{
    /// <summary>
    /// Names for the menu skin's custom styles, written as index=name pairs. Skin writes each name
    /// into the slot with that index, so whatever the menu draws with customStyles[4] shows in
    /// GUI.Drawn as style=play.
    /// </summary>
    public const string MenuStyles = "0=close-help,4=play,6=store,7=settings,8=help,9=music-on,10=sound-on,11=close-settings,15=back,17=quit-yes,18=quit-no,20=mission1,21=mission2,22=mission3,23=mission4,24=mission5,25=missions-back,26=goal,27=start,35=sound-off,36=music-off";
    /// <summary>
    /// The same form for the missions' skin. Any index not listed keeps its default name, for
    /// example style3.
    /// </summary>
    public const string MissionStyles = "0=title,1=subtitle,2=hud,13=resume,15=menu,16=retry,29=next,30=pause,31=fire,32=scope,33=switch-gun,34=switch-back,37=ammo,38=offer-resume,39=offer-video,40=restore-health";

    public static void Register()
    {
        Host.Scenes[0] = Splash;
        Host.Scenes[1] = MainMenu;
        // All five missions share one builder, so they differ only in Application.loadedLevel,
        // which PlayerFire11 reads to tell them apart.
        for (int i = 2; i <= 6; i++) Host.Scenes[i] = Mission;
    }

    /// <summary>A skin with the custom styles the scripts index, named as "index=name,...".</summary>
    public static GUISkin Skin(string names)
    {
        GUISkin skin = new GUISkin();
        skin.customStyles = new GUIStyle[41];
        // Each of the 41 slots gets a style first, so an index that no pair names is still a
        // non-null style called "style" plus its index.
        for (int i = 0; i < skin.customStyles.Length; i++) skin.customStyles[i] = new GUIStyle { name = "style" + i };
        foreach (string pair in names.Split(','))
        {
            // Each pair must have the form number=name. A missing '=' leaves kv with one entry and
            // kv[1] throws, a non-number makes int.Parse throw, and an index of 41 or more falls
            // outside the array.
            string[] kv = pair.Split('=');
            skin.customStyles[int.Parse(kv[0])].name = kv[1];
        }
        return skin;
    }

    public static Texture Placeholder(string name)
    {
        // The name is what GUI.Drawn prints for this texture; every placeholder has the same fixed
        // 256 by 256 size.
        return new Texture2D(256, 256) { name = name };
    }

    public static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }

    public static AnimationClip AddClip(GameObject holder, string name, float length, WrapMode wrapMode)
    {
        // Reuses the holder's Animation if it already has one, so all the clips added to one
        // object go into the same component.
        Animation animation = holder.animation ?? holder.AddComponent<Animation>();
        AnimationClip clip = new AnimationClip { name = name, length = length, wrapMode = wrapMode };
        animation.AddClip(clip, name);
        return clip;
    }

    public static GameObject Child(string name, GameObject parent, Vector3 localPosition)
    {
        GameObject g = new GameObject(name);
        g.transform.parent = parent.transform;
        // The parent is set before the local position, so the offset is measured from the parent
        // and the child follows the parent's transform from then on.
        g.transform.localPosition = localPosition;
        return g;
    }

    public static GameObject Prefab(string name)
    {
        // Host.Prefab takes the new object and its children out of the scene, so the host's frame
        // loop never reaches it and it serves only as a template.
        return Host.Prefab(new GameObject(name));
    }

    static void Splash()
    {
        new GameObject("Splash").AddComponent<splash>().splashTexture = Placeholder("splash");
    }

    static void MainMenu()
    {
        // Load destroys every object of the previous scene, so each scene builds its own analytics
        // object.
        new GameObject("GAv3").AddComponent<GoogleAnalyticsV3>();
        GameObject holder = new GameObject("Menu");
        holder.AddComponent<AudioSource>();
        Menu menu = holder.AddComponent<Menu>();
        menu.mySkin = Skin(MenuStyles);
        menu.buttonClick = Clip("buttonClick");
        menu.back = Placeholder("menu-background");
        menu.helpText = Placeholder("help");
        menu.setting = Placeholder("settings-panel");
        menu.texQuit = Placeholder("quit-panel");
        menu.lockmission = Placeholder("padlock");
        menu.Layout_mission = Placeholder("missions");
        menu.Layout_mission_right = Placeholder("mission-details");
    }

    /// <summary>
    /// The player's helicopter orbiting a group of soldiers, with PlayerFire11 watching them. The
    /// camera's GameManager fires through the screen centre, which falls on the soldiers.
    /// </summary>
    static void Mission()
    {
        new GameObject("GAv3").AddComponent<GoogleAnalyticsV3>();
        new GameObject("EnemyFireSound").AddComponent<AudioSource>();
        GameObject heli = new GameObject("Heli");
        CameraRotation rotation = heli.AddComponent<CameraRotation>();
        // The player, and with it the camera, guns and capsule, is a child of the helicopter, so
        // whatever moves the helicopter's transform moves them all.
        GameObject player = Child("Player", heli, new Vector3(0, 0.392745f, 0));
        Child("heliInterier", player, new Vector3(-0.0170173f, 1.294332f, -0.1130926f));
        // Below the camera, out of the screen centre's way, where the soldiers aim.
        GameObject capsule = Child("Capsule", player, new Vector3(0, -0.6f, 0));
        capsule.tag = "Player";
        capsule.AddComponent<CapsuleCollider>().height = 1;

        // With the helicopter at the origin, the camera sits at a height of 0.392745 + 0.9070835,
        // about 1.30, while the capsule below it is at about -0.21.
        GameObject cameraObject = Child("Main Camera", player, new Vector3(0, 0.9070835f, 0));
        cameraObject.tag = "MainCamera";
        cameraObject.AddComponent<Camera>();
        cameraObject.AddComponent<AudioSource>();
        GameManager manager = cameraObject.AddComponent<GameManager>();
        MouseLock mouseLock = cameraObject.AddComponent<MouseLock>();

        GameObject playerGun = Child("Player_Gun", cameraObject, Vector3.zero);
        GameObject gunMachine = Child("GunMachine", playerGun, Vector3.zero);
        // Both gun hierarchies get a fire clip of 0.15 s and a reload clip of 2 s, each played
        // once.
        AddClip(gunMachine, "StandingFire", 0.15f, WrapMode.Once);
        AddClip(gunMachine, "StandingReloadM4", 2f, WrapMode.Once);
        GameObject gun = Child("gun", cameraObject, Vector3.zero);
        GameObject gun1 = Child("Gun1", gun, Vector3.zero);
        AddClip(gun1, "Fire", 0.15f, WrapMode.Once);
        AddClip(gun1, "Reload", 2f, WrapMode.Once);

        manager.Player_Gun = playerGun;
        manager.GunMachine = gunMachine;
        manager.gun = gun;
        manager.Gun1 = gun1;
        // The muzzle flash is a Renderer one unit along the gun's local z axis.
        manager.muzzleFlash = Child("MuzzleFlash", playerGun, new Vector3(0, 0, 1)).AddComponent<Renderer>();
        manager.standardCross = Child("standardCross", cameraObject, Vector3.zero);
        manager.standard = Child("standard", cameraObject, Vector3.zero);
        manager.redCross = Child("redCross", cameraObject, Vector3.zero);
        // Not parented to the helicopter, so the helicopter audio and the explosion stay where
        // they are created, at the origin, whatever the helicopter does.
        manager.heliAudio = new GameObject("HeliAudio");
        manager.heliAudio.AddComponent<AudioSource>();
        manager.explosion = new GameObject("Explosion");
        manager.explosion.AddComponent<ParticleSystem>();
        manager.rotationScript = rotation;
        manager.Script = mouseLock;
        manager.cameraPos = cameraObject.transform;
        manager.guiSkin = Skin(MissionStyles);
        manager.prefebFireEffect = Prefab("FireEffect");
        manager.metalEffect = Prefab("MetalEffect");
        manager.woodEffect = Prefab("WoodEffect");
        manager.concreteEffect = Prefab("ConcreteEffect");
        manager.waterEffect = Prefab("WaterEffect");
        manager.drumExplosionEffect = Prefab("DrumExplosion");
        manager.drumFireEffect = Prefab("DrumFire");
        manager.destroy = Prefab("Destroy");
        manager.smokeeffect = Prefab("Smoke");
        manager.buttonClick = Clip("buttonClick");
        manager.FireSound = Clip("fire");
        manager.shellSound = Clip("shell");
        manager.playerBurstSound = Clip("dry-fire");
        manager.ReloadSound = Clip("reload");
        manager.ReloadSoundM4 = Clip("reload-m4");
        manager.explosionSound = Clip("explosion");
        manager.hit1EnemyDownSound = manager.hit2GoodShotCommanderSound = manager.hit3WellDoneSound = Clip("good-shot");
        manager.hit4TheActionsHereSound = manager.hit5TheyWontGetAwaySound = Clip("good-shot");

        GameObject radar = new GameObject("Radar");
        manager.RadarScript = radar.AddComponent<RadarScript>();
        // RadarScript measures each enemy's offset from this transform, which moves with the
        // helicopter.
        manager.RadarScript.player = player.transform;

        // The helicopter orbits at the camera's height below the soldiers, so the camera looks at them.
        GameObject enemies = new GameObject("Enemies");
        // The soldiers' world height is -0.3 + 1.3 = 1.0. This group is also the target handed to
        // the helicopter's CameraRotation.
        enemies.transform.position = new Vector3(0, -0.3f, 0);
        rotation.target = enemies.transform;
        // PlayerFire11 counts the active CapsuleColliders under this group. Once none is left, it
        // sets the loaded mission's flag and, for missions 1 to 4, stores the clear key.
        new GameObject("MissionControl").AddComponent<PlayerFire11>().enemies = enemies;
        // One Flame prefab is built and handed to every soldier.
        GameObject flame = Prefab("Flame");
        for (int i = 0; i < 3; i++)
        {
            // Close enough that each soldier's shot starts inside the others.
            GameObject soldier = Child("Soldier" + (i + 1), enemies, new Vector3(0.2f * (i - 1), 1.3f, 0));
            soldier.tag = "Enemy1";
            soldier.AddComponent<CapsuleCollider>();
            // Gravity is off so that the physics step does not make the soldiers fall.
            soldier.AddComponent<Rigidbody>().useGravity = false;
            SoldierAI ai = soldier.AddComponent<SoldierAI>();
            ai.moveAnim = AddClip(soldier, "Walk", 1f, WrapMode.Loop);
            ai.attackAnim = AddClip(soldier, "Shoot", 0.5f, WrapMode.Once);
            ai.idleAnim = AddClip(soldier, "Idle", 1f, WrapMode.Loop);
            // The death clip is added only to the Animation and not to any SoldierAI field, so
            // anything that plays it must ask for it by the name Daying_on_belt.
            AddClip(soldier, "Daying_on_belt", 3f, WrapMode.Once);
            ai.FireEfect = Child("FireEffect", soldier, Vector3.zero);
            ai.player = player.transform;
            ai.model = soldier.transform;
            // model and posGo are both the soldier's own transform.
            ai.posGo = soldier.transform;
            ai.flame = flame;
        }
    }
}
