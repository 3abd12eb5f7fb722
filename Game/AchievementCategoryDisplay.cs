using ChBgLib.Text;
using UnityEngine;

/// <summary>
/// One achievement category of the achievements list.
/// </summary>
public class AchievementCategoryDisplay : MonoBehaviour
{
    [SerializeField]
    private UILabel m_name;

    public void SetData(Menu_Achievements.AchievementCategoryRow row)
    {
        m_name.text = LocaHelper.Tr(row.m_nameId);
    }
}
