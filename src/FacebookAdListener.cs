using UnityEngine;
using AudienceNetwork;

/// <summary>
/// Facebook Audience Network on the object tagged "UI": an interstitial.
/// </summary>
public class FacebookAdListener : MonoBehaviour {
	public string placementId = "facebook-interstitial";
	private InterstitialAd interstitialAd;

	void Start () {
		interstitialAd = new InterstitialAd (placementId);
		interstitialAd.LoadAd ();
	}

	public void ShowInterstitial () {
		if (interstitialAd.IsValid ()) {
			interstitialAd.Show ();
			AdConstants.showAd = false;
			AdConstants.timeWhenLastAdShowed = Time.time;
			interstitialAd.LoadAd ();
		}
	}
}
