/// <summary>
/// Holds the string identifiers for one achievement and one leaderboard as compile-time constants.
/// </summary>
public static class GPGSIds {
	public const string achievement_pass_level_1 = "ACHIEVEMENT_ID_PLACEHOLDER";
	public const string leaderboard_fish_hunter_bird_scoreboard = "LEADERBOARD_ID_PLACEHOLDER";
}
