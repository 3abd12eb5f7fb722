using UnityEngine;

/// <summary>
/// One chapter entry of the chapter list and of the world map.
/// </summary>
public class ChapterItemDisplay : MonoBehaviour
{
    [SerializeField]
    private int m_levelsPerChapter;
    [SerializeField]
    private MenuLevel m_firstLevel;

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
        throw new System.NotImplementedException();
    }
}
