/// <summary>
/// Contract for an achievement and leaderboard backend. Initialize takes a config that carries
/// achievement and leaderboard file paths. The underscored members then authenticate, report scores
/// or achievement progress by integer index, resend data and open native views.
/// </summary>
public interface IAchievementWrapper
{
    void Initialize(ISocialPluginWithLeaderboardAndAchievementsConfig config);

    void _ReAuthenticate();

    bool _ConnectToSocialPlugin();

    bool _IsUserAuthenticated();

    void _ReportScore(int score, int index);

    bool _IsAvailable();

    void _ShowAchievements();

    void _ShowLeaderboardWithTimeScopeAndCategory(int scope, int index);

    void _ReportAchievement(int index, float progress);

    void _ResendAchievements();

    void _ResendScore();

    void _ShowDashboard();
}
