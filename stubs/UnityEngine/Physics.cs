// Stand-in for the game engine (UnityEngine): not the engine itself. Plain physics: colliders
// are boxes around their objects, rigidbodies move by their velocity, rays find the nearest box
// they enter, and overlaps that begin send the collision and trigger messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2,
        FreezePositionY = 4,
        FreezePositionZ = 8,
        FreezeRotationX = 16,
        FreezeRotationY = 32,
        FreezeRotationZ = 64,
        FreezePosition = 14,
        FreezeRotation = 112,
        FreezeAll = 126
    }

    public class Collider : Component
    {
        public Vector3 center;
        public bool isTrigger;

        internal virtual Vector3 dimensions { get { return Vector3.one; } }

        internal void Box(out Vector3 min, out Vector3 max)
        {
            // Every collider is a box aligned with the world axes. Its scaled size is kept but the
            // object's rotation is ignored, unlike Unity, whose colliders turn with their
            // transform.
            Vector3 c = transform.TransformPoint(center);
            Vector3 s = Vector3.Scale(dimensions, transform.lossyScale) / 2;
            Vector3 e = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
            min = c - e;
            max = c + e;
        }

        internal Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody r = t.GetComponent<Rigidbody>();
                    if (r != null) return r;
                }
                return null;
            }
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;

        internal override Vector3 dimensions { get { return size; } }
    }

    public class CapsuleCollider : Collider
    {
        public float radius = 0.5f;
        public float height = 2;

        /// <summary>
        /// A capsule is measured as a box of this size standing along Y, unlike Unity, where the
        /// shape has rounded ends and can lie along X, Y or Z.
        /// </summary>
        internal override Vector3 dimensions { get { return new Vector3(2 * radius, Math.Max(height, 2 * radius), 2 * radius); } }
    }

    public class CharacterController : CapsuleCollider
    {
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;
        public bool useGravity = true;
        public RigidbodyConstraints constraints;
        Vector3 force;

        public bool freezeRotation
        {
            get { return (constraints & RigidbodyConstraints.FreezeRotation) == RigidbodyConstraints.FreezeRotation; }
            set { constraints = value ? constraints | RigidbodyConstraints.FreezeRotation : constraints & ~RigidbodyConstraints.FreezeRotation; }
        }

        public Vector3 position
        {
            get { return transform.position; }
            set { transform.position = value; }
        }

        /// <summary>
        /// The position changes at once, whereas Unity applies MovePosition at the next physics
        /// step.
        /// </summary>
        public void MovePosition(Vector3 position) { transform.position = position; }
        public void AddForce(Vector3 f) { force += f; }
        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
        public void AddRelativeForce(float x, float y, float z) { AddForce(transform.TransformDirection(x, y, z)); }

        internal void Move(float dt)
        {
            if (useGravity) velocity += Physics.gravity * dt;
            velocity += force / mass * dt;
            force = Vector3.zero;
            if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) velocity.x = 0;
            if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) velocity.y = 0;
            if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) velocity.z = 0;
            // Bodies are never pushed apart from what they overlap, unlike Unity, which resolves
            // the contact. Overlapping boxes here only bring the messages sent from Step.
            transform.position += velocity * dt;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Vector3 normal;
        public float distance;
        public Collider collider;

        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public struct ContactPoint
    {
        public Vector3 point;
        public Vector3 normal;
    }

    public class Collision
    {
        public Collider collider;
        public ContactPoint[] contacts;

        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public static class Physics
    {
        internal static readonly Vector3 gravity = new Vector3(0, -9.81f, 0);
        internal static readonly HashSet<KeyValuePair<Collider, Collider>> contacts = new HashSet<KeyValuePair<Collider, Collider>>();

        static List<T> Live<T>() where T : Component
        {
            List<T> list = new List<T>();
            foreach (GameObject g in Host.scene.ToArray())
                if (!g.destroyed && g.activeInHierarchy)
                    foreach (Component c in g.components)
                        if (c is T && !c.destroyed) list.Add((T)c);
            return list;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Raycast(origin, direction, out hitInfo, float.PositiveInfinity); }

        /// <summary>The nearest collider the ray enters within maxDistance; one it starts inside is passed over.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 d = direction.normalized;
            float best = maxDistance;
            bool found = false;
            foreach (Collider c in Live<Collider>())
            {
                Vector3 min, max;
                c.Box(out min, out max);
                float enter = 0, exit = float.PositiveInfinity;
                int axis = -1;
                bool miss = false;
                for (int i = 0; i < 3 && !miss; i++)
                {
                    float o = Get(origin, i), v = Get(d, i), lo = Get(min, i), hi = Get(max, i);
                    if (Math.Abs(v) < 1e-8f)
                    {
                        miss = o < lo || o > hi;
                        continue;
                    }
                    float t1 = (lo - o) / v, t2 = (hi - o) / v;
                    if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
                    if (t1 > enter) { enter = t1; axis = i; }
                    exit = Math.Min(exit, t2);
                    miss = enter > exit;
                }
                if (miss || axis < 0 || enter > best) continue;
                best = enter;
                found = true;
                Vector3 n = Vector3.zero;
                Set(ref n, axis, Get(d, axis) > 0 ? -1 : 1);
                hitInfo = new RaycastHit { point = origin + d * enter, normal = n, distance = enter, collider = c };
            }
            return found;
        }

        static float Get(Vector3 v, int i) { return i == 0 ? v.x : i == 1 ? v.y : v.z; }

        static void Set(ref Vector3 v, int i, float f)
        {
            if (i == 0) v.x = f;
            else if (i == 1) v.y = f;
            else v.z = f;
        }

        internal static void Step(float dt)
        {
            if (dt > 0)
                foreach (Rigidbody r in Live<Rigidbody>()) r.Move(dt);

            List<Collider> all = Live<Collider>();
            HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    if ((ra == null && rb == null) || ra == rb) continue;
                    Vector3 amin, amax, bmin, bmax;
                    a.Box(out amin, out amax);
                    b.Box(out bmin, out bmax);
                    int axis = -1;
                    float least = float.PositiveInfinity;
                    for (int k = 0; k < 3; k++)
                    {
                        float overlap = Math.Min(Get(amax, k), Get(bmax, k)) - Math.Max(Get(amin, k), Get(bmin, k));
                        if (overlap < 0) { axis = -1; break; }
                        if (overlap < least) { least = overlap; axis = k; }
                    }
                    if (axis < 0) continue;
                    KeyValuePair<Collider, Collider> pair = new KeyValuePair<Collider, Collider>(a, b);
                    now.Add(pair);
                    if (contacts.Contains(pair)) continue;
                    Vector3 lo = new Vector3(Math.Max(amin.x, bmin.x), Math.Max(amin.y, bmin.y), Math.Max(amin.z, bmin.z));
                    Vector3 hi = new Vector3(Math.Min(amax.x, bmax.x), Math.Min(amax.y, bmax.y), Math.Min(amax.z, bmax.z));
                    Vector3 point = (lo + hi) / 2;
                    // The normal points out of the other box, toward the object told of the contact.
                    Vector3 towardA = Vector3.zero;
                    Set(ref towardA, axis, Get(amin + amax, axis) >= Get(bmin + bmax, axis) ? 1 : -1);
                    // Only the Enter messages are sent. Unity also sends the Stay messages while a
                    // contact lasts and the Exit messages when it ends, and nothing here does.
                    Begin(a, b, point, towardA);
                    Begin(b, a, point, -towardA);
                }
            contacts.Clear();
            contacts.UnionWith(now);
        }

        static void Begin(Collider self, Collider other, Vector3 point, Vector3 normal)
        {
            bool trigger = self.isTrigger || other.isTrigger;
            object message = trigger ? (object)other : new Collision { collider = other, contacts = new[] { new ContactPoint { point = point, normal = normal } } };
            foreach (Component c in self.gameObject.components.ToArray())
                if (c is MonoBehaviour && !self.gameObject.destroyed)
                    Host.Call((MonoBehaviour)c, trigger ? "OnTriggerEnter" : "OnCollisionEnter", message);
        }
    }
}
