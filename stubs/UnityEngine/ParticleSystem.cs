// Stand-in for the Unity engine: particle systems. Nothing is emitted.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public ParticleSystem()
        {
        }

        public void Play()
        {
        }

        public void Stop()
        {
        }

        public void Clear()
        {
        }
    }
}
