/*
 * Fires one-shot callbacks once Tracker tracks reach their target values. Rules are kept in
 * Channels, one per track id. Check does nothing unless the tracker's version has grown, and each
 * Channel likewise skips its rules unless its own track's version has grown. A matching rule calls
 * its callback with its stored id and is then removed, so each rule fires at most once.
 */
using System;
using System.Collections.Generic;

public class TrackingObserver
{
    Tracker m_tracker;

    public class Channel
    {
        Tracker.Track m_track;
        /// <summary>
        /// Starts at zero, so a track whose version is already above zero is checked on the first
        /// pass.
        /// </summary>
        ulong m_lastTrackVersion;

        public Channel(Tracker.Track track)
        {
            m_track = track;
        }

        public void Check()
        {
            if(m_track.Version > m_lastTrackVersion)
            {
                //Callbacks
                for (int i = 0; i < m_rules.Count; i++ )
                {
                    Rule r = m_rules[i];
                    if(m_track.Match(r.m_targetValue))
                    {
                        r.Callback();
                        // Removing a rule shifts the later ones down, so i is stepped back to look
                        // at the same index again.
                        m_rules.RemoveAt(i); i--;
                    }
                }

                m_lastTrackVersion = m_track.Version;
            }
        }

        public void AddRule(float value, Action<int> callback, int callbaclId)
        {
            Rule r = new Rule();

            r.m_targetValue = value;
            r.m_callback = callback;
            r.m_callbaclId = callbaclId;

            m_rules.Add(r);
        }

        List<Rule> m_rules = new List<Rule>();
    };

    ulong m_lastTrackerVersion;

    Dictionary<int, Channel> m_channels = new Dictionary<int, Channel>();

    public class Rule
    {
        public float m_targetValue;
        public Action<int> m_callback;
        public int m_callbaclId;

        public void Callback()
        {
            m_callback(m_callbaclId);
        }
    };

    public TrackingObserver(Tracker tracker)
    {
        m_tracker = tracker;
    }
    
    public void Check()
    {
        if(m_tracker.Version > m_lastTrackerVersion)
        {
            // A copy, since a rule's callback may add a channel.
            foreach(var track in new List<Channel>(m_channels.Values))
            {
                track.Check();
            }

            m_lastTrackerVersion = m_tracker.Version;
        }
    }

    public void AddRule(int id, float value, Action<int> callback, int callbaclId)
    {
        //Add Track Channel
        Channel t;
        if (!m_channels.TryGetValue(id, out t))
        {
            // A Channel is created on the first rule for an id, and later rules for that id share
            // it.
            t = new Channel(m_tracker.GetTrack(id));
            m_channels.Add(id, t);
        }

        t.AddRule(value, callback, callbaclId);
    }

    public void DebugLog()
    {
    }


};
