using UnityEngine;

/// <summary>
/// A level node on the world map, linked to the next level, its arena and its shortcut.
/// </summary>
public class MenuLevel : MonoBehaviour
{
    [SerializeField]
    private int m_itemId;
    [SerializeField]
    private int m_levelNr;
    [SerializeField]
    private int m_chapterId;
    [SerializeField]
    private MenuLevel m_nextLevel;
    [SerializeField]
    private MenuLevel m_arena;
    [SerializeField]
    private MenuLevel m_shortcut;
    [SerializeField]
    private int m_unlockWeaponItemId;

    public int ItemId
    {
        get { return m_itemId; }
    }

    public int LevelNr
    {
        get { return m_levelNr; }
    }

    public int ChapterId
    {
        get { return m_chapterId; }
    }

    public MenuLevel NextLevel
    {
        get { return m_nextLevel; }
    }

    public MenuLevel Arena
    {
        get { return m_arena; }
    }

    public MenuLevel Shortcut
    {
        get { return m_shortcut; }
    }

    public int UnlockWeaponItemId
    {
        get { return m_unlockWeaponItemId; }
    }

    /// <summary>
    /// The arena index (0 to 2) of this node's level, or -1 when it is no arena. A node without an
    /// item of its own, like the one of the challenges menu, stands for the arena about to start,
    /// else for the level last played.
    /// </summary>
    public int Level()
    {
        Item item;
        if (m_itemId > 0)
        {
            item = DIContainer.GetItemDb().GetItem(m_itemId);
        }
        else
        {
            string name = Menu_Challenges.TargetLevelName;
            item = DIContainer.GetLevelService().GetLevelByName(string.IsNullOrEmpty(name) ? DIContainer.GetMatchService().LevelName : name);
        }
        return item != null && item.ProgressGroup == ArenaProgressGroup ? item.Level - 1 : -1;
    }

    /// <summary>
    /// The progress group of the arena levels.
    /// </summary>
    public const int ArenaProgressGroup = 410;
}
