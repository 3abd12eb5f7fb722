using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Checks the achievements against the profile's tracked values and keeps the reached ones in the
/// profile.
/// </summary>
public class AchievementService
{
    /// <summary>
    /// Row of the Achievements table.
    /// </summary>
    public class AchievementRow : IDatabaseElement
    {
        public long m_achievementId;
        public long m_categoryId;
        public string m_nameId;
        public string m_descriptionId;
        public int m_trackId;
        public float m_targetValue;
        public AchievementTypes m_type;
        public int m_sortPosition;

        public void SetData(object[] data)
        {
            m_achievementId = System.Convert.ToInt64(data[0]);
            m_categoryId = System.Convert.ToInt64(data[1]);
            m_nameId = System.Convert.ToString(data[2]);
            m_descriptionId = System.Convert.ToString(data[3]);
            m_trackId = System.Convert.ToInt32(data[4]);
            m_targetValue = System.Convert.ToSingle(data[5]);
            m_type = (AchievementTypes)System.Convert.ToInt32(data[6]);
            m_sortPosition = System.Convert.ToInt32(data[7]);
        }

        /// <summary>
        /// True when the tracked value is at or past the target in the achievement's direction.
        /// </summary>
        public bool IsReached(float value)
        {
            return m_type == AchievementTypes.LessOrEqualThanTrackValue ? value <= m_targetValue : value >= m_targetValue;
        }
    }

    public AchievementService()
    {
        CheckEnabled = true;
    }

    /// <summary>
    /// While false, CheckAchievements does nothing.
    /// </summary>
    public bool CheckEnabled { get; set; }

    public void CheckAchievements()
    {
        if (!CheckEnabled)
        {
            return;
        }
        PlayerSave save = DIContainer.GetProfileMgr().CurrentProfile;
        bool changed = false;
        foreach (AchievementRow row in DIContainer.GetDatabaseService().ExecuteQuery<AchievementRow>("SELECT * FROM Achievements"))
        {
            int id = (int)row.m_achievementId;
            if (!save.Achievements.HasId(id) && row.IsReached(save.GetTracker().GetTrack(row.m_trackId).Value))
            {
                save.Achievements.EnshureId(id);
                Debug.Log("Achievement reached: " + row.m_nameId);
                changed = true;
            }
        }
        if (changed)
        {
            DIContainer.GetProfileMgr().SaveCurrentProfile();
        }
    }

    /// <summary>
    /// Checks the new profile after the player's profile was replaced.
    /// </summary>
    public void ProfileChanged()
    {
        CheckAchievements();
    }
}
