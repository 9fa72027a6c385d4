// Stand-in for the Unity engine: random numbers from one System.Random.
namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random s_random = new System.Random();

        // Float range: both ends included.
        public static float Range(float min, float max)
        {
            double d;
            lock (s_random) d = s_random.Next(0, 16777217) / 16777216.0;
            return (float)(min + (max - min) * d);
        }

        // Int range: the upper end excluded; an empty range gives min.
        public static int Range(int min, int max)
        {
            if (max <= min) return min;
            lock (s_random) return s_random.Next(min, max);
        }

        public static int RandomRange(int min, int max)
        {
            return Range(min, max);
        }
    }
}
