using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// AdMob on the object tagged "UI": the banner and the interstitial.
/// </summary>
public class AdmobAdListener : MonoBehaviour {
	public string bannerAdUnitId = "admob-banner";
	public string interstitialAdUnitId = "admob-interstitial";
	private BannerView bannerView;
	private InterstitialAd interstitial;

	void Start () {
		RequestBannerAd ();
		interstitial = new InterstitialAd (interstitialAdUnitId);
		interstitial.LoadAd (new AdRequest ());
	}

	public void ShowAdmobAd () {
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			AdConstants.showAd = false;
			AdConstants.timeWhenLastAdShowed = Time.time;
			// An interstitial shows once, so the next one is asked for now.
			interstitial.LoadAd (new AdRequest ());
		}
	}

	public void RequestBannerAd () {
		bannerView = new BannerView (bannerAdUnitId);
		bannerView.LoadAd (new AdRequest ());
	}

	public void ShowBannerAd () {
		bannerView.Show ();
	}

	public void HideBannerAd () {
		bannerView.Hide ();
	}
}
