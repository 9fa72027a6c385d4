// Stand-in for the Unity engine: GameObject, a named node holding a Transform and components.
// Live objects are kept in a registry that Find, the frame loop and level loads use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }

    public sealed class GameObject : Object
    {
        private static readonly List<GameObject> s_Live = new List<GameObject>();
        private static readonly Dictionary<string, Type> s_TypesByName = new Dictionary<string, Type>();

        internal bool m_ActiveSelf = true;
        internal bool m_Live;
        // Part of a blank prefab placeholder (missing art), or a copy of one.
        internal bool m_BlankArt;
        internal bool m_DontDestroyOnLoad;
        internal readonly List<Component> m_Components = new List<Component>();
        private readonly Transform m_Transform;
        private int m_Layer;
        private string m_Tag = "Untagged";

        public GameObject() : this("New Game Object")
        {
        }

        // Outside the scene while a prefab the start defined is made (Resources.SetPrefab).
        public GameObject(string name) : this(name, !Resources.s_MakingPrefab)
        {
        }

        // live = false makes an object outside the scene (a prefab asset).
        internal GameObject(string name, bool live)
        {
            this.name = name;
            m_Transform = new Transform();
            AttachRaw(m_Transform);
            if (live)
            {
                m_Live = true;
                s_Live.Add(this);
            }
        }

        internal static List<GameObject> LiveSnapshot()
        {
            return new List<GameObject>(s_Live);
        }

        internal static void ClearLive()
        {
            foreach (GameObject go in s_Live)
            {
                go.m_Destroyed = true;
                foreach (Component c in go.m_Components) c.m_Destroyed = true;
            }
            s_Live.Clear();
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any int is stored. Unity only accepts layers 0 to 31 and logs an error otherwise.
        /// </summary>
        public int layer { get { return m_Layer; } set { m_Layer = value; } }
        /// <summary>
        /// Any string is stored. Unity throws for a tag that is not defined.
        /// </summary>
        public string tag { get { return m_Tag; } set { m_Tag = value; } }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_Transform; t != null; t = t.m_Parent)
                    if (!t.m_GameObject.m_ActiveSelf) return false;
                return true;
            }
        }

        // The old (Unity 3) flag: reads the state in the hierarchy, writes like SetActive.
        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        public void SetActive(bool value)
        {
            // No OnEnable or OnDisable is sent, unlike Unity, which sends them to enabled
            // behaviours when the object's state in the hierarchy changes.
            m_ActiveSelf = value;
            if (value) AwakeTree();
        }

        public void SetActiveRecursively(bool state)
        {
            SetSelfTree(state);
            if (state) AwakeTree();
        }

        private void SetSelfTree(bool state)
        {
            m_ActiveSelf = state;
            foreach (Transform child in m_Transform.m_Children)
                child.m_GameObject.SetSelfTree(state);
        }

        // ---- components ----

        internal void AttachRaw(Component c)
        {
            c.m_GameObject = this;
            m_Components.Add(c);
        }

        public Component AddComponent(Type componentType)
        {
            if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract || componentType == typeof(Transform))
            {
                Debug.LogError("AddComponent: cannot add " + componentType + " to " + name);
                return null;
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            AttachRaw(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && m_Live)
            {
                EngineLoop.Register(mb);
                if (activeInHierarchy) EngineLoop.AwakeBehaviour(mb);
            }
            return c;
        }

        public Component AddComponent(string className)
        {
            Type t = FindComponentType(className);
            if (t == null)
            {
                Debug.LogError("AddComponent: no component class named " + className);
                return null;
            }
            return AddComponent(t);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            // Unity gives null when the object has no such component. A blank-art object here adds
            // one instead.
            return FindOwn(type) ?? BlankArtComponent(type);
        }

        private Component FindOwn(Type type)
        {
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        // Missing art is blank, not shapeless: a blank prefab answers the engine or UI plug-in
        // component asked of it with a blank one. The game's own scripts are not art.
        private Component BlankArtComponent(Type type)
        {
            if (!m_BlankArt || type.IsAbstract || type == typeof(Transform) || !typeof(Component).IsAssignableFrom(type)) return null;
            string assembly = type.Assembly.GetName().Name;
            if (assembly != "UnityEngine" && assembly != "EZGUI") return null;
            return AddComponent(type);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && c.GetType().Name == type) return c;
            foreach (Component c in m_Components)
                for (Type t = c.GetType().BaseType; t != null && !c.m_Destroyed; t = t.BaseType)
                    if (t.Name == type) return c;
            return null;
        }

        public Component[] GetComponents(Type type)
        {
            List<Component> list = new List<Component>();
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) list.Add(c);
            return list.ToArray();
        }

        public T[] GetComponents<T>() where T : Component
        {
            Component[] all = GetComponents(typeof(T));
            T[] result = new T[all.Length];
            for (int i = 0; i < all.Length; i++) result[i] = (T)all[i];
            return result;
        }

        public Component GetComponentInChildren(Type type)
        {
            return FindInChildren(type) ?? BlankArtComponent(type);
        }

        private Component FindInChildren(Type type)
        {
            if (!activeInHierarchy) return null;
            Component c = FindOwn(type);
            if (c != null) return c;
            foreach (Transform child in m_Transform.m_Children)
            {
                c = child.m_GameObject.FindInChildren(type);
                if (c != null) return c;
            }
            return null;
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            return (T)GetComponentInChildren(typeof(T));
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> list = new List<Component>();
            CollectInChildren(type, includeInactive, list);
            return list.ToArray();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
        {
            List<Component> list = new List<Component>();
            CollectInChildren(typeof(T), includeInactive, list);
            T[] result = new T[list.Count];
            for (int i = 0; i < result.Length; i++) result[i] = (T)list[i];
            return result;
        }

        public T[] GetComponentsInChildren<T>() where T : Component
        {
            return GetComponentsInChildren<T>(false);
        }

        private void CollectInChildren(Type type, bool includeInactive, List<Component> list)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) list.Add(c);
            foreach (Transform child in m_Transform.m_Children)
                child.m_GameObject.CollectInChildren(type, includeInactive, list);
        }

        // Shortcuts to engine components (null when the object has none).
        public Animation animation { get { return GetComponent<Animation>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        // ---- messages ----

        // Calls the named method on every MonoBehaviour of this object (not on inactive objects).
        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null, false, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value)
        {
            SendMessage(methodName, value, true, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, false, options);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            SendMessage(methodName, value, true, options);
        }

        private void SendMessage(string methodName, object value, bool hasValue, SendMessageOptions options)
        {
            if (!activeInHierarchy) return;
            bool received = false;
            foreach (Component c in m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.m_Destroyed) continue;
                if (EngineLoop.CallWithValue(mb, methodName, value, hasValue)) received = true;
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // ---- finding ----

        // By name, or by path ("a/b", "/root/a/b"); only active live objects. Null when absent.
        public static GameObject Find(string name)
        {
            if (name == null) return null;
            bool absolute = name.StartsWith("/");
            string[] parts = (absolute ? name.Substring(1) : name).Split('/');
            foreach (GameObject go in s_Live)
            {
                if (go.m_Destroyed || go.name != parts[parts.Length - 1] || !go.activeInHierarchy) continue;
                Transform t = go.m_Transform;
                int i = parts.Length - 2;
                for (; i >= 0; i--)
                {
                    t = t.m_Parent;
                    if (t == null || t.m_GameObject.name != parts[i]) break;
                }
                if (i >= 0) continue;
                if (absolute && t.m_Parent != null) continue;
                return go;
            }
            return null;
        }

        // The first active live object with this tag; null when none.
        public static GameObject FindWithTag(string tag)
        {
            // A tag that is not defined gives null here, unlike Unity, which throws.
            foreach (GameObject go in s_Live)
                if (!go.m_Destroyed && go.m_Tag == tag && go.activeInHierarchy) return go;
            return null;
        }

        internal static Type FindComponentType(string name)
        {
            Type found;
            if (s_TypesByName.TryGetValue(name, out found)) return found;
            foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); }
                catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                {
                    if (t != null && (t.Name == name || t.FullName == name) && typeof(Component).IsAssignableFrom(t))
                    {
                        s_TypesByName[name] = t;
                        return t;
                    }
                }
            }
            return null;
        }

        // ---- life ----

        // Puts a cloned tree into the scene and wakes its behaviours.
        internal void MakeLive()
        {
            RegisterTree();
            AwakeTree();
        }

        private void RegisterTree()
        {
            m_Live = true;
            s_Live.Add(this);
            foreach (Component c in m_Components)
                if (c is MonoBehaviour) EngineLoop.Register((MonoBehaviour)c);
            foreach (Transform child in m_Transform.m_Children)
                child.m_GameObject.RegisterTree();
        }

        // Awake for behaviours that were waiting for their object to become active.
        internal void AwakeTree()
        {
            if (!m_Live || m_Destroyed || !activeInHierarchy) return;
            foreach (Component c in m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.m_Awoken && !mb.m_Destroyed) EngineLoop.AwakeBehaviour(mb);
            }
            foreach (Transform child in m_Transform.m_Children.ToArray())
                child.m_GameObject.AwakeTree();
        }

        internal void DestroyTree()
        {
            if (m_Destroyed) return;
            for (int i = m_Components.Count - 1; i >= 0; i--)
                if (i < m_Components.Count && !(m_Components[i] is Transform)) m_Components[i].DestroyComponent();
            foreach (Transform child in m_Transform.m_Children.ToArray())
                child.m_GameObject.DestroyTree();
            m_Transform.SetParentRaw(null);
            m_Transform.m_Destroyed = true;
            m_Destroyed = true;
            if (m_Live) s_Live.Remove(this);
        }
    }
}
