/// <summary>
/// The rewards given on rank up.
/// </summary>
public class RewardService
{
    /// <summary>
    /// One reward row.
    /// </summary>
    public class Reward
    {
        public string AssetInfo
        {
            get { throw new System.NotImplementedException(); }
        }

        public int Count
        {
            get { throw new System.NotImplementedException(); }
        }
    }

    public void Init()
    {
        throw new System.NotImplementedException();
    }

    public Reward GetReward(int id)
    {
        throw new System.NotImplementedException();
    }
}
