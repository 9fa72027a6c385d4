// Stand-in for the Unity engine: input devices. No device is attached: nothing is pressed, no touches.
namespace UnityEngine
{
    public static class Input
    {
        static readonly Gyroscope s_gyro = new Gyroscope();
        static IMECompositionMode s_imeCompositionMode = IMECompositionMode.Auto;

        public static Vector3 mousePosition { get { return Vector3.zero; } }
        public static int touchCount { get { return 0; } }
        public static Gyroscope gyro { get { return s_gyro; } }

        public static IMECompositionMode imeCompositionMode
        {
            get { return s_imeCompositionMode; }
            set { s_imeCompositionMode = value; }
        }

        public static float GetAxis(string axisName) { return 0f; }
        public static bool GetKeyDown(KeyCode key) { return false; }
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }
    }

    public class Gyroscope
    {
        bool m_enabled;

        internal Gyroscope()
        {
        }

        public bool enabled { get { return m_enabled; } set { m_enabled = value; } }
        public Quaternion attitude { get { return Quaternion.identity; } }
    }

    public enum IMECompositionMode
    {
        Auto = 0,
        On = 1,
        Off = 2
    }

    public enum KeyCode
    {
        G = 103
    }
}
