// Stand-in for the Unity engine: UnityEngine.Object, the base of every engine object.
// A destroyed object compares equal to null and converts to false.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string m_Name = "";
        internal bool m_Destroyed;

        public Object()
        {
        }

        // A component carries the name of its GameObject.
        public string name
        {
            get
            {
                Component c = this as Component;
                if (c != null && !ReferenceEquals(c.m_GameObject, null))
                    return c.m_GameObject.name;
                return m_Name;
            }
            set
            {
                Component c = this as Component;
                if (c != null && !ReferenceEquals(c.m_GameObject, null))
                    c.m_GameObject.name = value;
                else
                    m_Name = value;
            }
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (other != null && ReferenceEquals(o, null)) return false;
            return this == o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        internal static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.m_Destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool an = ReferenceEquals(a, null), bn = ReferenceEquals(b, null);
            if (an && bn) return true;
            if (an) return b.m_Destroyed;
            if (bn) return a.m_Destroyed;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        // ---- destroying ----

        // Takes effect at the end of the frame (or t seconds later).
        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            EngineLoop.QueueDestroy(obj, Time.time + t);
        }

        public static void DestroyObject(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (IsNull(obj)) return;
            GameObject go = obj as GameObject;
            if (go != null) { go.DestroyTree(); return; }
            Component c = obj as Component;
            if (c != null)
            {
                if (c is Transform)
                {
                    Debug.LogError("Destroying the Transform of " + c.name + " is not allowed; destroy the GameObject instead.");
                    return;
                }
                if (!ReferenceEquals(c.m_GameObject, null))
                    c.m_GameObject.m_Components.Remove(c);
                c.DestroyComponent();
                return;
            }
            obj.m_Destroyed = true;
        }

        // Keeps the object, with its whole hierarchy (from its root), through level loads.
        public static void DontDestroyOnLoad(Object target)
        {
            if (IsNull(target)) return;
            GameObject go = target as GameObject;
            if (go == null && target is Component) go = ((Component)target).gameObject;
            if (go == null) return;
            go.m_DontDestroyOnLoad = true;
            go.transform.root.gameObject.m_DontDestroyOnLoad = true;
        }

        // First component of the given type on an active live GameObject.
        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in GameObject.LiveSnapshot())
            {
                if (go.m_Destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) return go;
                foreach (Component c in go.m_Components)
                    if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            }
            return null;
        }

        // Every component of the given type on active live GameObjects, as an array of that type.
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in GameObject.LiveSnapshot())
            {
                if (go.m_Destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (Component c in go.m_Components)
                    if (!c.m_Destroyed && type.IsInstanceOfType(c)) found.Add(c);
            }
            Object[] result = (Object[])Array.CreateInstance(type, found.Count);
            found.CopyTo(result);
            return result;
        }

        // ---- cloning ----

        public static Object Instantiate(Object original)
        {
            return Clone(original, false, Vector3.zero, Quaternion.identity);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Clone(original, true, position, rotation);
        }

        // A GameObject (or a component's GameObject) is cloned with its children and components,
        // placed, and only then woken; other objects are copied.
        private static Object Clone(Object original, bool place, Vector3 position, Quaternion rotation)
        {
            if (IsNull(original))
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject go = original as GameObject;
            Component comp = original as Component;
            if (go == null && comp == null)
            {
                Object copy = (Object)original.MemberwiseClone();
                copy.m_Destroyed = false;
                copy.name = original.name + "(Clone)";
                return copy;
            }
            if (go == null) go = comp.gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject clone = CloneTree(go, null, map);
            clone.name = go.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                Component src = pair.Key as Component;
                if (src != null) CopyFields(src, pair.Value, map);
            }
            if (place)
            {
                clone.transform.position = position;
                clone.transform.rotation = rotation;
            }
            clone.MakeLive();
            return comp == null ? clone : map[comp];
        }

        private static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject dst = new GameObject(src.name, false);
            dst.m_ActiveSelf = src.m_ActiveSelf;
            dst.m_BlankArt = src.m_BlankArt;
            dst.layer = src.layer;
            dst.tag = src.tag;
            map[src] = dst;
            Transform st = src.transform, dt = dst.transform;
            map[st] = dt;
            dt.SetParentRaw(parent);
            dt.localPosition = st.localPosition;
            dt.localRotation = st.localRotation;
            dt.localScale = st.localScale;
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
                dst.AttachRaw(nc);
                map[c] = nc;
            }
            foreach (Transform child in st.m_Children)
                CloneTree(child.gameObject, dt, map);
            return dst;
        }

        // Engine types keep their whole state; script types copy what Unity serialises
        // (public fields of serialisable types), with references into the cloned tree remapped.
        private static void CopyFields(Component src, Object dst, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(Transform) && t != null; t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!engine && (!f.IsPublic || f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || !Serialisable(f.FieldType, 0))) continue;
                    f.SetValue(dst, CloneValue(f.GetValue(src), map, engine, 0));
                }
            }
            if (src is Behaviour) ((Behaviour)dst).m_Enabled = ((Behaviour)src).m_Enabled;
            ((Component)dst).OnInstantiated(src, map);
        }

        private static bool Serialisable(Type t, int depth)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsValueType) return t.Assembly == typeof(Object).Assembly || Marked(t);
            if (depth > 5) return false;
            if (t.IsArray) return t.GetArrayRank() == 1 && Serialisable(t.GetElementType(), depth + 1);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serialisable(t.GetGenericArguments()[0], depth + 1);
            return t.IsClass && Marked(t) && !typeof(IEnumerable).IsAssignableFrom(t) && !typeof(Delegate).IsAssignableFrom(t);
        }

        private static bool Marked(Type t)
        {
            return t.IsDefined(typeof(SerializableAttribute), false);
        }

        private static object CloneValue(object v, Dictionary<Object, Object> map, bool engine, int depth)
        {
            if (v == null) return null;
            Object o = v as Object;
            if (!ReferenceEquals(o, null))
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            Type t = v.GetType();
            if (t.IsValueType || v is string || depth > 5) return v;
            Array arr = v as Array;
            if (arr != null)
            {
                if (arr.Rank != 1) return v;
                Array na = Array.CreateInstance(t.GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++) na.SetValue(CloneValue(arr.GetValue(i), map, engine, depth + 1), i);
                return na;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList nl = (IList)Activator.CreateInstance(t);
                foreach (object e in (IList)v) nl.Add(CloneValue(e, map, engine, depth + 1));
                return nl;
            }
            if (engine || !Marked(t)) return v;
            object copy = Activator.CreateInstance(t, true);
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && Serialisable(f.FieldType, depth + 1))
                    f.SetValue(copy, CloneValue(f.GetValue(v), map, false, depth + 1));
            return copy;
        }
    }
}
