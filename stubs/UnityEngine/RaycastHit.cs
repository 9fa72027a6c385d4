// Stand-in for the Unity engine: one hit of a physics ray cast.
namespace UnityEngine
{
    public struct RaycastHit
    {
        Vector3 m_point;
        float m_distance;

        public Vector3 point { get { return m_point; } set { m_point = value; } }
        public float distance { get { return m_distance; } set { m_distance = value; } }
        public Collider collider { get; internal set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }
}
