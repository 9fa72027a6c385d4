// Stand-in for the Unity engine: facts about the device. A desktop without a gyroscope.
namespace UnityEngine
{
    public static class SystemInfo
    {
        public static bool supportsGyroscope { get { return false; } }
    }
}
