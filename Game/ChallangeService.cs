using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using UnityEngine;

/// <summary>
/// The current challenges of one arena and their progress. The set is kept in the profile; a new set
/// is chosen from the arena's missions at the player's rank. A challenge is met when its track has
/// grown by the target since the challenge was given.
/// </summary>
public class ChallangeService
{
    /// <summary>
    /// Row of the Challanges table: what a mission asks for.
    /// </summary>
    public class ChallangeRow : IDatabaseElement
    {
        public long m_challangeId;
        public string m_nameId;
        public string m_descriptionId;
        public int m_trackId;
        public float m_targetValue;

        public void SetData(object[] data)
        {
            m_challangeId = Convert.ToInt64(data[0]);
            m_nameId = Convert.ToString(data[1]);
            m_descriptionId = Convert.ToString(data[2]);
            m_trackId = Convert.ToInt32(data[3]);
            m_targetValue = Convert.ToSingle(data[4]);
        }
    }

    /// <summary>
    /// One challenge of the current set, as the profile keeps it.
    /// </summary>
    [DataContract]
    public class Challange
    {
        [DataMember(Name = "arena")]
        public int m_arena;
        [DataMember(Name = "mission")]
        public long m_missionId;
        [DataMember(Name = "start")]
        public float m_startValue;
        [DataMember(Name = "met")]
        public bool m_met;
        [DataMember(Name = "awarded")]
        public bool m_awarded;
        private ChallangeRow m_row;

        public ChallangeRow Row
        {
            get
            {
                if (m_row == null)
                {
                    Mission mission = MissionDB.GetMission(m_missionId);
                    List<ChallangeRow> rows = DIContainer.GetDatabaseService().ExecuteQuery<ChallangeRow>(
                        "SELECT * FROM Challanges WHERE ChallangeId=@p0", mission.ChallangeId);
                    m_row = rows[0];
                }
                return m_row;
            }
        }
    }

    private int m_arena;
    private List<Challange> m_challanges = new List<Challange>();
    private TrackingObserver m_observer;

    public List<Challange> Challanges
    {
        get
        {
            Check();
            return m_challanges;
        }
    }

    /// <summary>
    /// Marks the challenges whose tracks have reached their targets since the last check.
    /// </summary>
    public void Check()
    {
        m_observer.Check();
    }

    public void LoadProgress(int arena)
    {
        m_arena = arena;
        PlayerSave save = DIContainer.GetProfileMgr().CurrentProfile;
        m_challanges = save.Challanges.FindAll(c => c.m_arena == arena);
        if (m_challanges.Count == 0)
        {
            Choose(save);
        }
        Observe(save);
    }

    /// <summary>
    /// Replaces the arena's set with new challenges at the player's current rank.
    /// </summary>
    public void RenewChallanges()
    {
        PlayerSave save = DIContainer.GetProfileMgr().CurrentProfile;
        save.Challanges.RemoveAll(c => c.m_arena == m_arena);
        Choose(save);
        Observe(save);
    }

    /// <summary>
    /// Gives the first three missions of the arena at the player's rank.
    /// </summary>
    private void Choose(PlayerSave save)
    {
        m_challanges = new List<Challange>();
        List<Mission> missions = MissionDB.GetMissionArenaAndRank(m_arena, save.GetRank(m_arena));
        if (missions == null)
        {
            return;
        }
        for (int i = 0; i < missions.Count && i < 3; i++)
        {
            var challange = new Challange();
            challange.m_arena = m_arena;
            challange.m_missionId = missions[i].MissionId;
            challange.m_startValue = save.GetTracker().GetTrack(challange.Row.m_trackId).Value;
            m_challanges.Add(challange);
        }
        save.Challanges.AddRange(m_challanges);
    }

    private void Observe(PlayerSave save)
    {
        m_observer = new TrackingObserver(save.GetTracker());
        for (int i = 0; i < m_challanges.Count; i++)
        {
            Challange challange = m_challanges[i];
            if (!challange.m_met)
            {
                m_observer.AddRule(challange.Row.m_trackId, challange.m_startValue + challange.Row.m_targetValue, Met, i);
            }
        }
    }

    private void Met(int index)
    {
        m_challanges[index].m_met = true;
        Debug.Log("Challange met: " + m_challanges[index].Row.m_nameId);
    }
}
