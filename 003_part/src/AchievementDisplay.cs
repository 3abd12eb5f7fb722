using UnityEngine;

/// <summary>
/// One achievement of the achievements list.
/// </summary>
public class AchievementDisplay : MonoBehaviour
{
    public void SetData(AchievementService.AchievementRow row)
    {
        throw new System.NotImplementedException();
    }
}
