// Stand-in for the Unity engine: particle systems. Nothing is emitted; the system keeps its playing state.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        bool m_playing;

        public ParticleSystem()
        {
        }

        public bool isPlaying { get { return m_playing; } }

        public void Play()
        {
            m_playing = true;
        }

        public void Stop()
        {
            m_playing = false;
        }

        public void Clear()
        {
        }
    }
}
