// Stand-in for Google Mobile Ads (AdMob), an ad service that is not rebuilt. It shows nothing: it prints
// what it was asked to show. An interstitial is ready unless a test sets InterstitialAd.hasAd to false.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest {}

	public class BannerView
	{
		private readonly string adUnitId;
		public BannerView (string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd (AdRequest request) { Debug.Log ("AdMob: banner requested for " + adUnitId); }
		public void Show () { Debug.Log ("AdMob: banner shown"); }
		public void Hide () { Debug.Log ("AdMob: banner hidden"); }
	}

	public class InterstitialAd
	{
		public static bool hasAd = true;
		private readonly string adUnitId;
		public InterstitialAd (string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd (AdRequest request) {}
		public bool IsLoaded () { return hasAd; }
		public void Show () { Debug.Log ("AdMob: interstitial shown for " + adUnitId); }
	}
}
