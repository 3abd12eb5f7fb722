using System.Collections.Generic;

internal interface IAchievementService
{
    /// <summary>
    /// Returns the achievements that this check finds achieved.
    /// </summary>
    List<Achievement> CheckAllAchievmentsIfAchieved();
    /// <summary>
    /// Gets all achievements currently existing in the database.
    /// </summary>
    /// <returns>A list of all initialized achievements</returns>
    List<Achievement> GetAllAchievements();
    /// <summary>
    /// Initializes the achievement.
    /// </summary>
    /// <args name="achievement">The achievement to initialize</args>
    /// <returns>True if initialization was successful, false if not</returns>
    bool InitializeAchievement(Achievement achievement);
    /// <summary>
    /// Reports any changes to currently saved achievement progress to the social plugin for who knows what reasons - in our case
    /// this has to be called to update the leaderboards
    /// </summary>
    /// <returns>True if changes were reported successfully</returns>
    bool ReportProgressToSocial();
}
