using UnityEngine;

/// <summary>
/// Menu_ arena selection.
/// Creates the menu for the arena selection
/// </summary>
public class Menu_ArenaSelection : MonoBehaviour 
{
	[SerializeField] private UIGrid m_arenaRoot;
	[SerializeField] private GameObject m_arenaBlueprint;
	/// <summary>
	/// Only levels in this progress group are listed as arenas.
	/// </summary>
	[SerializeField] private int m_progressGroup = MenuLevel.ArenaProgressGroup; // only this group will be queried

	private void Start()
	{
		Transform root = this.m_arenaRoot.transform;

		UIDraggablePanel draggablePanel = root.GetComponent<UIDraggablePanel>();

		LevelService levelservice = DIContainer.GetLevelService();

		// list all levels in arena_group
		foreach(Item item in levelservice.ListChapterLevel(this.m_progressGroup))
		{
			// create blueprint
			GameObject blueprint = Instantiate(this.m_arenaBlueprint) as GameObject;
			
			// attach to parent
			blueprint.transform.parent = root;
			
			// has all the information
			LevelDisplay display = blueprint.GetComponent<LevelDisplay>();
			
			// initialize display
			if (display != null)
			{
				// needed for the OnMenuCommand function
				display.Command = "StartArena"; 
				
				// Set after Command, because SetData assigns the button values right away using
				// the command.
				display.SetData(item);	
			}
	
			// sort out the drag-events
			UIDragPanelContents dragPanel = blueprint.GetComponent<UIDragPanelContents>();
	
			if (dragPanel != null && draggablePanel != null)
			{
				dragPanel.draggablePanel = draggablePanel;
			}
		}
		
		// Called once after every arena item is added, so the grid lays out the full list.
		this.m_arenaRoot.Reposition();
	}

	/// <summary>
	/// Runs the arena.
	/// </summary>
	private void RunArena(string name)
	{
	}
}
