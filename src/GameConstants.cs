using UnityEngine;

/// <summary>
/// What the level just played left behind for the menus.
/// </summary>
public static class GameConstants
{
	public static int Diamondspick = 0;			// Diamonds picked in the level just played
	public const int DiamondsaddedCoin = 5;		// Coins each diamond adds

	public static void recordAMatchComplete ()
	{
		PlayerPrefs.SetInt ("TotalNumberOfMatchesPlayed", ControllerScript.totalNumberOfMatchesPlayed () + 1);
	}
}
