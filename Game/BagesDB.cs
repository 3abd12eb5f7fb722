/*
 * Loads the three badge score thresholds for one level from the Bages table through the database
 * service. GetBages builds the query and runs it with BageData as the row type, then returns the
 * single matching row, or null.
 */
using UnityEngine;
using System.Collections.Generic;

public class BagesDB 
{	
	/// <summary>
	/// Row type for the Bages table. SetData reads the columns by position, so the row must list
	/// id, level id, then the three scores in that order.
	/// </summary>
	public class BageData : IDatabaseElement
	{
		public BageData ()
		{
		}
		
		private long m_Id;
		private long m_levelId;//id of level
		public long m_bage1Score;
		public long m_bage2Score;
		public long m_bage3Score;

		public void SetData(object[] data)
		{
			int idx = 0;
			m_Id 		    = System.Convert.ToInt64  (data[idx++]);
			m_levelId 		= System.Convert.ToInt64  (data[idx++]);
			m_bage1Score	= System.Convert.ToInt64  (data[idx++]);
			m_bage2Score	= System.Convert.ToInt64  (data[idx++]);
			m_bage3Score	= System.Convert.ToInt64  (data[idx++]);
		}
	}
	
	/// <summary>
	/// Returns null in three cases: for ids of zero or below, while the database service is still
	/// unavailable, and when the query yields no rows or more than one.
	/// </summary>
	public BageData GetBages(long levelItemId)
	{
		if(levelItemId <= 0)
		{
			return null;
		}
		string sqlCommand = "SELECT * FROM Bages WHERE LevelId=" + levelItemId;
		
		IDatabaseService database = DIContainer.GetDatabaseService();
		if(database == null)
		{
			Debug.LogWarning("Item DB befor db init. LevelId = '" + levelItemId + "'");  
			return null;
		}
		
		List<BageData> list = database.ExecuteQuery<BageData>(sqlCommand);
		if(list.Count == 1)
		{
			return list[0];
		}
		Debug.LogError("Cannot load levelItemId " + levelItemId + " !");
		return null;
		
	}
}
