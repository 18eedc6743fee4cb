// Stand-in for the AdColony SDK, an ad service that is not rebuilt. It shows nothing: it prints what it
// was asked to show. A video is ready unless a test sets hasAd to false; a rewarded (V4VC) video counts
// as watched to the end.
using System;
using UnityEngine;

public static class AdColony
{
	public static bool hasAd = true;
	public static Action<bool> OnV4VCResult;

	public static void Configure (string appVersion, string appId, params string[] zoneIds) {}
	public static bool IsVideoAvailable (string zoneId) { return hasAd; }
	public static void ShowVideoAd (string zoneId) { Debug.Log ("AdColony: video shown for " + zoneId); }

	public static void ShowV4VCAd (string zoneId)
	{
		Debug.Log ("AdColony: rewarded video shown for " + zoneId);
		OnV4VCResult (true);
	}
}
