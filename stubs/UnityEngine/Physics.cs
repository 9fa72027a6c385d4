// Stand-in for the Unity engine: physics queries. There is no physics world here, so rays hit nothing.
namespace UnityEngine
{
    /// <summary>
    /// Raycasts always miss here, unlike Unity: Raycast returns false and RaycastAll an empty
    /// array.
    /// </summary>
    public static class Physics
    {
        static Vector3 s_gravity = new Vector3(0f, -9.81f, 0f);

        public static Vector3 gravity { get { return s_gravity; } set { s_gravity = value; } }

        public static void IgnoreCollision(Collider collider1, Collider collider2)
        {
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit();
            return false;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
        {
            hitInfo = new RaycastHit();
            return false;
        }

        public static RaycastHit[] RaycastAll(Ray ray, float distance)
        {
            return new RaycastHit[0];
        }
    }

    public enum Space
    {
        Self = 1
    }
}
