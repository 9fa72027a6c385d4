// Stand-in for the Unity engine: cameras. Nothing is rendered; a camera holds its settings and maps between
// screen and world with a plain perspective (or orthographic) projection from its transform over the Screen size.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        Color m_backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
        int m_cullingMask = -1;
        float m_depth;
        float m_farClipPlane = 1000f;
        bool m_orthographic;
        /// <summary>
        /// Field of view, near plane and orthographic size are fixed here at Unity's defaults (60,
        /// 0.3 and 5), while Unity lets each camera change them.
        /// </summary>
        const float FieldOfView = 60f;
        const float NearClipPlane = 0.3f;
        const float OrthographicSize = 5f;

        public Camera()
        {
        }

        // The first enabled camera of an active scene object tagged "MainCamera", or null.
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.LiveSnapshot())
                {
                    if (go.m_Destroyed || go.tag != "MainCamera" || !go.activeInHierarchy) continue;
                    foreach (Component c in go.m_Components)
                    {
                        Camera cam = c as Camera;
                        if (cam != null && cam.enabled) return cam;
                    }
                }
                return null;
            }
        }

        public Color backgroundColor { get { return m_backgroundColor; } set { m_backgroundColor = value; } }
        public int cullingMask { get { return m_cullingMask; } set { m_cullingMask = value; } }
        public float depth { get { return m_depth; } set { m_depth = value; } }
        public float farClipPlane { get { return m_farClipPlane; } set { m_farClipPlane = value; } }
        public bool orthographic { get { return m_orthographic; } set { m_orthographic = value; } }

        /// <summary>
        /// The aspect always comes from the full Screen size, while Unity takes it from the
        /// camera's own aspect and pixel rect.
        /// </summary>
        static float Aspect { get { return (float)Screen.width / Screen.height; } }
        static float TanHalfFov { get { return (float)Math.Tan(FieldOfView * 0.5f * Mathf.Deg2Rad); } }

        // Half extents of the view at distance 1 (perspective) or of the whole view (orthographic).
        Vector2 HalfExtents
        {
            get
            {
                float h = m_orthographic ? OrthographicSize : TanHalfFov;
                return new Vector2(h * Aspect, h);
            }
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            Vector2 half = HalfExtents;
            float scale = m_orthographic || local.z == 0f ? 1f : local.z;
            float nx = local.x / (half.x * scale);
            float ny = local.y / (half.y * scale);
            return new Vector3((nx + 1f) * 0.5f * Screen.width, (ny + 1f) * 0.5f * Screen.height, local.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector2 half = HalfExtents;
            float nx = position.x / Screen.width * 2f - 1f;
            float ny = position.y / Screen.height * 2f - 1f;
            float scale = m_orthographic ? 1f : position.z;
            Vector3 local = new Vector3(nx * half.x * scale, ny * half.y * scale, position.z);
            return transform.position + transform.rotation * local;
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector2 half = HalfExtents;
            float nx = position.x / Screen.width * 2f - 1f;
            float ny = position.y / Screen.height * 2f - 1f;
            Quaternion rot = transform.rotation;
            if (m_orthographic)
            {
                Vector3 origin = transform.position + rot * new Vector3(nx * half.x, ny * half.y, NearClipPlane);
                return new Ray(origin, rot * Vector3.forward);
            }
            Vector3 dir = rot * new Vector3(nx * half.x, ny * half.y, 1f);
            return new Ray(transform.position + dir * NearClipPlane, dir);
        }

        public Ray ViewportPointToRay(Vector3 position)
        {
            return ScreenPointToRay(new Vector3(position.x * Screen.width, position.y * Screen.height, position.z));
        }
    }
}
