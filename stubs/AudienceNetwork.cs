// Stand-in for Facebook Audience Network, an ad service that is not rebuilt. It shows nothing: it prints
// what it was asked to show. An interstitial is ready unless a test sets InterstitialAd.hasAd to false.
using UnityEngine;

namespace AudienceNetwork
{
	public class InterstitialAd
	{
		public static bool hasAd = true;
		private readonly string placementId;
		public InterstitialAd (string placementId) { this.placementId = placementId; }
		public void LoadAd () {}
		public bool IsValid () { return hasAd; }
		public void Show () { Debug.Log ("Facebook: interstitial shown for " + placementId); }
	}
}
