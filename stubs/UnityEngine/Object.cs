// Stand-in for the Unity engine (not rebuilt here): objects, components and the script base class.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string ownName;

        public virtual string name { get { return ownName; } set { ownName = value; } }

        /// <summary>Removes a GameObject from the scene with its components; the object then compares equal to null.</summary>
        public static void Destroy(Object obj)
        {
            // Unity destroys at the end of the frame; here the object, and a GameObject's
            // components, are marked destroyed at once, so they compare equal to null right after
            // the call.
            GameObject go = obj as GameObject;
            if (go != null)
            {
                EngineHost.objects.Remove(go);
                foreach (Component c in go.components) c.destroyed = true;
            }
            if (obj != null) obj.destroyed = true;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return o != null; }

        public override bool Equals(object o) { return ReferenceEquals(this, o); }

        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool activeState = true;

        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            EngineHost.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            if (activeState) EngineHost.Awake(c);
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
                if (c is T found && !c.destroyed) return found;
            return null;
        }

        public bool activeSelf { get { return activeState; } }

        public bool active { get { return activeState; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            activeState = value;
            if (value)
                foreach (Component c in components.ToArray()) EngineHost.Awake(c);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // Unlike Unity, which throws for an undefined tag, any tag no active object carries
            // gives null.
            return EngineHost.objects.Find(o => o.tag == tag && o.activeState);
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;

        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

        public Animation animation { get { return GetComponent<Animation>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }

        /// <summary>Unity 4's shortcut to the game object's active state.</summary>
        public bool active { get { return gameObject.activeSelf; } set { gameObject.SetActive(value); } }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field here: setting it calls nothing, unlike Unity, where enabling or disabling
        /// runs OnEnable or OnDisable.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) { EngineHost.Schedule(this, methodName, time, -1); }

        public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineHost.Schedule(this, methodName, time, repeatRate); }

        public void CancelInvoke(string methodName) { EngineHost.invokes.RemoveAll(i => i.script == this && i.method == methodName); }

        public static void print(object message) { System.Console.WriteLine(message); }
    }
}
