using System.Collections.Generic;
using ChBgLib.Text;
using UnityEngine;

/// <summary>
/// One chapter entry of the chapter list and of the world map. A click makes its chapter the one
/// that the level list shows; its command button works only while the chapter is unlocked.
/// </summary>
public class ChapterItemDisplay : MonoBehaviour
{
    [SerializeField]
    private UILabel m_name;
    [SerializeField]
    private UILabel m_description;
    [SerializeField]
    private int m_levelsPerChapter;
    [SerializeField]
    private MenuLevel m_firstLevel;

    private LevelService.Chapter m_chapter;

    public int LevelsPerChapter
    {
        get { return m_levelsPerChapter; }
    }

    public MenuLevel FirstLevel
    {
        get { return m_firstLevel; }
    }

    public void SetData(LevelService.Chapter chapter)
    {
        m_chapter = chapter;
        LevelService service = DIContainer.GetLevelService();
        m_levelsPerChapter = new List<Item>(service.ListChapterLevel(chapter)).Count;
        if (m_name != null)
        {
            m_name.text = LocaHelper.Tr(chapter.NameId);
        }
        if (m_description != null)
        {
            m_description.text = LocaHelper.Tr(chapter.DescriptionId);
        }
        MenuCommand button = GetComponent<MenuCommand>();
        if (button != null)
        {
            button.enabled = service.IsChapterUnlocked(chapter);
        }
    }

    void OnClick()
    {
        if (m_chapter != null)
        {
            DIContainer.GetLevelService().ActiveChapter = m_chapter;
        }
    }
}
