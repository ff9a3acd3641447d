// Stand-in for the Unity engine (UnityEngine), which cannot run here: objects, components and behaviours,
// with only the members that the game's scripts call. See README.md.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Objects sit in the host's object list from construction until a queued destruction runs, and
    /// a destroyed object tests as null. Unlike Unity, Instantiate accepts only a GameObject and
    /// copies none of its Transform children.
    /// </summary>
    public class Object
    {
        private string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object) a == null || a.destroyed, bNull = (object) b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // A component or any other non-GameObject original throws InvalidCastException here,
            // whereas Unity's Instantiate clones any Object.
            GameObject source = (GameObject) original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.layer = source.layer;
            copy.active = source.active;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            // Components are copied field by field, so reference fields stay shared with the
            // original; Unity copies the whole hierarchy.
            foreach (Component c in source.components)
                if (!(c is Transform))
                    ((Component) c.MemberwiseClone()).Attach(copy);
            return copy;
        }

        public static void Destroy(Object obj) { Destroy(obj, 0); }

        // Done at the end of the frame in which it falls due.
        public static void Destroy(Object obj, float t)
        {
            if (obj)
                EngineHost.destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in EngineHost.objects)
            {
                Component c = go.GetComponent(type);
                if (go.active && c)
                    return c;
            }
            return null;
        }

        internal virtual void DestroyNow() { destroyed = true; }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public bool active = true;
        public int layer;
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform) AddComponent(typeof(Transform));
            EngineHost.objects.Add(this);
        }

        /// <summary>
        /// Only the exact name of an active object matches here; Unity also accepts a path of names
        /// separated by slashes.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in EngineHost.objects)
                if (go.active && go.name == name)
                    return go;
            return null;
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!GetComponent(r.requiredType))
                    AddComponent(r.requiredType);
            Component c = (Component) Activator.CreateInstance(type);
            c.Attach(this);
            return c;
        }

        public T AddComponent<T>() where T : Component { return (T) AddComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c))
                    return c;
            return null;
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }

        // Reaches every MonoBehaviour of the object, enabled or not.
        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour)
                    EngineHost.Call(c, methodName, value);
        }

        internal override void DestroyNow()
        {
            base.DestroyNow();
            EngineHost.objects.Remove(this);
            foreach (Transform child in transform.children.ToArray())
                child.gameObject.DestroyNow();
            transform.parent = null;
            foreach (Component c in components.ToArray())
                c.DestroyNow();
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;

        public GameObject gameObject { get; private set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public Rigidbody rigidbody { get { return (Rigidbody) GetComponent(typeof(Rigidbody)); } }
        public Collider collider { get { return (Collider) GetComponent(typeof(Collider)); } }
        public Renderer renderer { get { return (Renderer) GetComponent(typeof(Renderer)); } }
        public AudioSource audio { get { return (AudioSource) GetComponent(typeof(AudioSource)); } }
        public Light light { get { return (Light) GetComponent(typeof(Light)); } }
        public GUIText guiText { get { return (GUIText) GetComponent(typeof(GUIText)); } }

        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }

        // This object first, then its Transform children, active objects only.
        public Component GetComponentInChildren(Type type)
        {
            if (!gameObject.active)
                return null;
            Component found = GetComponent(type);
            foreach (Transform child in transform.children)
                if (!found)
                    found = child.GetComponentInChildren(type);
            return found;
        }

        internal void Attach(GameObject owner)
        {
            gameObject = owner;
            awoken = started = destroyed = false;
            owner.components.Add(this);
        }

        internal override void DestroyNow()
        {
            base.DestroyNow();
            gameObject.components.Remove(this);
        }
    }

    public sealed class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null)
                    parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null)
                    value.children.Add(this);
            }
        }

        // Degrees about the object's own axes.
        public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public bool useGUILayout = true;

        public static void print(object message) { Debug.Log(message); }
    }
}
