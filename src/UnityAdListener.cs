/*
 * Plays the Unity Ads placements "video" and "rewardedVideo", each only when Advertisement reports
 * it ready. Every show clears showAd and records the time. Only the rewarded show passes a result
 * callback, so only it can pay.
 */
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Unity Ads on the object tagged "UI": a skippable video and a rewarded video.
/// </summary>
public class UnityAdListener : MonoBehaviour {
	public string gameId = "unity-game";

	void Start () {
		Advertisement.Initialize (gameId);
	}

	public void ShowUnityVideoAd () {
		if (Advertisement.IsReady ("video")) {
			AdConstants.showAd = false;
			AdConstants.timeWhenLastAdShowed = Time.time;
			Advertisement.Show ("video");
		}
	}

	public void ShowUnityRewardedVideoAd () {
		if (Advertisement.IsReady ("rewardedVideo")) {
			AdConstants.showAd = false;
			AdConstants.timeWhenLastAdShowed = Time.time;
			Advertisement.Show ("rewardedVideo", new ShowOptions { resultCallback = HandleShowResult });
		}
	}

	void HandleShowResult (ShowResult result) {
		// Any result other than Finished pays nothing.
		if (result == ShowResult.Finished) {
			AdConstants.sawRewardedAd = true;
			GetComponent<AdController> ().GaveReward ();
		}
	}
}
