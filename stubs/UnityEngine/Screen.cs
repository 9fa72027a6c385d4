// Stand-in for the Unity engine: the screen, with plain fixed values (1024x768, landscape).
namespace UnityEngine
{
    public static class Screen
    {
        static ScreenOrientation s_orientation = ScreenOrientation.LandscapeLeft;
        static bool s_showCursor = true;
        static int s_sleepTimeout = SleepTimeout.SystemSetting;

        public static int width { get { return 1024; } }
        public static int height { get { return 768; } }

        /// <summary>
        /// Setting orientation here only stores the value; on a device Unity rotates the screen to
        /// match.
        /// </summary>
        public static ScreenOrientation orientation { get { return s_orientation; } set { s_orientation = value; } }
        public static bool showCursor { get { return s_showCursor; } set { s_showCursor = value; } }
        public static int sleepTimeout { get { return s_sleepTimeout; } set { s_sleepTimeout = value; } }
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
        PortraitUpsideDown = 2,
        LandscapeLeft = 3,
        LandscapeRight = 4
    }

    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }
}
