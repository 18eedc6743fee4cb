/*
 * Drives the lose, pause, win and rating menus through the host's typed "open" and "click" lines,
 * and checks both the text each step prints and the static progress it leaves behind. Each test
 * starts from the scene and cleared preferences that SceneTest's constructor builds. Later calls
 * within one test share that scene, so their assertions depend on the state earlier steps left,
 * such as how many times the win menu has opened.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void LoseMenuStartsAndItsButtonsWork ()
	{
		// Opening the lose menu by itself prints the recording, controller, ad and sound steps,
		// and the buttons below are clicked on that open menu.
		string shown = Run ("open LoseMenuListener");
		Assert.Contains ("Everyplay: recording stopped", shown);
		Assert.Contains ("Hidden controller", shown);
		Assert.Contains ("Unity Ads: video shown", shown);
		Assert.Contains ("Played sound levelFailed", shown);
		Assert.Contains ("Instantiated Dialogues/CanvasGetCoinsDialogue", Run ("click SkipLevel"));
		Assert.Contains ("Loaded scene GamePlay", Run ("click playAgainButtonCLicked"));
		Assert.Contains ("Loaded scene MainMenu", Run ("open LoseMenuListener", "click mainMenuButtonCLicked"));
	}

	[Fact]
	public void SkipLevelBranches ()
	{
		int last = ControllerScript.TOTAL_NUMBER_OF_LEVELS;
		// With levels up to 3 unlocked, skipping level 2 needs no coins, loads GamePlay and moves
		// the current level to 3.
		ControllerScript.setMaximumUnlockLevel (3);
		Assert.Contains ("Loaded scene GamePlay", Skip (2, 0));
		Assert.Equal (3, ControllerScript.CURRENT_PLAYING_LEVEL);
		// At the highest unlocked level, 100 coins show Toast1 and leave the count at 100, while
		// 30 coins open the get-coins dialog with a shortfall of 70 stored.
		Assert.Contains ("Instantiated SubMenus/Toast1", Skip (3, 100));
		Assert.Equal (100, ControllerScript.getCoins ());
		Assert.Contains ("Instantiated Dialogues/CanvasGetCoinsDialogue", Skip (3, 30));
		Assert.Equal (70, GetCoinsDIalogScript.coinsRequiredToUnlock);
		// On the last level, 100 coins complete the episode and 40 coins leave a shortfall of 60;
		// with no coins and a second episode unlocked, the skip returns to the main menu.
		Assert.Contains ("Instantiated SubMenus/CanvasEpisodeCompleted", Skip (last, 100));
		Assert.Contains ("Instantiated Dialogues/CanvasGetCoinsDialogue", Skip (last, 40));
		Assert.Equal (60, GetCoinsDIalogScript.coinsRequiredToUnlock);
		PlayerPrefs.SetInt ("MaximumUnlockEpisode", 2);
		Assert.Contains ("Loaded scene MainMenu", Skip (last, 0));
	}

	/// <summary>
	/// Calls SkipLevel directly on a new LoseMenuListener instead of through a typed click, and
	/// returns what it printed.
	/// </summary>
	private string Skip (int level, float coins)
	{
		ControllerScript.CURRENT_PLAYING_LEVEL = level;
		ControllerScript.updateCoins (coins);
		return Printed (new GameObject ("LoseMenu").AddComponent<LoseMenuListener> ().SkipLevel);
	}

	[Fact]
	public void PauseMenuStartsAndItsButtonsWork ()
	{
		string shown = Run ("open PauseMenuListener");
		Assert.Contains ("Hidden controller", shown);
		Assert.Contains ("Reported score 0", shown);
		Assert.Contains ("AdMob: interstitial shown", shown);
		// Set to zero first, so the check after the click proves Resume puts the time scale back
		// to 1.
		Time.timeScale = 0;
		shown = Run ("click ResumeButtonClicked");
		Assert.Contains ("Everyplay: recording resumed", shown);
		Assert.Contains ("Shown controller", shown);
		Assert.Contains ("Destroyed PauseMenuListener", shown);
		Assert.Equal (1, Time.timeScale);
		Assert.Contains ("Loaded scene GamePlay", Run ("open PauseMenuListener", "click RestartButtonClicked"));
		Assert.Contains ("Loaded scene MainMenu", Run ("open PauseMenuListener", "click mainMenuButtonClicked"));
	}

	[Fact]
	public void WinMenuRewardsUnlocksAndAsksForARatingEverySecondMatch ()
	{
		// Three strokes, two diamonds and 40 starting coins give a reward of 90 and two stars, and
		// 40 + 90 makes the 130 checked below.
		ControllerScript.Current_no_of_strokes = 3;
		GameConstants.Diamondspick = 2;
		ControllerScript.updateCoins (40);
		string shown = Run ("open WinMenuListener");
		Assert.Contains ("Everyplay: recording stopped", shown);
		Assert.Contains ("Hidden controller", shown);
		Assert.Contains ("Unity Ads: video shown", shown);
		Assert.Contains ("Played sound levelSuccess", shown);
		Assert.Contains ("coinsRewardLabel reads 90", shown);
		Assert.Contains ("DiamondsRewardLabel reads 2", shown);
		Assert.Contains ("Everyplay: metadata Level score = 90", shown);
		Assert.Contains ("Shown Star2", shown);
		Assert.DoesNotContain ("Star3", shown);
		Assert.DoesNotContain ("5StarRatingDialog", shown);
		Assert.Equal (2, ControllerScript.getMaximumUnlockLevel ());
		Assert.Equal (130, ControllerScript.getCoins ());
		Assert.Contains ("Everyplay: playing the last recording", Run ("click RecordingPlay"));
		Assert.Contains ("Loaded scene GamePlay", Run ("click NextLevel"));
		Assert.Equal (2, ControllerScript.CURRENT_PLAYING_LEVEL);
		// The second opening of the win menu in this test brings the rating dialog and the third
		// does not.
		Assert.Contains ("Instantiated SubMenus/5StarRatingDialog", Run ("open WinMenuListener", "click playAgainButtonCLicked"));
		Assert.DoesNotContain ("5StarRatingDialog", Run ("open WinMenuListener", "click mainMenuButtonCLicked"));
	}

	[Fact]
	public void WinUnlocksOnlyWhenTheHighestUnlockedLevelIsWon ()
	{
		// Winning level 1 while level 3 is unlocked leaves the maximum at 3; winning the last
		// level shows the episode-completed menu and keeps the maximum at the total.
		ControllerScript.setMaximumUnlockLevel (3);
		Run ("open WinMenuListener", "click playAgainButtonCLicked");
		Assert.Equal (3, ControllerScript.getMaximumUnlockLevel ());
		ControllerScript.CURRENT_PLAYING_LEVEL = ControllerScript.TOTAL_NUMBER_OF_LEVELS;
		ControllerScript.setMaximumUnlockLevel (ControllerScript.TOTAL_NUMBER_OF_LEVELS);
		Assert.Contains ("Instantiated SubMenus/CanvasEpisodeCompleted", Run ("open WinMenuListener"));
		Assert.Equal (ControllerScript.TOTAL_NUMBER_OF_LEVELS, ControllerScript.getMaximumUnlockLevel ());
	}

	[Fact]
	public void RatingDialogRatesOrRemindsLater ()
	{
		// Rating records UserHasRatedApp as 1. Rating and reminding later both replace the dialog
		// with the summary menu, but only rating opens a URL.
		string shown = Run ("open RateUsMenuListener", "click RateUsButtonClicked");
		Assert.Contains ("Opened URL https://play.google.com/store/apps/details?id=com.example.minigolf.space", shown);
		Assert.Contains ("Instantiated SubMenus/SummaryMenu", shown);
		Assert.Contains ("Destroyed RateUsMenuListener", shown);
		Assert.Equal (1, PlayerPrefs.GetInt ("UserHasRatedApp"));
		shown = Run ("open RateUsMenuListener", "click RemindLaterButtonClicked");
		Assert.DoesNotContain ("Opened URL", shown);
		Assert.Contains ("Instantiated SubMenus/SummaryMenu", shown);
		Assert.Contains ("Destroyed RateUsMenuListener", shown);
	}
}
