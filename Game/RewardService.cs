/*
 * Caches reward rows in a dictionary keyed by reward id. Init asks the database service for every
 * row of the Rewards table, each row filling a Reward through SetData, and must run before
 * GetReward; calling it again reloads the cache.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The rewards given on rank up, read from the Rewards table.
/// </summary>
public class RewardService
{
    /// <summary>
    /// One reward row.
    /// </summary>
    public class Reward : IDatabaseElement
    {
        private int m_rewardId;
        private RewardType m_type;
        private string m_assetInfo;
        private int m_count;
        private int m_itemId;

        public int RewardId
        {
            get { return m_rewardId; }
        }

        public RewardType Type
        {
            get { return m_type; }
        }

        public string AssetInfo
        {
            get { return m_assetInfo; }
        }

        public int Count
        {
            get { return m_count; }
        }

        public int ItemId
        {
            get { return m_itemId; }
        }

        /// <summary>
        /// Columns are read by position: id, type, asset info, count, item id; a row with fewer
        /// than five values throws.
        /// </summary>
        public void SetData(object[] data)
        {
            m_rewardId = System.Convert.ToInt32(data[0]);
            // The integer is cast without checking, so an unknown number gives an enum value
            // without a name.
            m_type = (RewardType)System.Convert.ToInt32(data[1]);
            m_assetInfo = System.Convert.ToString(data[2]);
            m_count = System.Convert.ToInt32(data[3]);
            m_itemId = System.Convert.ToInt32(data[4]);
        }
    }

    private readonly Dictionary<int, Reward> m_rewards = new Dictionary<int, Reward>();

    public void Init()
    {
        m_rewards.Clear();
        foreach (Reward reward in DIContainer.GetDatabaseService().ExecuteQuery<Reward>("SELECT * FROM Rewards"))
        {
            // A duplicated id keeps the last row read.
            m_rewards[reward.RewardId] = reward;
        }
    }

    public Reward GetReward(int id)
    {
        Reward reward;
        if (!m_rewards.TryGetValue(id, out reward))
        {
            Debug.LogError("Cannot load reward " + id + " !");
        }
        // An unknown id logs an error and returns null instead of throwing.
        return reward;
    }
}
