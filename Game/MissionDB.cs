/*
 * Reads Mission rows from the Missions table, either one by id or all rows for an arena and rank.
 * Mission copies a row's values into typed fields by column position. MissionDB's static methods
 * build the SQL text and run it through the DIContainer database service, returning null when that
 * service is not ready.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Mission : IDatabaseElement
{
    private long m_missionId, m_arena, m_rank, m_challangeId, m_inGamePrice;
    public long MissionId
    {
        get { return m_missionId; }
    }
    public long Arena
    {
        get { return m_arena; }
    }
    public long Rank
    {
        get { return m_rank; }
    }
    public long ChallangeId
    {
        get { return m_challangeId; }
    }
    public long InGamePrice
    {
        get { return m_inGamePrice; }
    }
    #region IDatabaseElement Members

    /// <summary>
    /// Columns are read by position: id, arena, rank, challange id, in-game price. The table's
    /// column order must match, and a row with fewer than five values throws.
    /// </summary>
    public void SetData(object[] data)
    {
        m_missionId = Convert.ToInt64(data[0]);
        m_arena = Convert.ToInt64(data[1]);
        m_rank = Convert.ToInt64(data[2]);
        m_challangeId = Convert.ToInt64(data[3]);
        m_inGamePrice = Convert.ToInt64(data[4]);
    }

    #endregion
}

public class MissionDB
{

    /// <summary>
    /// Ids of zero or below return null without a query. Only exactly one matching row is returned;
    /// zero or several log an error and return null.
    /// </summary>
    public static Mission GetMission(long missionId)
    {
        if (missionId <= 0)
        {
            return null;
        }

        String query = "SELECT * FROM Missions WHERE MissionId=" + missionId;      
        IDatabaseService dbservice = DIContainer.GetDatabaseService();

        if (dbservice == null)
        {
            Debug.LogWarning("Item DB befor db init. missionId = '" + missionId + "'");
            return null;
        }

        List<Mission> result = dbservice.ExecuteQuery<Mission>(query);

        if (result.Count == 1)
        {
            return result[0];
        }

        Debug.LogError("Cannot load missionId " + missionId + " !");
        return null;
    }

    /// <summary>
    /// Zero is accepted for arena and rank, unlike the id check above. The list is returned as-is,
    /// so no match gives an empty list, not null.
    /// </summary>
    public static List<Mission> GetMissionArenaAndRank(long arena, long rank)
    {
        if (arena < 0 || rank < 0)
        {
            return null;
        }

        String query = "SELECT * FROM Missions WHERE Arena=" + arena + " AND Rank=" + rank;
        IDatabaseService dbservice = DIContainer.GetDatabaseService();

        if (dbservice == null)
        {
            Debug.LogWarning("Item DB befor db init. Arena = '" + arena + "' Rank = '" + rank + "'");
            return null;
        }

        return dbservice.ExecuteQuery<Mission>(query);
    }

}
