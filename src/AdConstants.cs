using UnityEngine;

/// <summary>
/// The ad settings and the ad state shared by AdManager, AdController and the network listeners. Each
/// slot string is "" when off, else its priority from 0 to 7 (for a banner, 0 hides it).
/// </summary>
public static class AdConstants {
	public enum States { OnMainMenu, OnPlaying, OnPause, OnGameOver, OnHalfSummaryMenu, OnBecomeActive, OnMoreGames }
	public static States currentState = States.OnMainMenu;

	public static string onGameoverBanner = "1";
	public static string onGameoverAdmobVideo = "5";
	public static string onGameoverAdColonyVideo = "3";
	public static string onGameoverUnityVideo = "2";
	public static string onGameoverVungleVideo = "4";
	public static string onGameoverFacebookAd = "6";
	public static string onGameoverApplovinVideo = "";

	public static string onPlayingBanner = "0";
	public static string onPlayingAdmobVideo = "";
	public static string onPlayingAdColonyVideo = "";
	public static string onPlayingUnityVideo = "";
	public static string onPlayingVungleVideo = "";
	public static string onPlayingFacebookAd = "";
	public static string onPlayingApplovinVideo = "";

	public static string onMainMenuBanner = "1";
	public static string onMainMenuAdmobVideo = "";
	public static string onMainMenuAdColonyVideo = "";
	public static string onMainMenuUnityVideo = "";
	public static string onMainMenuVungleVideo = "";
	public static string onMainMenuFacebookAd = "";
	public static string onMainMenuApplovinVideo = "";

	public static string onBecomeActiveBanner = "1";
	public static string onBecomeActiveAdmobVideo = "2";
	public static string onBecomeActiveAdColonyVideo = "";
	public static string onBecomeActiveUnityVideo = "";
	public static string onBecomeActiveVungleVideo = "";
	public static string onBecomeActiveFacebookAd = "";
	public static string onBecomeActiveApplovinVideo = "";

	public static string onPauseBanner = "1";
	public static string onPauseAdmobVideo = "2";
	public static string onPauseAdColonyVideo = "";
	public static string onPauseUnityVideo = "";
	public static string onPauseVungleVideo = "";

	public static string onHalfSummaryMenuBanner = "1";
	public static string onHalfSummaryMenuAdmobVideo = "";
	public static string onHalfSummaryMenuAdColonyVideo = "";
	public static string onHalfSummaryMenuUnityVideo = "";
	public static string onHalfSummaryMenuVungleVideo = "";

	public static int adPriorityNumber = 0;
	public static int adGlobalPriority = 0;
	public static int onGameoverIsGlobalPriorityOn = 0;
	public static bool showAd = true;
	public static bool isRewardedAd = false;
	public static bool sawRewardedAd = false;
	public static int testCoins = 0;

	// More games: 1 opens the developer's store page, 2 the promoted game, 3 shows an AdMob ad.
	public static int moreGamesPreferenceItem = 1;
	public static string developerAccountLink = "https://play.google.com/store/apps/developer?id=Example";
	public static string promotedGameLink = "https://play.google.com/store/apps/details?id=com.example.promoted";

	// One entry for each rewarded network to try: AdColony, Unity Ads, then Vungle.
	public static string rewardVideoPref = "1+2+3";

	public const float minimumSecondsBetweenAds = 30f;
	// Far enough back that the first ad of a run is not held back.
	public static float timeWhenLastAdShowed = -minimumSecondsBetweenAds;

	public static bool shoudDisplayAds () {
		return Time.time - timeWhenLastAdShowed >= minimumSecondsBetweenAds;
	}
}
