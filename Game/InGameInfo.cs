using UnityEngine;

/// <summary>
/// The in-match info display: the level's name and the score, reset as a level begins.
/// </summary>
public class InGameInfo : MonoBehaviour
{
    public static InGameInfo instance;

    [SerializeField]
    private UILabel m_levelName;
    [SerializeField]
    private UILabel m_score;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    public void DoReset()
    {
        Item level = DIContainer.GetLevelService().GetLevelByName(DIContainer.GetMatchService().LevelName);
        m_levelName.text = level != null ? ChBgLib.Text.LocaHelper.Tr(level.NameId) : string.Empty;
        m_score.text = "0";
    }
}
