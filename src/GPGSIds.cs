/// <summary>
/// Holds leaderboard ID strings for the two endless modes as compile-time constants.
/// </summary>
public static class GPGSIds {
 
	
	// ids for leaderboards
	public const string leaderboard_endless_hockey = "YOUR_LEADERBOARD_ENDLESS_HOCKEY_ID";
	public const string leaderboard_endless_shootout = "YOUR_LEADERBOARD_ENDLESS_SHOOTOUT_ID";
}
