/// <summary>
/// Checks the achievements against the profile's tracked values.
/// </summary>
public class AchievementService
{
    /// <summary>
    /// Row of the Achievements table.
    /// </summary>
    public class AchievementRow : IDatabaseElement
    {
        public string m_nameId;

        public void SetData(object[] data)
        {
            throw new System.NotImplementedException();
        }
    }

    public bool CheckEnabled { get; set; }

    public void CheckAchievements()
    {
        throw new System.NotImplementedException();
    }

    public void ProfileChanged()
    {
        throw new System.NotImplementedException();
    }
}
