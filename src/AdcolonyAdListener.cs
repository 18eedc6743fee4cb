/*
 * Plays AdColony's video and rewarded zones. Each show is skipped when its zone has no video. When
 * a video plays, showAd is cleared and the time is recorded, which AdConstants.shoudDisplayAds
 * uses to space out the next ad.
 */
using UnityEngine;

/// <summary>
/// AdColony on the object tagged "UI": a video zone and a rewarded (V4VC) zone.
/// </summary>
public class AdcolonyAdListener : MonoBehaviour {
	public string appId = "adcolony-app";
	public string videoZoneId = "adcolony-video";
	public string rewardedZoneId = "adcolony-rewarded";

	void Start () {
		AdColony.Configure ("1.0", appId, videoZoneId, rewardedZoneId);
		// Registered only here, so a finished rewarded video can reach GaveReward only after Start
		// has run.
		AdColony.OnV4VCResult = OnV4VCResult;
	}

	public void ShowAdColonyVideoAd () {
		if (AdColony.IsVideoAvailable (videoZoneId)) {
			AdColony.ShowVideoAd (videoZoneId);
			AdConstants.showAd = false;
			AdConstants.timeWhenLastAdShowed = Time.time;
		}
	}

	public void ShowRewardedVideo () {
		if (AdColony.IsVideoAvailable (rewardedZoneId)) {
			AdConstants.showAd = false;
			AdConstants.timeWhenLastAdShowed = Time.time;
			AdColony.ShowV4VCAd (rewardedZoneId);
		}
	}

	void OnV4VCResult (bool success) {
		if (success) {
			AdConstants.sawRewardedAd = true;
			GetComponent<AdController> ().GaveReward ();
		}
	}
}
