// Stand-in for the Unity engine: sound. Nothing is heard; sources hold their settings and playing state.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public AudioClip()
        {
        }

        // Clips are not decoded here, so a clip lasts no time.
        public float length { get { return 0f; } }
    }

    public enum AudioRolloffMode
    {
        Logarithmic = 0,
        Linear = 1
    }

    public class AudioListener : Behaviour
    {
        static float s_volume = 1f;

        public AudioListener()
        {
        }

        public static float volume { get { return s_volume; } set { s_volume = value; } }
    }

    public class AudioSource : Behaviour
    {
        AudioClip m_clip;
        bool m_ignoreListenerVolume;
        bool m_loop;
        AudioRolloffMode m_rolloffMode = AudioRolloffMode.Logarithmic;
        float m_volume = 1f;
        bool m_playing;
        float m_startTime;
        int m_startFrame;

        public AudioSource()
        {
        }

        public AudioClip clip { get { return m_clip; } set { m_clip = value; } }
        public bool ignoreListenerVolume { get { return m_ignoreListenerVolume; } set { m_ignoreListenerVolume = value; } }
        public bool loop { get { return m_loop; } set { m_loop = value; } }
        public AudioRolloffMode rolloffMode { get { return m_rolloffMode; } set { m_rolloffMode = value; } }
        public float volume { get { return m_volume; } set { m_volume = value; } }

        // A looping source plays until stopped; another stops once its clip's length has passed.
        public bool isPlaying
        {
            get
            {
                if (!m_playing) return false;
                if (m_loop || Time.frameCount == m_startFrame) return true;
                float length = m_clip != null ? m_clip.length : 0f;
                if (Time.time - m_startTime < length) return true;
                m_playing = false;
                return false;
            }
        }

        public void Play()
        {
            m_playing = true;
            m_startTime = Time.time;
            m_startFrame = Time.frameCount;
        }

        public void Stop()
        {
            m_playing = false;
        }
    }
}
