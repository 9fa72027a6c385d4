// Stand-in for the Unity engine: Component (a part of a GameObject) and Behaviour (one that can be enabled).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_GameObject;

        public Component()
        {
        }

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject == null ? null : m_GameObject.transform; } }

        public string tag
        {
            get { return m_GameObject.tag; }
            set { m_GameObject.tag = value; }
        }

        // The old (Unity 3) flag of the owning GameObject.
        public bool active
        {
            get { return m_GameObject.active; }
            set { m_GameObject.active = value; }
        }

        public Animation animation { get { return m_GameObject.animation; } }
        public Camera camera { get { return m_GameObject.camera; } }
        public Collider collider { get { return m_GameObject.collider; } }
        public Renderer renderer { get { return m_GameObject.renderer; } }
        public Rigidbody rigidbody { get { return m_GameObject.rigidbody; } }

        public T GetComponent<T>() where T : Component { return m_GameObject.GetComponent<T>(); }
        public Component GetComponentInChildren(Type type) { return m_GameObject.GetComponentInChildren(type); }
        public T GetComponentInChildren<T>() where T : Component { return m_GameObject.GetComponentInChildren<T>(); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive) { return m_GameObject.GetComponentsInChildren(type, includeInactive); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() where T : Component { return m_GameObject.GetComponentsInChildren<T>(false); }

        public void SendMessage(string methodName) { m_GameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }

        // Engine component types may override this to rebuild per-instance state after Instantiate
        // copied their fields (reference fields other than engine objects, arrays and lists are shared).
        internal virtual void OnInstantiated(Component original, Dictionary<Object, Object> map)
        {
        }

        internal void DestroyComponent()
        {
            if (m_Destroyed) return;
            MonoBehaviour mb = this as MonoBehaviour;
            if (mb != null && mb.m_Awoken) EngineLoop.CallMessage(mb, "OnDestroy");
            m_Destroyed = true;
        }
    }

    public class Behaviour : Component
    {
        internal bool m_Enabled = true;

        public Behaviour()
        {
        }

        /// <summary>
        /// Setting this here only changes the flag, while Unity also calls OnEnable or OnDisable
        /// when a behaviour on an active object changes state.
        /// </summary>
        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }
    }
}
