using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdTests : SceneTest
{
	private AdController controller { get { return Program.ui.GetComponent<AdController> (); } }

	/// <summary>
	/// AdManager.ChangeState takes no state, so the state is put in AdConstants first, and the
	/// printed output of the call is returned.
	/// </summary>
	private string ChangeState (AdConstants.States state)
	{
		AdConstants.currentState = state;
		return Printed (Program.ui.GetComponent<AdManager> ().ChangeState);
	}

	[Fact]
	public void WalkShowsTheBannerAndTheFirstVideoThatPlays ()
	{
		// With the defaults, game over's banner slot is 1 and its lowest video priority is Unity's
		// 2. So Unity plays, and AdColony's 3 and Vungle's 4 are not reached.
		string shown = ChangeState (AdConstants.States.OnGameOver);
		Assert.Contains ("AdMob: banner shown", shown);
		Assert.Contains ("Unity Ads: video shown", shown);
		Assert.DoesNotContain ("AdColony", shown);
		Assert.DoesNotContain ("Vungle", shown);

		// Moves the last ad time back so the 30-second gap doesn't hold the next state.
		// onPlayingBanner is 0, which hides the banner.
		AdConstants.timeWhenLastAdShowed = -AdConstants.minimumSecondsBetweenAds;
		Assert.Contains ("AdMob: banner hidden", ChangeState (AdConstants.States.OnPlaying));
	}

	[Fact]
	public void RecentAdHoldsStatesBackButMoreGamesStillOpens ()
	{
		// An ad shown just now makes shoudDisplayAds false, so the pause state prints nothing.
		// More games opens anyway.
		AdConstants.timeWhenLastAdShowed = Time.time;
		Assert.Equal (string.Empty, ChangeState (AdConstants.States.OnPause));
		Assert.Contains ("Opened URL", ChangeState (AdConstants.States.OnMoreGames));
	}

	[Fact]
	public void NetworkWithNoAdLetsTheNextPriorityShow ()
	{
		// Unity's priority 2 has no ad, so the next priority, AdColony's 3, plays.
		Advertisement.hasAd = false;
		Assert.Contains ("AdColony: video shown", ChangeState (AdConstants.States.OnGameOver));
	}

	[Fact]
	public void GameOverRotationStartsAtTheGlobalPriorityAndMovesOn ()
	{
		// Starting at priority 3 skips Unity's 2. The global priority then moves on by one.
		AdConstants.onGameoverIsGlobalPriorityOn = 1;
		AdConstants.adGlobalPriority = 3;
		string shown = ChangeState (AdConstants.States.OnGameOver);
		Assert.Contains ("AdColony: video shown", shown);
		Assert.DoesNotContain ("Unity Ads", shown);
		Assert.Contains ("AdMob: banner shown", shown);
		Assert.Equal (4, AdConstants.adGlobalPriority);
	}

	[Fact]
	public void RotationWrapsToZeroAfterSeven ()
	{
		AdConstants.onGameoverIsGlobalPriorityOn = 1;
		// From 7 the walk is expected to reach Unity and leave the global priority at 0.
		AdConstants.adGlobalPriority = 7;
		Assert.Contains ("Unity Ads: video shown", ChangeState (AdConstants.States.OnGameOver));
		Assert.Equal (0, AdConstants.adGlobalPriority);
	}

	[Fact]
	public void MoreGamesFollowsThePreferenceAndRecordsTheTime ()
	{
		// Preferences 1, 2 and 3 give the developer page, the promoted game and an AdMob
		// interstitial. Each pass resets the last ad time, so a time of at least 0 shows it was
		// recorded.
		string[] opened = { "Opened URL " + AdConstants.developerAccountLink, "Opened URL " + AdConstants.promotedGameLink, "AdMob: interstitial shown" };
		for (int preference = 1; preference <= 3; preference++) {
			AdConstants.moreGamesPreferenceItem = preference;
			AdConstants.timeWhenLastAdShowed = -AdConstants.minimumSecondsBetweenAds;
			Assert.Contains (opened[preference - 1], ChangeState (AdConstants.States.OnMoreGames));
			Assert.True (AdConstants.timeWhenLastAdShowed >= 0);
		}
	}

	[Fact]
	public void ShowAdUsesEachNetworksListener ()
	{
		// ShowAd numbers 1 to 5 are AdMob, AdColony, Unity Ads, Vungle and Facebook. 6 names none
		// and prints nothing.
		string[] shown = { "AdMob: interstitial shown", "AdColony: video shown", "Unity Ads: video shown", "Vungle: video shown", "Facebook: interstitial shown" };
		for (int network = 1; network <= 5; network++)
			Assert.Contains (shown[network - 1], Printed (() => controller.ShowAd (network)));
		Assert.Equal (string.Empty, Printed (() => controller.ShowAd (6)));
	}

	[Fact]
	public void RewardedVideoPaysTenCoinsOnce ()
	{
		// "1+2+3" tries AdColony first. Its result pays, so Unity is not tried. The extra
		// GaveReward leaves 10 coins, not 20.
		string shown = Printed (controller.ShowRewardedVideo);
		Assert.Contains ("AdColony: rewarded video shown", shown);
		Assert.DoesNotContain ("Unity Ads", shown);
		Assert.False (AdConstants.isRewardedAd);
		controller.GaveReward ();
		Assert.Equal (10, AdConstants.testCoins);
	}

	[Fact]
	public void RewardedVideoTriesTheNextNetworkWhenOneHasNoAd ()
	{
		AdColony.hasAd = false;
		Assert.Contains ("Unity Ads: rewardedVideo shown", Printed (controller.ShowRewardedVideo));
		Assert.Equal (10, AdConstants.testCoins);
		// "3+2" puts Vungle first.
		AdConstants.rewardVideoPref = "3+2";
		Assert.Contains ("Vungle: video shown", Printed (controller.ShowRewardedVideo));
	}

	[Fact]
	public void VunglePaysOnlyForARewardedVideo ()
	{
		// Vungle's plain video doesn't pay while isRewardedAd is false. Through
		// DecideRewardedVideoAd(3) it does pay.
		controller.ShowAd (4);
		Assert.Equal (0, AdConstants.testCoins);
		controller.DecideRewardedVideoAd (3);
		Assert.Equal (10, AdConstants.testCoins);
	}

	[Fact]
	public void BannerCallsReachAdmob ()
	{
		Assert.Contains ("AdMob: banner requested", Printed (controller.RequestBannerAd));
		Assert.Contains ("AdMob: banner shown", Printed (controller.ShowBannerAd));
		Assert.Contains ("AdMob: banner hidden", Printed (controller.HideBannerAd));
	}

	[Fact]
	public void StatePanelButtonSetsTheStateAndRunsTheWalk ()
	{
		// Presses the panel's OnPause button. Pause's AdMob priority 2 is expected to show the
		// interstitial.
		string shown = Run ("gui OnPause");
		Assert.Equal (AdConstants.States.OnPause, AdConstants.currentState);
		Assert.Contains ("AdMob: interstitial shown", shown);
	}

	[Fact]
	public void TestPanelShowsAnAdAndTheCoins ()
	{
		// The test panel then reports 10 coins and the rewarded flag.
		string shown = Run ("gui Show Unity rewarded");
		Assert.Contains ("Unity Ads: rewardedVideo shown", shown);
		Assert.Contains ("Button: Total coins now  10", shown);
		Assert.Contains ("Button: isrewardedTrue", shown);
	}
}
