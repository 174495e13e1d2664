/// <summary>
/// Play Game Services ids: the leaderboard and one achievement a level.
/// </summary>
public class GSConfig {
	
	public const string LB_1 = "leaderboard_total_score";
	public static string[] levelAchievements = {"achievement_level_1", "achievement_level_2", "achievement_level_3", "achievement_level_4", "achievement_level_5", "achievement_level_6", "achievement_level_7", "achievement_level_8", "achievement_level_9", "achievement_level_10"};
	
	/// <summary>
	/// Unlocks the achievement of every level below mynewmeu.LevelNum.
	/// </summary>
	public static void checkAchievments(){
		for(int i = 1; i < mynewmeu.LevelNum && i <= levelAchievements.Length; i++){
			PlayGameServices.unlockAchievement(levelAchievements[i - 1]);
		}
	}
}
