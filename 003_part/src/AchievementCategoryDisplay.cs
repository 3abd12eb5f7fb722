using UnityEngine;

/// <summary>
/// One achievement category of the achievements list.
/// </summary>
public class AchievementCategoryDisplay : MonoBehaviour
{
    public void SetData(Menu_Achievements.AchievementCategoryRow row)
    {
        throw new System.NotImplementedException();
    }
}
