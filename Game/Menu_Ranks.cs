/*
 * Builds a scrolling list of prestige ranks. Every Prestige row, in ascending PrestigeRequired
 * order, gets a copy of the blueprint parented under the grid, filled through PrestigeDisplay and
 * wired to drag the grid and its draggable panel. Reposition then lays out the grid after all
 * entries exist.
 */
using UnityEngine;
using System.Collections.Generic;

public class Menu_Ranks : MonoBehaviour
{
	[SerializeField] GameObject m_blueprint;
	[SerializeField] UIGrid m_list;
	
	void Start () 
	{
		FillRanks();
	}
	
	void FillRanks()
	{
		IDatabaseService dbService = DIContainer.GetDatabaseService();
		
		Transform root = m_list.transform;
		UIDraggablePanel panel = root.GetComponent<UIDraggablePanel>();
		string sql = "SELECT * FROM Prestige ORDER BY PrestigeRequired ASC";
		IList<Prestige> ranks = dbService.ExecuteQuery<Prestige>(sql);
		
		foreach(Prestige rank in ranks)
		{
			GameObject newEntry = Instantiate(m_blueprint) as GameObject;
			newEntry.transform.parent = root;
			// The level is zero-padded to three digits, so level 7 with NameId "x" gives "007_x".
			newEntry.name = rank.Level.ToString("000") + "_" + rank.NameId;
			
			PrestigeDisplay display = newEntry.GetComponent<PrestigeDisplay>();
			display.SetData(rank);

			UIDragObject uidrag = newEntry.GetComponent<UIDragObject>();
			if(uidrag != null)
			{
				uidrag.target = root;
			}
			
			UIDragPanelContents contents = newEntry.GetComponent<UIDragPanelContents>();
			if (contents != null && panel != null)
			{
				contents.draggablePanel = panel;
			}
		}
		
		m_list.Reposition();
	}
}
