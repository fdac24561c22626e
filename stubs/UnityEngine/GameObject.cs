// Stand-in for Unity's GameObject: name, tag, active state, components and a Transform tree.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        bool active = true;
        readonly Transform ownTransform;

        /// <summary>
        /// A plain field in this stub, so any string is accepted; Unity's tag setter throws for a
        /// tag that is not defined in the project.
        /// </summary>
        public string tag = "Untagged";

        /// <summary>A new object enters the loaded scene, as in Unity; the host turns prefabs into assets.</summary>
        public GameObject(string name) : this(name, true)
        {
            Engine.roots.Add(this);
        }

        internal GameObject(string name, bool scene)
        {
            this.name = name;
            ownTransform = new Transform();
            Attach(ownTransform);
            inScene = scene;
        }

        internal void Attach(Component c)
        {
            c.owner = this;
            components.Add(c);
        }

        public Transform transform { get { Alive(); return ownTransform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && (ownTransform.parent == null || ownTransform.parent.gameObject.activeInHierarchy); }
        }

        internal void Alive()
        {
            if (destroyed) throw new MissingReferenceException("The object of type 'GameObject' has been destroyed but you are still trying to access it.");
        }

        public void SetActive(bool value)
        {
            Alive();
            if (active == value) return;
            active = value;
            Engine.Refresh(this);
        }

        public T GetComponent<T>()
        {
            Alive();
            foreach (Component c in components)
                if (c is T t) return t;
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            Alive();
            List<T> found = new List<T>();
            foreach (Component c in components)
                if (c is T t) found.Add(t);
            return found.ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            Alive();
            // Attributes are not read here, so components named by RequireComponent are not added
            // with this one, unlike Unity, which adds them.
            T c = new T();
            Attach(c);
            Engine.Refresh(this);
            return c;
        }

        public void SendMessage(string methodName) { Engine.SendMessage(this, methodName, null, false); }
        public void SendMessage(string methodName, object value) { Engine.SendMessage(this, methodName, value, true); }

        /// <summary>The first active scene object with this name.</summary>
        public static GameObject Find(string name)
        {
            // Only the whole name is compared here, so a path such as "Parent/Child" finds
            // nothing, unlike Unity, which also searches by hierarchy path.
            foreach (GameObject go in Engine.SceneObjects(true))
                if (go.name == name) return go;
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // An undefined tag gives an empty array in this stub, unlike Unity, which throws
            // UnityException.
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject go in Engine.SceneObjects(true))
                if (go.tag == tag) found.Add(go);
            return found.ToArray();
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject { get { owner.Alive(); return owner; } }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool live;     // enabled on an active scene object: OnDisable is due when this ends
        internal bool started;

        public bool enabled
        {
            get { return isEnabled; }
            set { if (isEnabled == value) return; isEnabled = value; if (owner != null) Engine.Refresh(owner); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(System.Collections.IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

        /// <summary>Calls the named method after time seconds, then every repeatRate seconds, in scaled time.</summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.InvokeRepeating(this, methodName, time, repeatRate); }
    }
}
