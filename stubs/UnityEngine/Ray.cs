// Stand-in for the Unity engine: a ray (origin and unit direction).
namespace UnityEngine
{
    public struct Ray
    {
        Vector3 m_origin;
        Vector3 m_direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            m_origin = origin;
            m_direction = direction.normalized;
        }
    }
}
