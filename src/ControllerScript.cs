using UnityEngine;

/// <summary>
/// The level being played and the player's progress, which is kept in PlayerPrefs.
/// </summary>
public static class ControllerScript
{
	public static int CURRENT_PLAYING_LEVEL = 1;
	public static int CURRENT_PLAYING_EPISODE = 1;
	public const int TOTAL_NUMBER_OF_LEVELS = 18;		// Levels in an episode
	public const int COINS_TO_SKIP_LEVEL = 100;
	public const int COINS_TO_WIN_A_LEVEL = 50;
	public static int Current_no_of_strokes = 0;

	// The highest unlocked level of the current episode.
	public static int getMaximumUnlockLevel ()
	{
		return PlayerPrefs.GetInt ("MaximumUnlockLevel" + CURRENT_PLAYING_EPISODE, 1);
	}

	public static void setMaximumUnlockLevel (int level)
	{
		PlayerPrefs.SetInt ("MaximumUnlockLevel" + CURRENT_PLAYING_EPISODE, level);
	}

	public static int getMaximumUnlockEpisode ()
	{
		return PlayerPrefs.GetInt ("MaximumUnlockEpisode", 1);
	}

	public static float getCoins ()
	{
		return PlayerPrefs.GetFloat ("Coins", 0);
	}

	public static void updateCoins (float coins)
	{
		PlayerPrefs.SetFloat ("Coins", coins);
	}

	// Raised by GameConstants.recordAMatchComplete.
	public static int totalNumberOfMatchesPlayed ()
	{
		return PlayerPrefs.GetInt ("TotalNumberOfMatchesPlayed", 0);
	}

	public static void LoadGamePlayScene ()
	{
		Application.LoadLevel ("GamePlay");
	}

	public static void submitScoreToLeaderBoard (long score, string leaderboardId)
	{
		Social.ReportScore (score, leaderboardId, success => Debug.Log ("score reported: " + success));
	}

	public static void userHasRatedApp ()
	{
		PlayerPrefs.SetInt ("UserHasRatedApp", 1);
	}
}
