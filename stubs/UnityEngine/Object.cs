// Stand-in for the game engine (UnityEngine): not the engine itself. The object model the
// scripts use: objects, game objects, components, behaviours and transforms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;

        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        /// <summary>A destroyed object compares equal to null, as in the engine.</summary>
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        /// <summary>
        /// Copies the game object that holds original, with its children and components. Public
        /// fields that point into the copied hierarchy point at the copies.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = source.CloneTree(null, map);
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component) ((Component)pair.Value).CopyFrom((Component)pair.Key, map);
            copy.name = source.name + "(Clone)";
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            return map[original];
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object copy = Instantiate(original);
            Transform t = copy is GameObject ? ((GameObject)copy).transform : ((Component)copy).transform;
            t.position = position;
            t.rotation = rotation;
            return copy;
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        /// <summary>Removed at the end of the frame once t seconds of game time have passed.</summary>
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            Host.destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        internal virtual void DestroyNow() { destroyed = true; }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool activeSelfValue = true;
        internal bool inScene;
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            Transform t = new Transform();
            t.go = this;
            components.Add(t);
            inScene = true;
            Host.scene.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeSelfValue; } }

        public bool activeInHierarchy
        {
            get { return activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        public void SetActive(bool value) { activeSelfValue = value; }

        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent r in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
            // As in the engine, an object holds one Rigidbody: a second is refused.
            if (componentType == typeof(Rigidbody) && GetComponent(componentType) != null)
            {
                Debug.Log(name + " already has a Rigidbody; another is not added");
                return null;
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.go = this;
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        /// <summary>This object and its active children; nothing when this object is inactive.</summary>
        public Component[] GetComponentsInChildren(Type type)
        {
            List<Component> found = new List<Component>();
            if (activeInHierarchy) Collect(type, found);
            return found.ToArray();
        }

        void Collect(Type type, List<Component> found)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) found.Add(c);
            foreach (Transform child in transform.children)
                if (child.gameObject.activeSelf) child.gameObject.Collect(type, found);
        }

        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

        /// <summary>The first active object in the scene with that name, or null.</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject g in Host.scene)
                if (g.name == name && !g.destroyed && g.activeInHierarchy) return g;
            return null;
        }

        /// <summary>
        /// Any tag is accepted, and a tag that no object carries gives an empty array, while Unity
        /// throws for a tag that is not defined.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject g in Host.scene)
                if (g.tag == tag && !g.destroyed && g.activeInHierarchy) found.Add(g);
            return found.ToArray();
        }

        internal GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(name);
            copy.tag = tag;
            copy.activeSelfValue = activeSelfValue;
            map[this] = copy;
            map[transform] = copy.transform;
            foreach (Component c in components)
            {
                if (c is Transform || c.destroyed) continue;
                Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
                cc.go = copy;
                copy.components.Add(cc);
                map[c] = cc;
            }
            if (parent != null) copy.transform.AttachLocal(parent);
            foreach (Transform child in transform.children.ToArray())
                if (!child.destroyed) child.gameObject.CloneTree(copy.transform, map);
            return copy;
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            foreach (Transform child in transform.children.ToArray()) child.gameObject.DestroyNow();
            foreach (Component c in components) c.destroyed = true;
            if (transform.parent != null) transform.parent.children.Remove(transform);
            Host.scene.Remove(this);
            destroyed = true;
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }

        public override string name
        {
            get { return go.name; }
            set { go.name = value; }
        }

        public string tag
        {
            get { return go.tag; }
            set { go.tag = value; }
        }

        public bool active
        {
            get { return go.active; }
            set { go.active = value; }
        }

        public AudioSource audio { get { return go.audio; } }
        public Animation animation { get { return go.animation; } }
        public Rigidbody rigidbody { get { return go.rigidbody; } }
        public Camera camera { get { return go.camera; } }
        public ParticleSystem particleSystem { get { return go.particleSystem; } }

        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
        public Component[] GetComponentsInChildren(Type type) { return go.GetComponentsInChildren(type); }

        /// <summary>
        /// Copies the public fields, as the engine copies serialized ones, pointing references into
        /// the copied hierarchy at their copies.
        /// </summary>
        internal virtual void CopyFrom(Component source, Dictionary<Object, Object> map)
        {
            // Only public fields that are neither readonly nor NonSerialized are copied, while
            // Unity also copies private fields marked SerializeField.
            foreach (FieldInfo f in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.IsNotSerialized || f.IsInitOnly) continue;
                object v = f.GetValue(source);
                Array array = v as Array;
                if (array != null)
                {
                    array = (Array)array.Clone();
                    for (int i = 0; i < array.Length; i++) array.SetValue(Map(array.GetValue(i), map), i);
                    v = array;
                }
                f.SetValue(this, Map(v, map));
            }
        }

        static object Map(object v, Dictionary<Object, Object> map)
        {
            Object o = v as Object;
            Object copy;
            return o != null && map.TryGetValue(o, out copy) ? copy : v;
        }

        internal override void DestroyNow()
        {
            destroyed = true;
            go.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) { Host.Schedule(this, methodName, time, -1); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Host.Schedule(this, methodName, time, repeatRate); }
        public void CancelInvoke(string methodName) { Host.invokes.RemoveAll(i => i.target == this && i.method == methodName); }

        /// <summary>Runs the routine at once up to its first yield; the host resumes it.</summary>
        public void StartCoroutine(IEnumerator routine) { Host.StartRoutine(this, routine); }

        public static void print(object message) { Debug.Log(message); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component
    {
        Vector3 localPositionValue;
        Quaternion localRotationValue = Quaternion.identity;
        Vector3 localScaleValue = Vector3.one;
        Transform parentValue;
        internal readonly List<Transform> children = new List<Transform>();

        /// <summary>Setting the parent keeps the world position and rotation.</summary>
        public Transform parent
        {
            get { return parentValue; }
            // Only the world position and rotation are restored, and localScale keeps its old
            // value, while Unity also changes the local scale so that the world scale stays the
            // same.
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                AttachLocal(value);
                position = p;
                rotation = r;
            }
        }

        internal void AttachLocal(Transform newParent)
        {
            if (parentValue != null) parentValue.children.Remove(this);
            parentValue = newParent;
            if (newParent != null) newParent.children.Add(this);
        }

        public Transform root { get { return parentValue == null ? this : parentValue.root; } }

        public Vector3 localPosition
        {
            get { return localPositionValue; }
            set { localPositionValue = value; }
        }

        public Quaternion localRotation
        {
            get { return localRotationValue; }
            set { localRotationValue = value.normalized; }
        }

        public Vector3 localScale
        {
            get { return localScaleValue; }
            set { localScaleValue = value; }
        }

        /// <summary>
        /// Internal here, while Unity's lossyScale is public.
        /// </summary>
        internal Vector3 lossyScale
        {
            get { return parentValue == null ? localScaleValue : Vector3.Scale(parentValue.lossyScale, localScaleValue); }
        }

        public Vector3 position
        {
            get { return parentValue == null ? localPositionValue : parentValue.TransformPoint(localPositionValue); }
            set
            {
                if (parentValue == null) { localPositionValue = value; return; }
                Vector3 local = Quaternion.Inverse(parentValue.rotation) * (value - parentValue.position);
                Vector3 s = parentValue.lossyScale;
                localPositionValue = new Vector3(local.x / s.x, local.y / s.y, local.z / s.z);
            }
        }

        public Quaternion rotation
        {
            get { return parentValue == null ? localRotationValue : parentValue.rotation * localRotationValue; }
            set { localRotationValue = parentValue == null ? value.normalized : Quaternion.Inverse(parentValue.rotation) * value.normalized; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 localEulerAngles
        {
            get { return localRotationValue.eulerAngles; }
            set { localRotationValue = Quaternion.Euler(value); }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
            set { rotation = Quaternion.LookRotation(value); }
        }

        /// <summary>
        /// Internal here, while Unity's TransformPoint is public.
        /// </summary>
        internal Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }

        public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
        public Vector3 TransformDirection(float x, float y, float z) { return TransformDirection(new Vector3(x, y, z)); }

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(Vector3 translation) { position += TransformDirection(translation); }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

        /// <summary>Turns about the object's own axes.</summary>
        public void Rotate(Vector3 eulerAngles) { localRotation = localRotationValue * Quaternion.Euler(eulerAngles); }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

        public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }

        internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
        {
            Transform t = (Transform)source;
            localPositionValue = t.localPositionValue;
            localRotationValue = t.localRotationValue;
            localScaleValue = t.localScaleValue;
        }

        /// <summary>
        /// Destroying a Transform by itself does nothing here and reports nothing, while Unity
        /// gives an error for it; a Transform only goes when its game object is destroyed.
        /// </summary>
        internal override void DestroyNow() { }
    }
}
