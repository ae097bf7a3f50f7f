// Stand-in for the game engine (UnityEngine): not the engine itself. Cameras, animation timing,
// audio, particles, renderers and textures, as plain records of what the scripts ask for.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000;
        bool customProjection;
        Matrix4x4 projection;

        /// <summary>The first enabled camera on an active object tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject g in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera c = g.GetComponent<Camera>();
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }

        public Matrix4x4 projectionMatrix
        {
            get
            {
                if (customProjection) return projection;
                float f = 1 / (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2), n = nearClipPlane, r = farClipPlane;
                Matrix4x4 m = new Matrix4x4();
                m.m00 = f * Screen.height / Screen.width;
                m.m11 = f;
                m.m22 = -(r + n) / (r - n);
                m.m23 = -2 * r * n / (r - n);
                m.m32 = -1;
                return m;
            }
            set
            {
                projection = value;
                customProjection = true;
            }
        }

        public void ResetProjectionMatrix() { customProjection = false; }

        /// <summary>World to camera space, where the camera looks down -z.</summary>
        public Matrix4x4 worldToCameraMatrix
        {
            get
            {
                Matrix4x4 flip = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, -1));
                return flip * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse;
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return ViewportPointToRay(new Vector3(position.x / Screen.width, position.y / Screen.height, 0));
        }

        /// <summary>From the camera through the point, (0, 0) bottom left to (1, 1) top right.</summary>
        public Ray ViewportPointToRay(Vector3 position)
        {
            float t = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
            Vector3 local = new Vector3((2 * position.x - 1) * t * Screen.width / Screen.height, (2 * position.y - 1) * t, 1);
            // The ray starts at the camera's own position and ignores position.z, while Unity
            // starts it on the near clip plane.
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }

    public class AnimationClip : Object
    {
        public float length = 1;
        public WrapMode wrapMode;
    }

    public class AnimationState
    {
        public string name;
        public float length;
        public float speed = 1;
        public WrapMode wrapMode;
        public int layer;
        internal bool playing;
        internal float startTime;

        /// <summary>A clip that plays once runs for its length at its speed; the others run until stopped.</summary>
        internal bool running
        {
            get
            {
                if (!playing) return false;
                if (wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong || wrapMode == WrapMode.ClampForever) return true;
                return (Time.time - startTime) * speed < length;
            }
        }
    }

    public class Animation : Behaviour
    {
        List<AnimationState> states = new List<AnimationState>();

        /// <summary>The state of that clip name, or null.</summary>
        public AnimationState this[string name]
        {
            get { return states.Find(s => s.name == name); }
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            states.Add(new AnimationState { name = newName, length = clip.length, wrapMode = clip.wrapMode });
        }

        /// <summary>Stops the others of its layer; a clip already running goes on from where it is.</summary>
        public bool Play(string animation)
        {
            AnimationState s = this[animation];
            if (s == null) return false;
            foreach (AnimationState other in states)
                if (other != s && other.layer == s.layer) other.playing = false;
            if (!s.running)
            {
                s.playing = true;
                s.startTime = Time.time;
            }
            return true;
        }

        /// <summary>
        /// fadeLength is ignored and the clip simply starts as Play starts it, with no blend,
        /// unlike Unity's cross-fade.
        /// </summary>
        public void CrossFade(string animation, float fadeLength) { Play(animation); }

        public void Stop()
        {
            foreach (AnimationState s in states) s.playing = false;
        }

        public void Stop(string name)
        {
            AnimationState s = this[name];
            if (s != null) s.playing = false;
        }

        public bool IsPlaying(string name)
        {
            AnimationState s = this[name];
            return s != null && s.running;
        }

        public bool isPlaying
        {
            get { return states.Exists(s => s.running); }
        }

        internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
        {
            base.CopyFrom(source, map);
            states = ((Animation)source).states.ConvertAll(s => new AnimationState { name = s.name, length = s.length, speed = s.speed, wrapMode = s.wrapMode, layer = s.layer });
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        public bool loop;

        /// <summary>
        /// No sound is made: each of these calls only adds the clip's name to Host.Sounds, so mute,
        /// loop, volumeScale and position have no effect.
        /// </summary>
        public void Play() { Played(clip); }
        public void PlayOneShot(AudioClip clip) { Played(clip); }
        public void PlayOneShot(AudioClip clip, float volumeScale) { Played(clip); }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Played(clip); }

        static void Played(AudioClip clip)
        {
            if (clip != null) Host.Sounds.Add(clip.name);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying stays true from the first Play on, while in Unity it returns to false once the
        /// system has finished.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

        public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
        public void SetTextureScale(string propertyName, Vector2 scale) { scales[propertyName] = scale; }

        public Vector2 GetTextureOffset(string propertyName)
        {
            Vector2 v;
            return offsets.TryGetValue(propertyName, out v) ? v : Vector2.zero;
        }

        public Vector2 GetTextureScale(string propertyName)
        {
            Vector2 v;
            return scales.TryGetValue(propertyName, out v) ? v : new Vector2(1, 1);
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class TrailRenderer : Renderer
    {
        public float time;
    }

    public class Texture : Object
    {
        internal int w, h;

        public int width { get { return w; } }
        public int height { get { return h; } }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            w = width;
            h = height;
        }
    }

    public class GUIText : Behaviour
    {
        public string text;
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }
}
