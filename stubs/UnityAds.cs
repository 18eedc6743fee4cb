// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service that is not rebuilt. It shows
// nothing: it prints what it was asked to show. An ad is ready unless a test sets hasAd to false; every
// video shown counts as watched to the end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool hasAd = true;

		public static void Initialize (string gameId) {}
		public static bool IsReady (string placementId) { return hasAd; }

		public static void Show (string placementId, ShowOptions options = null)
		{
			Debug.Log ("Unity Ads: " + placementId + " shown");
			if (options != null)
				options.resultCallback (ShowResult.Finished);
		}
	}
}
