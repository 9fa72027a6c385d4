// Stand-in for the Unity engine: Transform, the place of a GameObject in the hierarchy
// (parent/children, local and world position, rotation and scale).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();
        private Vector3 m_LocalPosition = Vector3.zero;
        private Quaternion m_LocalRotation = Quaternion.identity;
        private Vector3 m_LocalScale = Vector3.one;

        internal Transform()
        {
        }

        // ---- hierarchy ----

        // Setting the parent keeps the world position, rotation and scale.
        public Transform parent
        {
            get { return m_Parent; }
            set
            {
                if (IsNull(value)) value = null;
                if (ReferenceEquals(value, m_Parent)) return;
                for (Transform t = value; t != null; t = t.m_Parent)
                {
                    if (ReferenceEquals(t, this))
                    {
                        Debug.LogError("Cannot make " + name + " a child of its own descendant " + value.name);
                        return;
                    }
                }
                Vector3 p = position;
                Quaternion r = rotation;
                Vector3 s = lossyScale;
                SetParentRaw(value);
                position = p;
                rotation = r;
                if (value != null) m_LocalScale = Div(s, value.lossyScale, m_LocalScale);
                else m_LocalScale = s;
                m_GameObject.AwakeTree();
            }
        }

        internal void SetParentRaw(Transform p)
        {
            if (m_Parent != null) m_Parent.m_Children.Remove(this);
            m_Parent = p;
            if (p != null) p.m_Children.Add(this);
        }

        internal Transform root
        {
            get
            {
                Transform t = this;
                while (t.m_Parent != null) t = t.m_Parent;
                return t;
            }
        }

        /// <summary>
        /// An index out of range throws the list's ArgumentOutOfRangeException here, where Unity
        /// throws its own exception for a child out of bounds.
        /// </summary>
        public Transform GetChild(int index)
        {
            return m_Children[index];
        }

        // A child by name, or a path of names ("a/b"); inactive children are found too. Missing art
        // is blank: a blank prefab answers a child it lacks with a blank child of that name.
        public Transform Find(string name)
        {
            if (name == null) return null;
            string[] parts = name.Split('/');
            // Unity gives null for a name it can't find; here an object marked as blank art
            // answers with a blank child instead.
            return FindPath(parts, 0) ?? BlankChild(parts);
        }

        public Transform FindChild(string name)
        {
            return Find(name);
        }

        private Transform FindPath(string[] parts, int index)
        {
            foreach (Transform child in m_Children)
            {
                if (child.m_Destroyed || child.name != parts[index]) continue;
                if (index == parts.Length - 1) return child;
                Transform found = child.FindPath(parts, index + 1);
                if (found != null) return found;
            }
            return null;
        }

        private Transform BlankChild(string[] parts)
        {
            if (!m_GameObject.m_BlankArt) return null;
            Transform child = FindPath(new string[] { parts[0] }, 0);
            if (child == null)
            {
                GameObject blank = new GameObject(parts[0], m_GameObject.m_Live);
                blank.m_BlankArt = true;
                child = blank.transform;
                child.SetParentRaw(this);
            }
            return parts.Length == 1 ? child : child.Find(string.Join("/", parts, 1, parts.Length - 1));
        }

        // ---- local values ----

        public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; } }
        public Quaternion localRotation { get { return m_LocalRotation; } set { m_LocalRotation = value; } }
        public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }

        public Vector3 localEulerAngles
        {
            get { return m_LocalRotation.eulerAngles; }
            set { m_LocalRotation = Quaternion.Euler(value); }
        }

        // ---- world values ----

        public Vector3 position
        {
            get { return m_Parent == null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition); }
            set { m_LocalPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value, m_LocalPosition); }
        }

        public Quaternion rotation
        {
            get { return m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
            set { m_LocalRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        /// <summary>
        /// Multiplies the scales along the parent chain component by component and ignores
        /// rotation, so under a rotated, non-uniformly scaled parent it can differ from Unity's
        /// lossyScale.
        /// </summary>
        internal Vector3 lossyScale
        {
            get { return m_Parent == null ? m_LocalScale : Mul(m_Parent.lossyScale, m_LocalScale); }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 up { get { return rotation * Vector3.up; } }

        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                Matrix4x4 local = Matrix4x4.TRS(m_LocalPosition, m_LocalRotation, m_LocalScale);
                return m_Parent == null ? local : m_Parent.localToWorldMatrix * local;
            }
        }

        public Matrix4x4 worldToLocalMatrix
        {
            get
            {
                Vector3 s = m_LocalScale;
                Matrix4x4 inv = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Inv(s.x), Inv(s.y), Inv(s.z)))
                    * Matrix4x4.TRS(Vector3.zero, Quaternion.Inverse(m_LocalRotation), Vector3.one)
                    * Matrix4x4.TRS(Vector3.zero - m_LocalPosition, Quaternion.identity, Vector3.one);
                return m_Parent == null ? inv : inv * m_Parent.worldToLocalMatrix;
            }
        }

        /// <summary>
        /// The world rotation is applied after the whole component-wise lossy scale, so under a
        /// rotated parent with a non-uniform scale the point differs from Unity, which applies each
        /// parent's matrix in turn.
        /// </summary>
        internal Vector3 TransformPoint(Vector3 p)
        {
            return position + rotation * Mul(lossyScale, p);
        }

        internal Vector3 InverseTransformPoint(Vector3 p, Vector3 fallback)
        {
            return Div(Quaternion.Inverse(rotation) * (p - position), lossyScale, fallback);
        }

        // ---- moving ----

        public void LookAt(Transform target)
        {
            LookAt(target.position);
        }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 dir = worldPosition - position;
            if (dir == Vector3.zero) return;
            rotation = Quaternion.LookRotation(dir, Vector3.up);
        }

        public void Rotate(Vector3 eulerAngles)
        {
            Rotate(eulerAngles, Space.Self);
        }

        public void Rotate(Vector3 eulerAngles, Space relativeTo)
        {
            if (relativeTo == Space.Self)
                m_LocalRotation = m_LocalRotation * Quaternion.Euler(eulerAngles);
            else
                rotation = Quaternion.Euler(eulerAngles) * rotation;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self);
        }

        // Moves along the object's own axes.
        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }

        private static float Inv(float v)
        {
            return v == 0f ? 0f : 1f / v;
        }

        private static Vector3 Mul(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        }

        // a / b by component; where b is 0 the fallback component is kept.
        private static Vector3 Div(Vector3 a, Vector3 b, Vector3 fallback)
        {
            return new Vector3(b.x == 0f ? fallback.x : a.x / b.x, b.y == 0f ? fallback.y : a.y / b.y, b.z == 0f ? fallback.z : a.z / b.z);
        }
    }
}
