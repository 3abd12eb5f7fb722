/// <summary>
/// Reward kinds, followed by ScoreType, which has the single value EnemyKilled.
/// </summary>
public enum RewardType
{
    Item,
    CashIngame,
    Prestige
}




public enum ScoreType
{
    EnemyKilled
}
