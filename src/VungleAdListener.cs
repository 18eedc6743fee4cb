using UnityEngine;

/// <summary>
/// Vungle on the object tagged "UI". Its one video is also the third rewarded network: it pays when
/// AdConstants.isRewardedAd is set.
/// </summary>
public class VungleAdListener : MonoBehaviour {
	public string appId = "vungle-app";

	void Start () {
		Vungle.init (appId);
		Vungle.onAdFinishedEvent = OnAdFinished;
	}

	public void ShowVungleVideoAd () {
		if (Vungle.isAdvertAvailable ()) {
			AdConstants.showAd = false;
			AdConstants.timeWhenLastAdShowed = Time.time;
			Vungle.playAd ();
		}
	}

	void OnAdFinished (bool completedView) {
		if (completedView && AdConstants.isRewardedAd) {
			AdConstants.sawRewardedAd = true;
			GetComponent<AdController> ().GaveReward ();
		}
	}
}
