// Stand-in for the Unity engine's scene objects (Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour, Collider): only the members the game's scripts call, behaving as Unity does.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static void Destroy(Object obj) { Engine.Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { Engine.Destroy(obj, t); }

        /// <summary>A new active object with the original's tag and a copy of each of its components.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.activeSelf = false;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component c in source.components)
                if (!(c is Transform)) copy.Attach(c.CloneFor());
            // The clone is always made active, whereas Unity gives it the original's active state.
            // MemberwiseClone also keeps fields pointing at the source's objects, which Unity
            // redirects to the clone.
            copy.SetActive(true);
            return copy;
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Any string is accepted as a tag here, while Unity throws when a tag is set that the
        /// project does not define.
        /// </summary>
        public string tag = "Untagged";
        public bool activeSelf { get; internal set; } = true;
        public Transform transform { get; }
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value && !destroyed)
            {
                foreach (Component c in components.ToArray()) Engine.Awake(c);
            }
        }

        public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            Attach(c);
            return c;
        }

        internal void Attach(Component c)
        {
            c.owner = this;
            c.name = name;
            components.Add(c);
            if (activeSelf) Engine.Awake(c);
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        public IEnumerable<Component> GetComponents() { return components.ToArray(); }

        /// <summary>As in Unity: the first active object with that tag, else null.</summary>
        public static GameObject FindWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, while Unity throws.
            foreach (GameObject go in Engine.objects)
                if (go.activeSelf && !go.destroyed && go.tag == tag) return go;
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        // As in Unity, a destroyed component's object can no longer be reached.
        public GameObject gameObject
        {
            get { if (destroyed) throw new MissingReferenceException("The " + GetType().Name + " has been destroyed"); return owner; }
        }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        internal bool awoken, started;

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        // A copy for Instantiate: field values copied, as Unity does; it wakes and starts anew.
        internal virtual Component CloneFor()
        {
            Component c = (Component)MemberwiseClone();
            c.awoken = false;
            c.started = false;
            c.destroyed = false;
            return c;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour { }

    public class Collider : Component { }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }
}
