/// <summary>
/// Social plugin config extended with file paths for achievement and leaderboard definitions, as
/// taken by IAchievementWrapper.Initialize.
/// </summary>
public interface ISocialPluginWithLeaderboardAndAchievementsConfig : ISocialPluginConfig
{
    string PathAchievementFile { get; }
    string PathLeaderboardFile { get; }
}
