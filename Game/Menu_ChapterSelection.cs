/*
 * Builds the chapter list once on start: it queries every chapter ordered by SortPosition,
 * instantiates one blueprint per chapter under the grid, passes the chapter to its
 * ChapterItemDisplay, and hooks its drag component to the grid's UIDraggablePanel.
 */
using UnityEngine;

public class Menu_ChapterSelection : MonoBehaviour
{
    [SerializeField]
    private UIGrid m_chapterRoot;

    [SerializeField]
    private GameObject m_chapterBlueprint;


    private void Start()
    {
        const string QUERY = "SELECT * FROM Chapters ORDER BY SortPosition ASC";
        var rootTransform = m_chapterRoot.transform;
        var panel = rootTransform.GetComponent<UIDraggablePanel>();  

        var databaseService = DIContainer.GetDatabaseService();
        var chapters = databaseService.ExecuteQuery<LevelService.Chapter>(QUERY);

        foreach (var chapter in chapters)
        {
            var instance = Instantiate(m_chapterBlueprint) as GameObject;
            instance.transform.parent = rootTransform;
            var levelDisplay = instance.GetComponent<ChapterItemDisplay>();

            if (levelDisplay != null)
            {
                levelDisplay.SetData(chapter);
            }

            var drag = instance.GetComponent<UIDragPanelContents>();

            // Either component may be missing; the item is still added, just without data or drag
            // scrolling.
            if (drag != null && panel != null)
            {
                drag.draggablePanel = panel;
            }
        }
        // Called once after every item is parented, so the grid lays them all out in one pass.
        m_chapterRoot.Reposition();
    }
}
