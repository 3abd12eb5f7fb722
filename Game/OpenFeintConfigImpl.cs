/*
 * Supplies fixed strings for the social plugin's app name, key, secret and id, plus the names of
 * the achievement and leaderboard ID files.
 */
using UnityEngine;
class OpenFeintConfigImpl : ISocialPluginConfig, ISocialPluginWithLeaderboardAndAchievementsConfig {
	public string AppName{
		get {
			return "Happy Hills";
		}
	}

	public string AppKey {
		get {
			return "YOUR_OPENFEINT_APP_KEY";
		}
	}

	public string AppSecret{
		get { 
			return "YOUR_OPENFEINT_APP_SECRET";
		}
	}

	public string AppId{
		get {
			return "YOUR_OPENFEINT_APP_ID";
		}

	}

	public string PathAchievementFile{
		get {
			return "achievementsID_Lanvanex";
		}
	}

	public string PathLeaderboardFile{
		get {
			return "leaderboardID_Lanvanex";
		}
	}

}
