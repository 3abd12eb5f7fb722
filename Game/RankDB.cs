/*
 * Reads Rank rows, either by id or by arena and rank number, using the same query-and-map pattern
 * as the other lookups. Rank copies a row's values by position into typed fields. RankDB's static
 * methods build the SQL text, run it through the DIContainer database service, and return null
 * when the service is not ready or nothing suitable matches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Rank : IDatabaseElement
{
    private long m_rankId, m_arena, m_rank, m_rewardId;
    private string m_rankName;
    public long RankId
    {
        get { return m_rankId; }
    }
    public long Arena
    {
        get { return m_arena; }
    }
    public long RankNumber
    {
        get { return m_rank; }
    }
    public string RankName
    {
        get { return m_rankName; }
    }
    public long RewardId
    {
        get { return m_rewardId; }
    }
    #region IDatabaseElement Members

    public void SetData(object[] data)
    {
        m_rankId = Convert.ToInt64(data[0]);
        // The second column is the rank number and the third the arena, the reverse of Mission's
        // arena-then-rank order, so the table's columns must follow this order.
        m_rank = Convert.ToInt64(data[1]);
        m_arena = Convert.ToInt64(data[2]);
        m_rankName = Convert.ToString(data[3]);
        m_rewardId = Convert.ToInt64(data[4]);
    }

    #endregion
}

public class RankDB
{
    /// <summary>
    /// Non-positive ids return null; exactly one row is required, otherwise an error is logged and
    /// null returned.
    /// </summary>
    public static Rank GetRank(long rankId)
    {
        if (rankId <= 0)
        {
            return null;
        }

        String query = "SELECT * FROM Rank WHERE RankId=" + rankId;
        
        IDatabaseService dbservice = DIContainer.GetDatabaseService();

        if (dbservice == null)
        {
            Debug.LogWarning("Item DB befor db init. rankId = '" + rankId + "'");
            return null;
        }

        List<Rank> result = dbservice.ExecuteQuery<Rank>(query);

        if (result.Count == 1)
        {
            return result[0];
        }

        Debug.LogError("Cannot load rankId " + rankId + " !");
        return null;
    }
    /// <summary>
    /// Unlike GetRank, it accepts zero and tolerates a null result. When several rows match, it
    /// returns the first as the service ordered them, without logging anything.
    /// </summary>
    public static Rank GetRankArenaAndRank(long arena, long rank)
    {
        if (arena < 0 || rank < 0)
        {
            return null;
        }
        String query = "SELECT * FROM Rank WHERE Arena=" + arena +" AND Rank=" + rank;
        IDatabaseService dbservice = DIContainer.GetDatabaseService();

        if (dbservice == null)
        {
            Debug.LogWarning("Item DB befor db init. Arena = '" + arena + "' Rank = '" + rank + "'");
            return null;
        }
        List<Rank> result = dbservice.ExecuteQuery<Rank>(query);
        if (result == null || result.Count == 0)
        {
            return null;
        }
        else
        {
            return result[0];
        }
    }

}
