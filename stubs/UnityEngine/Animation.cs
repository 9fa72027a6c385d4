// Stand-in for the Unity engine: legacy animation. Nothing is posed; the component keeps one AnimationState
// per clip name with its playing state and time. A name with no clip gets a blank state (empty clip, length 0).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Clamp = 1,
        Loop = 2,
        ClampForever = 8
    }

    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4
    }

    public class AnimationEvent
    {
        float m_time;
        string m_functionName;
        Object m_objectReferenceParameter;

        public AnimationEvent()
        {
        }

        public float time { get { return m_time; } set { m_time = value; } }
        public string functionName { get { return m_functionName; } set { m_functionName = value; } }
        public Object objectReferenceParameter { get { return m_objectReferenceParameter; } set { m_objectReferenceParameter = value; } }
    }

    public class AnimationClip : Object
    {
        readonly List<AnimationEvent> m_events = new List<AnimationEvent>();

        public AnimationClip()
        {
        }

        // Clips carry no keys here, so a clip lasts no time.
        public float length { get { return 0f; } }

        public void AddEvent(AnimationEvent evt)
        {
            m_events.Add(evt);
        }
    }

    public class AnimationState
    {
        Animation m_owner;
        readonly AnimationClip m_clip;
        string m_name;
        int m_layer;
        float m_speed = 1f;
        WrapMode m_wrapMode = WrapMode.Default;
        bool m_playing;
        float m_baseTime;
        float m_startTime;
        int m_startFrame;
        List<Transform> m_mixingTransforms = new List<Transform>();

        internal AnimationState(Animation owner, AnimationClip clip, string name)
        {
            m_owner = owner;
            m_clip = clip;
            m_name = name;
        }

        public AnimationClip clip { get { return m_clip; } }
        public string name { get { return m_name; } set { m_name = value; } }
        public int layer { get { return m_layer; } set { m_layer = value; } }
        public WrapMode wrapMode { get { return m_wrapMode; } set { m_wrapMode = value; } }
        public float length { get { return m_clip != null ? m_clip.length : 0f; } }

        public float speed
        {
            get { return m_speed; }
            set
            {
                float t = time;
                m_speed = value;
                time = t;
            }
        }

        // Seconds into the clip, running on the engine clock while playing.
        public float time
        {
            get { return m_playing ? m_baseTime + (Time.time - m_startTime) * m_speed : m_baseTime; }
            set
            {
                m_baseTime = value;
                m_startTime = Time.time;
            }
        }

        public float normalizedTime
        {
            get { return length > 0f ? time / length : 0f; }
            set { time = value * length; }
        }

        WrapMode EffectiveWrapMode
        {
            get
            {
                WrapMode mode = m_wrapMode != WrapMode.Default ? m_wrapMode : m_owner.wrapMode;
                return mode == WrapMode.Default ? WrapMode.Once : mode;
            }
        }

        // A Once (Clamp) state stops and rewinds when its end is passed; other modes play until stopped.
        internal bool playing
        {
            get
            {
                if (!m_playing) return false;
                if (EffectiveWrapMode != WrapMode.Once || Time.frameCount == m_startFrame) return true;
                if (time < length) return true;
                Stop();
                return false;
            }
        }

        internal void Play()
        {
            // A state still playing goes on from where it is; another starts from the beginning.
            m_baseTime = playing ? time : 0f;
            m_playing = true;
            m_startTime = Time.time;
            m_startFrame = Time.frameCount;
        }

        internal void Stop()
        {
            m_playing = false;
            m_baseTime = 0f;
        }

        // No bones are posed here: the mixing transforms are only kept.
        public void AddMixingTransform(Transform mix, bool recursive)
        {
            m_mixingTransforms.Add(mix);
        }

        internal AnimationState CopyFor(Animation owner)
        {
            AnimationState copy = (AnimationState)MemberwiseClone();
            copy.m_owner = owner;
            copy.m_mixingTransforms = new List<Transform>(m_mixingTransforms);
            return copy;
        }
    }

    public class Animation : Behaviour, IEnumerable
    {
        List<AnimationState> m_states = new List<AnimationState>();
        WrapMode m_wrapMode = WrapMode.Default;

        public Animation()
        {
        }

        public WrapMode wrapMode { get { return m_wrapMode; } set { m_wrapMode = value; } }

        public AnimationState this[string name]
        {
            get
            {
                AnimationState state = Find(name);
                // An unknown name gets a new blank state added to the component, where Unity's
                // indexer returns null and adds nothing.
                if (state == null)
                {
                    AnimationClip clip = new AnimationClip();
                    clip.name = name;
                    state = new AnimationState(this, clip, name);
                    m_states.Add(state);
                }
                return state;
            }
        }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in m_states)
                {
                    if (s.playing) return true;
                }
                return false;
            }
        }

        public bool IsPlaying(string name)
        {
            AnimationState state = Find(name);
            return state != null && state.playing;
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            AnimationState old = Find(newName);
            if (old != null) m_states.Remove(old);
            m_states.Add(new AnimationState(this, clip, newName));
        }

        // Plays the first state, as the default clip.
        public bool Play()
        {
            // Unity plays the component's clip property and returns false when that is unset; here
            // false comes only from a component with no states.
            if (m_states.Count == 0) return false;
            return Play(m_states[0].name, PlayMode.StopSameLayer);
        }

        public bool Play(string animation)
        {
            return Play(animation, PlayMode.StopSameLayer);
        }

        public bool Play(string animation, PlayMode mode)
        {
            // Because this goes through the indexer, an unknown name plays a blank state and
            // returns true, where Unity's Play returns false when no clip has that name.
            AnimationState state = this[animation];
            foreach (AnimationState s in m_states)
            {
                if (s != state && (mode == PlayMode.StopAll || s.layer == state.layer)) s.Stop();
            }
            state.Play();
            return true;
        }

        // Blending is not computed: the cross-faded state plays at once.
        public void CrossFade(string animation)
        {
            Play(animation, PlayMode.StopSameLayer);
        }

        public void CrossFade(string animation, float fadeLength)
        {
            Play(animation, PlayMode.StopSameLayer);
        }

        public void CrossFade(string animation, float fadeLength, PlayMode mode)
        {
            Play(animation, mode);
        }

        public void Stop()
        {
            foreach (AnimationState s in m_states) s.Stop();
        }

        public void Stop(string name)
        {
            AnimationState state = Find(name);
            if (state != null) state.Stop();
        }

        // A clone gets states of its own (same clips).
        internal override void OnInstantiated(Component original, Dictionary<Object, Object> map)
        {
            List<AnimationState> states = new List<AnimationState>();
            foreach (AnimationState s in ((Animation)original).m_states) states.Add(s.CopyFor(this));
            m_states = states;
        }

        public IEnumerator GetEnumerator()
        {
            return new List<AnimationState>(m_states).GetEnumerator();
        }

        AnimationState Find(string name)
        {
            foreach (AnimationState s in m_states)
            {
                if (s.name == name) return s;
            }
            return null;
        }
    }
}
