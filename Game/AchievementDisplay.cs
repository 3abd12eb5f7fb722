using ChBgLib.Text;
using UnityEngine;

/// <summary>
/// One achievement of the achievements list; its done mark shows whether the profile reached it,
/// again each time the list is shown.
/// </summary>
public class AchievementDisplay : MonoBehaviour
{
    [SerializeField]
    private UILabel m_name;
    [SerializeField]
    private UILabel m_description;
    [SerializeField]
    private GameObject m_done;

    private AchievementService.AchievementRow m_row;

    public void SetData(AchievementService.AchievementRow row)
    {
        m_row = row;
        m_name.text = LocaHelper.Tr(row.m_nameId);
        m_description.text = LocaHelper.Tr(row.m_descriptionId);
        MenuShow();
    }

    void MenuShow()
    {
        if (m_row != null)
        {
            m_done.SetActiveRecursively(DIContainer.GetProfileMgr().CurrentProfile.Achievements.HasId((int)m_row.m_achievementId));
        }
    }
}
