using System.Collections.Generic;
using System.Runtime.Serialization;

/// <summary>
/// Tracked values of the profile, one track per id. The ids of PlayerSaveValueType and the first
/// commit's PlayerTrack share one range. Versions count changes since the profile was loaded.
/// </summary>
[DataContract]
public class Tracker
{
    /// <summary>
    /// One tracked value; its tracking type tells how new values combine with it.
    /// </summary>
    [DataContract]
    public class Track
    {
        [DataMember(Name = "id")]
        private int m_id;
        [DataMember(Name = "t")]
        private TrackingType m_type;
        [DataMember(Name = "v")]
        private float m_value;
        [DataMember(Name = "set")]
        private bool m_hasValue;
        private ulong m_version = 1;

        public Track(int id, TrackingType type)
        {
            m_id = id;
            m_type = type;
        }

        public int Id
        {
            get { return m_id; }
        }

        public float Value
        {
            get { return m_value; }
        }

        public ulong Version
        {
            get { return m_version; }
        }

        /// <summary>
        /// True when the value has reached the target: from below, or from above for a Minimum track.
        /// </summary>
        public bool Match(float targetValue)
        {
            if (m_type == TrackingType.Minimum)
            {
                return m_hasValue && m_value <= targetValue;
            }
            return m_value >= targetValue;
        }

        internal void Add(float value)
        {
            switch (m_type)
            {
                case TrackingType.Additive:
                    m_value += value;
                    break;
                case TrackingType.Maximum:
                    m_value = m_hasValue ? System.Math.Max(m_value, value) : value;
                    break;
                case TrackingType.Minimum:
                    m_value = m_hasValue ? System.Math.Min(m_value, value) : value;
                    break;
            }
            m_hasValue = true;
            m_version++;
        }

        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            m_version = 1;
        }
    }

    [DataMember(Name = "tracks")]
    private List<Track> m_tracks = new List<Track>();
    private ulong m_version = 1;

    public ulong Version
    {
        get { return m_version; }
    }

    public void TrackValue(PlayerSaveValueType type, float value)
    {
        GetTrack((int)type).Add(value);
        m_version++;
    }

    /// <summary>
    /// The track of the id, made on first use.
    /// </summary>
    public Track GetTrack(int id)
    {
        Track track = m_tracks.Find(t => t.Id == id);
        if (track == null)
        {
            track = new Track(id, TrackingTypeOf(id));
            m_tracks.Add(track);
        }
        return track;
    }

    /// <summary>
    /// Counts of uses add up; totals that the inventory reports keep their highest value.
    /// </summary>
    private static TrackingType TrackingTypeOf(int id)
    {
        switch ((PlayerSaveValueType)id)
        {
            case PlayerSaveValueType.ItemsEarned:
            case PlayerSaveValueType.TotalCoinsEarned:
            case PlayerSaveValueType.TotalGemsEarned:
            case PlayerSaveValueType.TotalMeleeSkinsUnlocked:
            case PlayerSaveValueType.TotalMeleeUnlocked:
            case PlayerSaveValueType.TotalRangedSkinsUnlocked:
            case PlayerSaveValueType.TotalRangedUnlocked:
                return TrackingType.Maximum;
            default:
                return TrackingType.Additive;
        }
    }

    [OnDeserializing]
    private void OnDeserializing(StreamingContext context)
    {
        m_tracks = new List<Track>();
        m_version = 1;
    }
}
