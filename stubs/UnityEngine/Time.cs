// Stand-in for the Unity engine: Time, the frame clock kept by EngineLoop.Step.
namespace UnityEngine
{
    public static class Time
    {
        internal static float s_DeltaTime;
        internal static float s_Time;
        internal static float s_RealTime;
        internal static int s_FrameCount;
        private static float s_TimeScale = 1f;

        // Game-time length of the current frame (the step's time times timeScale).
        public static float deltaTime { get { return s_DeltaTime; } }

        // Game time since the start (sum of deltaTime).
        public static float time { get { return s_Time; } }

        // Real time since the start: the sum of the step lengths, whatever timeScale is.
        public static float realtimeSinceStartup { get { return s_RealTime; } }

        public static int frameCount { get { return s_FrameCount; } }

        public static float timeScale
        {
            get { return s_TimeScale; }
            set { s_TimeScale = value; }
        }

        internal static void Reset()
        {
            s_DeltaTime = 0f;
            s_Time = 0f;
            s_RealTime = 0f;
            s_FrameCount = 0;
            s_TimeScale = 1f;
        }
    }
}
