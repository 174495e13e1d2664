// Stand-in for the Play Game Services plug-in's leaderboard time scope.
public enum GPGLeaderboardTimeScope {
	AllTime
}
