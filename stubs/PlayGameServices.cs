// Stand-in for the Google Play Game Services plug-in: calls are logged, and authenticate signs the
// player in.
using UnityEngine;

public class PlayGameServices {
	public static bool signedIn;

	public static bool isSignedIn() {
		return signedIn;
	}

	public static void authenticate() {
		Debug.Log("PlayGameServices.authenticate");
		signedIn = true;
	}

	public static void showAchievements() {
		Debug.Log("PlayGameServices.showAchievements");
	}

	public static void showLeaderboard(string leaderboardId, GPGLeaderboardTimeScope timeScope) {
		Debug.Log("PlayGameServices.showLeaderboard " + leaderboardId + " " + timeScope);
	}

	public static void submitScore(string leaderboardId, long score) {
		Debug.Log("PlayGameServices.submitScore " + leaderboardId + " " + score);
	}

	public static void unlockAchievement(string achievementId) {
		Debug.Log("PlayGameServices.unlockAchievement " + achievementId);
	}
}
