// Stand-in for the Vungle SDK, an ad service that is not rebuilt. It shows nothing: it prints what it was
// asked to show. An ad is ready unless a test sets hasAd to false; every ad counts as watched to the end.
using System;
using UnityEngine;

public static class Vungle
{
	public static bool hasAd = true;
	// Called when an ad closes, with true when it was watched to the end.
	public static Action<bool> onAdFinishedEvent;

	public static void init (string appId) {}
	public static bool isAdvertAvailable () { return hasAd; }

	public static void playAd ()
	{
		Debug.Log ("Vungle: video shown");
		onAdFinishedEvent (true);
	}
}
