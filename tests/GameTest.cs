using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene with the game's scenes registered.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        GameScenes.Register();
        Application.platform = RuntimePlatform.Android;
        GameManager.in_health = false;
        GameManager.show_resume = false;
        GameManager.counter_h = 0;
        GameManager.isSnipper = false;
        GameManager.isPlayeAttack = false;
        GameManager.isPause = false;
        GameManager.MAX_HEALTH = 1000;
        Menu.isQuit = false;
        RocketSoldierAI.isRocketFire = false;
    }

    protected static GUI.Entry Drawn(string style) { return GUI.Drawn.FirstOrDefault(e => e.style == style); }
    protected static GUI.Entry Texture(string name) { return GUI.Drawn.FirstOrDefault(e => e.texture == name); }

    /// <summary>Taps the middle of the button drawn with that style, then shows one more frame.</summary>
    protected static void Tap(string style)
    {
        GUI.Entry e = Drawn(style);
        Assert.True(e != null, style + " is not drawn");
        Host.Click(e.rect.x + e.rect.width / 2, e.rect.y + e.rect.height / 2);
        Host.Step();
        Host.Step();
    }

    protected static GameManager Mission(int scene)
    {
        Host.Load(scene);
        Host.Run(0.1f);
        return GameObject.Find("Main Camera").GetComponent<GameManager>();
    }

    /// <summary>The HUD's labels: 0 rounds, 1 "/magazines", 2 score, 3 best score.</summary>
    protected static string Hud(int i) { return GUI.Drawn.Where(e => e.kind == "Label" && e.style == "hud").ElementAt(i).text; }

    protected static int Score { get { return int.Parse(Hud(2)); } }

    protected static GameObject[] Soldiers()
    {
        return GameObject.Find("Enemies").GetComponentsInChildren(typeof(CapsuleCollider)).Select(c => c.gameObject).ToArray();
    }

    /// <summary>Takes the mission's soldiers and their watcher away, so the mission goes on.</summary>
    protected static void RemoveSoldiers()
    {
        GameObject.Find("MissionControl").SetActive(false);
        GameObject.Find("Enemies").SetActive(false);
        Host.Step();
    }

    /// <summary>A box with that tag where the screen centre falls.</summary>
    protected static GameObject Target(string tag)
    {
        GameObject target = new GameObject(tag);
        target.tag = tag;
        target.transform.position = new Vector3(0, 1, 0);
        target.AddComponent<BoxCollider>();
        return target;
    }

    protected static void Shoot(int times)
    {
        for (int i = 0; i < times; i++)
        {
            Tap("fire");
            Host.Run(0.2f);
        }
    }

    protected static GameObject Thing(string name, Vector3 position)
    {
        GameObject g = new GameObject(name);
        g.transform.position = position;
        return g;
    }

    protected static readonly string[] Slots13 = Enumerable.Range(1, 13).Select(i => i.ToString()).ToArray();
    protected static readonly string[] Slots19 = { "112", "22", "33", "44", "55", "66", "77", "88", "99", "100", "111", "122", "133", "144", "155", "166", "177", "188", "199" };

    /// <summary>A spawner whose slot N spawns and comes back at (N, 0, 0).</summary>
    protected static T Spawner<T>(string ship, string[] slots) where T : MonoBehaviour
    {
        GameObject prefab = GameScenes.Prefab("Enemy");
        prefab.tag = "Enemy1";
        T spawner = new GameObject("Spawner").AddComponent<T>();
        typeof(T).GetField(ship).SetValue(spawner, new GameObject(ship));
        for (int i = 0; i < slots.Length; i++)
        {
            Thing("Enemy_Origin_pt" + slots[i], new Vector3(i + 1, 0, 0));
            typeof(T).GetField("enemy" + (i + 1)).SetValue(spawner, prefab);
        }
        return spawner;
    }

    protected static GameObject EnemyAt(float x, float y)
    {
        return GameObject.FindGameObjectsWithTag("Enemy1").SingleOrDefault(e => e.transform.position == new Vector3(x, y, 0));
    }
}
