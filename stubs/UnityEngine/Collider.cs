// Stand-in for the Unity engine: colliders. There is no physics world; they hold their enabled flag.
namespace UnityEngine
{
    public class Collider : Component
    {
        bool m_enabled = true;

        public Collider()
        {
        }

        public bool enabled { get { return m_enabled; } set { m_enabled = value; } }
    }

    public class BoxCollider : Collider
    {
        public BoxCollider()
        {
        }
    }

    // What a collision message carries; nothing collides here.
    public class Collision
    {
        public Collision()
        {
        }

        public GameObject gameObject { get; internal set; }
    }
}
