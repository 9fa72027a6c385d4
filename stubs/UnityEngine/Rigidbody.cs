// Stand-in for the Unity engine: rigid bodies. There is no physics simulation; the body holds its settings.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        bool m_isKinematic;
        bool m_useGravity = true;
        Vector3 m_velocity;

        public Rigidbody()
        {
        }

        public bool isKinematic { get { return m_isKinematic; } set { m_isKinematic = value; } }
        public bool useGravity { get { return m_useGravity; } set { m_useGravity = value; } }
        public Vector3 velocity { get { return m_velocity; } set { m_velocity = value; } }

        // No simulation runs, so a force moves nothing.
        public void AddForce(Vector3 force)
        {
        }

        public void AddRelativeForce(Vector3 force)
        {
        }
    }
}
