/*
 * Builds a scrolling achievements list from the database, with one row for each category followed
 * by rows for its achievements, all children of one UIGrid. FillAcivements queries the categories
 * ordered by SortPosition. For each category it adds a category row and then calls FillCategory,
 * which adds that category's achievements. A counter shared by ref gives every row a zero-padded
 * three-digit name prefix in the order the rows are added. MenuShow shows the back button and,
 * outside the editor, runs the achievement check.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Menu_ Achievements.
/// </summary>
public class Menu_Achievements : MonoBehaviour 
{
	[SerializeField] private GameObject m_blueprintCategory;
	[SerializeField] private GameObject m_blueprintAcivement;
	[SerializeField] private UIGrid m_list;

	void Start()
	{
		// in editor fill list after 1 second
		if(Application.isEditor == true)
		{
			// needed since in editor dbs do not work without playmode
			Invoke("FillAcivements", 1);
		}
		else
		{
			this.FillAcivements();	
		}
	}

	private void MenuShow()
	{
		BloodIncGUIUtil.StaticShowBack();
		
		if(Application.isEditor == false)
		{
			DIContainer.GetAchievementService().CheckAchievements();
		}
	}
	
	/// <summary>
	/// Row type filled from a query result by column position: id, name key, sort position.
	/// </summary>
	public class AchievementCategoryRow : IDatabaseElement
	{
		public long m_categoryId;
		public string m_nameId;
		public int m_sortPosition;
		
		public void SetData(object[] data)
		{
			this.m_categoryId = System.Convert.ToInt64(data[0]);
			this.m_nameId = System.Convert.ToString(data[1]);
			this.m_sortPosition = System.Convert.ToInt32(data[2]);
		}
	}
  
	/// <summary>
	/// Fills the acivements list.
	/// </summary>
	private void FillAcivements()
	{
		IDatabaseService db = DIContainer.GetDatabaseService();

		Transform root = this.m_list.transform;
		UIDraggablePanel draggablePanel = root.GetComponent<UIDraggablePanel>();
		
		int sortPosition = 0;
		
		string query = "SELECT * FROM AchievementCategory ORDER BY SortPosition ASC";
		
		IList<AchievementCategoryRow> categories = db.ExecuteQuery<AchievementCategoryRow>(query);
		
		foreach(AchievementCategoryRow r in categories)
		{
			GameObject blueprint = Instantiate(this.m_blueprintCategory) as GameObject;
			
			// Parented to the grid so that Reposition lays it out.
			blueprint.transform.parent = root;
		
			// The counter is shared with FillCategory, e.g. a category at 000, its two
			// achievements at 001 and 002, and the next category at 003.
			blueprint.name = sortPosition.ToString("000")+"_"+r.m_nameId;
		
			AchievementCategoryDisplay display = blueprint.GetComponent<AchievementCategoryDisplay>();
			display.SetData(r);

			// link to root, otherwise movedistance wont work
			UIDragObject dragObject = blueprint.GetComponent<UIDragObject>();
			if (dragObject != null)
			{
				// Points dragging at the grid root instead of the row itself.
				dragObject.target = root;
			}

			UIDragPanelContents dragPanel = blueprint.GetComponent<UIDragPanelContents>();
			if (dragPanel != null && draggablePanel != null)
			{
				dragPanel.draggablePanel = draggablePanel;
			}
		 
			sortPosition++;
			
			// Passed by ref so the numbering carries on after this category's achievements.
			FillCategory(r, root, db, ref sortPosition);	
		}
		
		// Laid out once, after all rows have been added.
		this.m_list.Reposition();
	}
 
	private void FillCategory(AchievementCategoryRow categoryInfo, Transform rootTrans,
		IDatabaseService db, ref int sortPosition)
	{
		UIDraggablePanel draggablePanel = rootTrans.GetComponent<UIDraggablePanel>();

		// Selects only the achievements of this category, ordered by their own SortPosition.
		string query = "SELECT * FROM Achievements WHERE AchievementCategoryId = '" +
			categoryInfo.m_categoryId.ToString()+"' ORDER BY SortPosition ASC";

		IList<AchievementService.AchievementRow> achievements = db.ExecuteQuery<AchievementService.AchievementRow>(query);
		
		foreach(AchievementService.AchievementRow row in achievements)
		{
			GameObject blueprint = Instantiate(this.m_blueprintAcivement) as GameObject;
			
			blueprint.transform.parent = rootTrans;
		
			blueprint.name = sortPosition.ToString("000")+"_"+row.m_nameId;
				
			AchievementDisplay display = blueprint.GetComponent<AchievementDisplay>();
			display.SetData(row);

			// link to root, otherwise movedistance wont work
			UIDragObject dragObject = blueprint.GetComponent<UIDragObject>();
			if (dragObject != null)
			{
				dragObject.target = rootTrans;
			}
				
			UIDragPanelContents dragPanel = blueprint.GetComponent<UIDragPanelContents>();
			if (dragPanel != null && draggablePanel != null)
			{
				dragPanel.draggablePanel = draggablePanel;
			}
			
			sortPosition++;
		}
	}
}
