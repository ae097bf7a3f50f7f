// Stand-in for the game engine (UnityEngine): not the engine itself. Host is what the engine
// does around the scripts (frames, scenes, input), driven by the example and the tests; the
// static services below (Time, Input, Application, PlayerPrefs, Resources...) are what the
// scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal class Scheduled
        {
            public MonoBehaviour target;
            public string method;
            public float at, repeat;
        }

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float resumeAt;
            public int yieldedFrame;
        }

        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Scheduled> invokes = new List<Scheduled>();
        internal static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static int pendingLevel = -1;

        /// <summary>What each scene index builds.</summary>
        public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();

        /// <summary>Everything Debug.Log and print wrote, and each script exception.</summary>
        public static readonly List<string> Log = new List<string>();

        /// <summary>The names of the audio clips played.</summary>
        public static readonly List<string> Sounds = new List<string>();

        public static string OpenedURL;
        public static bool QuitRequested;

        // Input the host sets.
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> queuedKeys = new HashSet<KeyCode>();
        internal static readonly HashSet<string> buttons = new HashSet<string>();
        static readonly HashSet<string> queuedButtons = new HashSet<string>();
        public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
        public static readonly List<Touch> Touches = new List<Touch>();
        public static readonly bool[] MouseButtons = new bool[3];
        static Vector2? queuedClick;
        internal static Vector2? click;

        /// <summary>Empties the scene and clears time, input and what was drawn, logged and played.</summary>
        public static void Reset()
        {
            foreach (GameObject g in scene.ToArray()) g.DestroyNow();
            invokes.Clear();
            destroys.Clear();
            routines.Clear();
            Physics.contacts.Clear();
            pendingLevel = -1;
            Application.loadedLevel = 0;
            Time.Reset();
            held.Clear();
            down.Clear();
            queuedKeys.Clear();
            buttons.Clear();
            queuedButtons.Clear();
            Axes.Clear();
            Touches.Clear();
            Array.Clear(MouseButtons, 0, MouseButtons.Length);
            queuedClick = click = null;
            Input.mousePosition = Vector3.zero;
            Input.acceleration = Vector3.zero;
            GUI.Drawn.Clear();
            GUI.skin = null;
            Log.Clear();
            Sounds.Clear();
            OpenedURL = null;
            QuitRequested = false;
            AudioListener.volume = 1;
        }

        /// <summary>Builds scene n at once, as the engine does for the first scene.</summary>
        public static void Load(int n)
        {
            foreach (GameObject g in scene.ToArray()) g.DestroyNow();
            invokes.Clear();
            destroys.Clear();
            routines.Clear();
            Physics.contacts.Clear();
            Application.loadedLevel = n;
            Action build;
            if (Scenes.TryGetValue(n, out build)) build();
            else Debug.Log("Scene " + n + " is not in the build.");
        }

        /// <summary>Takes an object out of the scene so that it serves as a prefab for Instantiate.</summary>
        public static GameObject Prefab(GameObject template)
        {
            template.inScene = false;
            scene.Remove(template);
            foreach (Transform child in template.transform.children) Prefab(child.gameObject);
            return template;
        }

        public static void Press(KeyCode key) { queuedKeys.Add(key); }

        public static void Hold(KeyCode key, bool isHeld)
        {
            if (isHeld) held.Add(key);
            else held.Remove(key);
        }

        public static void PressButton(string buttonName) { queuedButtons.Add(buttonName); }

        /// <summary>A tap at a GUI point (origin top left) on the next frame.</summary>
        public static void Click(float x, float y) { queuedClick = new Vector2(x, y); }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds * 60); i > 0; i--) Step();
        }

        /// <summary>One frame.</summary>
        public static void Step(float dt = 1 / 60f)
        {
            // This order differs from Unity, which runs physics at a fixed rate before Update and
            // calls OnGUI several times a frame, once for each GUI event. Here physics steps once,
            // after LateUpdate, and OnGUI runs once.
            Time.Advance(dt);
            Time.frameCount++;
            BeginInput();

            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.started || !Live(b)) continue;
                b.started = true;
                IEnumerator routine = Call(b, "Start") as IEnumerator;
                if (routine != null) StartRoutine(b, routine);
            }
            foreach (MonoBehaviour b in Behaviours()) if (Live(b)) Call(b, "Update");
            RunInvokes();
            RunRoutines();
            foreach (MonoBehaviour b in Behaviours()) if (Live(b)) Call(b, "LateUpdate");
            Physics.Step(Time.deltaTime);

            foreach (MonoBehaviour b in Behaviours())
                if (Live(b) && b.GetComponent<Camera>() != null) Call(b, "OnPreCull");
            GUI.Drawn.Clear();
            foreach (MonoBehaviour b in Behaviours()) if (Live(b)) Call(b, "OnGUI");

            // Unity carries out delayed destruction after the Update loop and before rendering;
            // here it happens at the end of the frame, after OnGUI.
            foreach (KeyValuePair<Object, float> d in destroys.ToArray())
            {
                if (d.Value > Time.time) continue;
                destroys.Remove(d);
                d.Key.DestroyNow();
            }
            invokes.RemoveAll(i => i.target.destroyed);
            routines.RemoveAll(r => r.owner.destroyed);

            if (pendingLevel >= 0)
            {
                int n = pendingLevel;
                pendingLevel = -1;
                Load(n);
            }
            down.Clear();
            buttons.Clear();
            click = null;
        }

        static void BeginInput()
        {
            down.UnionWith(queuedKeys);
            queuedKeys.Clear();
            buttons.UnionWith(queuedButtons);
            queuedButtons.Clear();
            click = queuedClick;
            queuedClick = null;
            if (click != null) Input.mousePosition = new Vector3(click.Value.x, Screen.height - click.Value.y, 0);
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject g in scene.ToArray())
                foreach (Component c in g.components.ToArray())
                    if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
            return list;
        }

        static bool Live(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

        static MethodInfo Find(Type type, string name)
        {
            string key = type.FullName + "." + name;
            MethodInfo m;
            if (methods.TryGetValue(key, out m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (candidate.Name == name && candidate.GetParameters().Length <= 1) { m = candidate; break; }
            }
            methods[key] = m;
            return m;
        }

        /// <summary>Calls a script's message by name; an exception is printed and the frame goes on.</summary>
        internal static object Call(MonoBehaviour b, string name, object argument = null)
        {
            MethodInfo m = Find(b.GetType(), name);
            if (m == null) return null;
            try
            {
                return m.Invoke(b, m.GetParameters().Length == 1 ? new object[] { argument } : null);
            }
            catch (TargetInvocationException e)
            {
                Exception inner = e.InnerException ?? e;
                Debug.Log("Exception in " + b.GetType().Name + "." + name + ": " + inner.GetType().Name + ": " + inner.Message);
                return null;
            }
        }

        internal static void Schedule(MonoBehaviour target, string method, float delay, float repeat)
        {
            invokes.Add(new Scheduled { target = target, method = method, at = Time.time + delay, repeat = repeat });
        }

        static void RunInvokes()
        {
            foreach (Scheduled s in invokes.ToArray())
            {
                if (s.at > Time.time || !invokes.Contains(s)) continue;
                if (s.repeat > 0) s.at += s.repeat;
                else invokes.Remove(s);
                if (!s.target.destroyed) Call(s.target, s.method);
            }
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body };
            if (Advance(r)) routines.Add(r);
        }

        static bool Advance(Routine r)
        {
            try
            {
                if (!r.body.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Debug.Log("Exception in " + r.owner.GetType().Name + " coroutine: " + e.GetType().Name + ": " + e.Message);
                return false;
            }
            // Only WaitForSeconds is honoured. Any other yielded value, including ones Unity
            // treats as a wait for the end of the frame or for another coroutine, resumes on the
            // next frame.
            WaitForSeconds wait = r.body.Current as WaitForSeconds;
            r.resumeAt = Time.time + (wait != null ? wait.seconds : 0);
            r.yieldedFrame = Time.frameCount;
            return true;
        }

        static void RunRoutines()
        {
            foreach (Routine r in routines.ToArray())
            {
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); continue; }
                if (r.yieldedFrame == Time.frameCount || r.resumeAt > Time.time) continue;
                if (!Advance(r)) routines.Remove(r);
            }
        }
    }

    public static class Time
    {
        static readonly Queue<float> recent = new Queue<float>();

        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }

        /// <summary>The mean deltaTime of the last ten frames.</summary>
        public static float smoothDeltaTime { get; private set; }

        public static int frameCount { get; internal set; }
        public static float timeScale = 1;

        internal static void Advance(float dt)
        {
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
            recent.Enqueue(deltaTime);
            if (recent.Count > 10) recent.Dequeue();
            float sum = 0;
            foreach (float d in recent) sum += d;
            smoothDeltaTime = sum / recent.Count;
        }

        internal static void Reset()
        {
            time = deltaTime = unscaledDeltaTime = smoothDeltaTime = 0;
            frameCount = 0;
            timeScale = 1;
            recent.Clear();
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 and settable, unlike Unity, whose read-only Screen.width and
        /// Screen.height report the actual window.
        /// </summary>
        public static int width = 1280;
        public static int height = 720;
    }

    public enum RuntimePlatform
    {
        WindowsEditor = 7,
        Android = 11
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>Set by the host; the game runs as on a phone unless told otherwise.</summary>
        public static RuntimePlatform platform = RuntimePlatform.Android;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(int index) { Host.pendingLevel = index; }

        public static void OpenURL(string url)
        {
            // The stub only records and logs the URL; Unity opens it.
            Host.OpenedURL = url;
            Debug.Log("OpenURL " + url);
        }
        /// <summary>
        /// Only raises a flag, which Program's loop checks; Unity closes the player.
        /// </summary>
        public static void Quit() { Host.QuitRequested = true; }
    }

    /// <summary>
    /// Only these keys are defined, with the same numbers Unity gives them.
    /// </summary>
    public enum KeyCode
    {
        A = 97,
        D = 100,
        Q = 113,
        Z = 122,
        Escape = 27,
        RightAlt = 307,
        Mouse1 = 324
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
        public static Vector3 acceleration { get; set; }

        public static bool GetKey(KeyCode key) { return Host.held.Contains(key) || Host.down.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return Host.down.Contains(key); }
        public static bool GetButtonDown(string buttonName) { return Host.buttons.Contains(buttonName); }

        public static float GetAxis(string axisName)
        {
            float v;
            return Host.Axes.TryGetValue(axisName, out v) ? v : 0;
        }

        /// <summary>
        /// Button 0 counts as held only on a click's frame, because a host click is a single-frame
        /// tap.
        /// </summary>
        public static bool GetMouseButton(int button) { return Host.MouseButtons[button] || (button == 0 && Host.click != null); }

        /// <summary>The host's touches, and the tap of a click on its frame.</summary>
        public static Touch[] touches
        {
            get
            {
                List<Touch> all = new List<Touch>(Host.Touches);
                if (Host.click != null)
                    all.Add(new Touch { position = new Vector2(Host.click.Value.x, Screen.height - Host.click.Value.y), phase = TouchPhase.Began });
                return all.ToArray();
            }
        }

        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
    }

    public static class iPhoneInput
    {
        public static Vector3 acceleration { get { return Input.acceleration; } }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            string text = message == null ? "Null" : message.ToString();
            Host.Log.Add(text);
            Console.WriteLine(text);
        }

        // Editor-only drawing: nothing to do here.
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public enum AndroidActivityIndicatorStyle
    {
        DontShow = -1,
        Large = 0
    }

    /// <summary>Device-only activity indicator: nothing to do here.</summary>
    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
        public static void StartActivityIndicator() { }
    }

    /// <summary>Kept in a file in the working folder by Save, and read back on the next run.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (File.Exists(FileName))
                    foreach (string line in File.ReadAllLines(FileName))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
                    }
                return values;
            }
        }

        public static void SetInt(string key, int value) { Values[key] = value.ToString(); }
        public static void SetString(string key, string value) { Values[key] = value; }

        public static int GetInt(string key)
        {
            string v;
            int i;
            return Values.TryGetValue(key, out v) && int.TryParse(v, out i) ? i : 0;
        }

        public static string GetString(string key)
        {
            string v;
            return Values.TryGetValue(key, out v) ? v : "";
        }

        /// <summary>
        /// Unity also writes preferences by itself when the application quits; this stub writes the
        /// file only when Save is called.
        /// </summary>
        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> p in Values) lines.Add(p.Key + "\t" + p.Value);
            File.WriteAllLines(FileName, lines);
        }

        public static void DeleteAll() { Values.Clear(); }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Texture> loaded = new Dictionary<string, Texture>();

        /// <summary>The PNG of that name under Resources/ beside the program, or null.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            Texture t;
            if (loaded.TryGetValue(path, out t)) return t;
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
            if (!File.Exists(file)) return null;
            byte[] png = File.ReadAllBytes(file);
            // The IHDR chunk holds width and height, big-endian, at bytes 16 and 20.
            t = new Texture2D(BigEndian(png, 16), BigEndian(png, 20));
            t.name = path;
            loaded[path] = t;
            return t;
        }

        static int BigEndian(byte[] b, int i) { return b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3]; }
    }
}
