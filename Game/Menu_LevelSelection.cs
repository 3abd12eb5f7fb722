/*
 * Rebuilds the level screen every time it is shown: it destroys the old level entries, fills the
 * labels from the active chapter, creates one LevelDisplay per level of that chapter and draws a
 * spline path through their positions in list order.
 */
using UnityEngine;

public class Menu_LevelSelection : MonoBehaviour
{
    [SerializeField]
    private UILabel m_name;
    [SerializeField]
    private UILabel m_description;
    [SerializeField]
    private UILabel m_story;
    [SerializeField]
    private Transform m_levelRoot;

    [SerializeField]
    private GameObject m_levelBlueprint;

    [SerializeField]
    private RageSpline m_path;    

    private void MenuShow()
    {
        while (m_levelRoot.childCount > 0)
        {
            var child = m_levelRoot.GetChild(0);
            // Destroy is deferred to the end of the frame, so unparenting first is what makes
            // childCount drop and lets the loop end.
            child.parent = null;
            Destroy(child.gameObject);
        }

        var service = DIContainer.GetLevelService();
        var chapter = service.ActiveChapter;

        if (m_name != null)
        {
            m_name.text = ChBgLib.Text.LocaHelper.Tr(chapter.NameId);
        }

        if (m_description != null)
        {
            m_description.text = ChBgLib.Text.LocaHelper.Tr(chapter.DescriptionId);
        }

        // The story is optional; an empty StoryId leaves the label's previous text in place.
        if (m_story != null && !string.IsNullOrEmpty(chapter.StoryId))
        {
            m_story.text = ChBgLib.Text.LocaHelper.Tr(chapter.StoryId);
        }

        m_path.ClearPoints();

        foreach (var level in service.ListChapterLevel(chapter))
        {
            var instance = Instantiate(m_levelBlueprint) as GameObject;
            var root = instance.transform;
            root.parent = m_levelRoot;
            var levelDisplay = instance.GetComponent<LevelDisplay>();
            levelDisplay.SetData(level);
            // Appended at the current point count, so each level adds the next point at its own
            // world position.
            m_path.AddPointWorldSpace(m_path.GetPointCount(), root.position, new Vector3(80,0,0));
        }

        // Run once, after every point has been added.
        m_path.RefreshMesh();
    }
}
