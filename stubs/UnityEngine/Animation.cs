// Stand-in for the game engine's legacy Animation (namespace UnityEngine): named clips of a length,
// played forward or backward over the stepped time, sending their events as messages. Not the engine.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationEvent
    {
        public string functionName;
        public float time;
    }

    public class AnimationClip : Object
    {
        internal readonly List<AnimationEvent> m_events = new List<AnimationEvent>();

        public float length;

        /// <summary>
        /// The length is given here and kept in a public field, whereas Unity's AnimationClip has
        /// no such constructor and reports a read-only length taken from its curves.
        /// </summary>
        public AnimationClip(float length)
        {
            this.length = length;
        }

        public void AddEvent(AnimationEvent evt)
        {
            m_events.Add(evt);
        }
    }

    public class AnimationState
    {
        internal AnimationClip m_clip;
        internal bool m_playing;

        public float speed = 1f;
        public float time;

        public float length
        {
            get { return m_clip.length; }
        }
    }

    public class Animation : Behaviour, IEnumerable
    {
        [SerializeField]
        private List<AnimationClip> m_clips = new List<AnimationClip>();
        private Dictionary<string, AnimationState> m_states;

        public AnimationClip clip;

        private Dictionary<string, AnimationState> States
        {
            get
            {
                if (m_states == null)
                {
                    m_states = new Dictionary<string, AnimationState>();
                    foreach (AnimationClip c in m_clips)
                    {
                        m_states[c.name] = new AnimationState { m_clip = c };
                    }
                }
                return m_states;
            }
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            clip.name = newName;
            m_clips.Add(clip);
            States[newName] = new AnimationState { m_clip = clip };
            if (this.clip == null)
            {
                this.clip = clip;
            }
        }

        public AnimationState this[string name]
        {
            get
            {
                AnimationState state;
                return name != null && States.TryGetValue(name, out state) ? state : null;
            }
        }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in States.Values)
                {
                    if (s.m_playing)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool IsPlaying(string name)
        {
            AnimationState state = this[name];
            return state != null && state.m_playing;
        }

        public bool Play()
        {
            return clip != null && Play(clip.name);
        }

        public bool Play(string animation)
        {
            AnimationState state = this[animation];
            if (state == null)
            {
                Debug.LogError("The animation state " + animation + " could not be played because it couldn't be found!");
                return false;
            }
            foreach (AnimationState s in States.Values)
            {
                if (s != state)
                {
                    s.m_playing = false;
                }
            }
            state.m_playing = true;
            return true;
        }

        public void Stop()
        {
            foreach (AnimationState s in States.Values)
            {
                s.m_playing = false;
                s.time = 0f;
            }
        }

        /// <summary>Moves the playing clips on by the frame's time; a clip that reaches its end stops.</summary>
        internal void Sample(float deltaTime)
        {
            foreach (AnimationState s in new List<AnimationState>(States.Values))
            {
                if (!s.m_playing)
                {
                    continue;
                }
                float from = s.time;
                s.time += deltaTime * s.speed;
                bool done = s.speed >= 0f ? s.time >= s.length : s.time <= 0f;
                foreach (AnimationEvent e in s.m_clip.m_events.ToArray())
                {
                    float lo = System.Math.Min(from, s.time), hi = System.Math.Max(from, s.time);
                    if (e.time >= lo && (e.time < hi || done && e.time <= hi))
                    {
                        gameObject.SendMessage(e.functionName, null, SendMessageOptions.RequireReceiver);
                    }
                }
                if (done)
                {
                    s.m_playing = false;
                    s.time = 0f;
                }
            }
        }

        public IEnumerator GetEnumerator()
        {
            return new List<AnimationState>(States.Values).GetEnumerator();
        }
    }
}
