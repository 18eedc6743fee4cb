/*
 * Routes ad requests to listener components on the GameObject tagged "UI". ShowAd maps a network
 * number to an interstitial or video call, and DecideRewardedVideoAd maps 1 to 3 to a rewarded
 * call. ShowRewardedVideo feeds the '+'-separated list in AdConstants.rewardVideoPref through
 * DecideRewardedVideoAd. The static AdConstants flags showAd, isRewardedAd and sawRewardedAd are
 * shared with the listeners and with AdManager. GaveReward turns a seen rewarded ad into coins.
 * The banner methods forward to AdmobAdListener.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;

public class AdController : MonoBehaviour {

	public GameObject HUD;
	private int try3Times = 0;
	private bool isShowCrossPromoAd = false;

	void Start () {
		DontDestroyOnLoad (this);//This dont destroy on load
	}

	/// <summary>
	/// Draws two columns of immediate-mode buttons sized as fractions of the screen, each calling
	/// ShowAd or DecideRewardedVideoAd with its network number; the last two buttons only display
	/// testCoins and isRewardedAd.
	/// </summary>
	public void OnGUIdd() //this function is only used to testing all types of ads
	{	
		GUIStyle text_style = new GUIStyle();
		Rect rect = new Rect(0, 0, Screen.width, Screen.height);
		text_style.alignment = TextAnchor.LowerRight;
		text_style.fontSize = (int)(Screen.height * 0.06);
		text_style.normal.textColor = new Color(0.0f, 0.0f, 0.5f, 1.0f);
		string text = string.Format("{0:0.} fps", "");
		GUI.Label(rect, text, text_style);

		GUI.skin.button.fontSize = (int)(0.035f * Screen.width);
		float wdth = 0.35f * Screen.width;
		float hdth = 0.15f * Screen.height;
		float x_coord1 = 0.1f * Screen.width;
		float x_coord2 = 0.55f * Screen.width;

		Rect rect1 = new Rect(x_coord1, 0.05f*Screen.height, wdth, hdth);
		if(GUI.Button(rect1, "show facebook inteat"))
		{
			ShowAd(5);
		}

		Rect rect2 = new Rect(x_coord1, 0.225f*Screen.height, wdth, hdth);
		if(GUI.Button(rect2, "show unity ad"))
		{
			ShowAd(3);
		}

		Rect rect3 = new Rect(x_coord1, 0.4f*Screen.height, wdth, hdth);
		if(GUI.Button(rect3, "show adcolnoy ad"))
		{
			ShowAd(2);
		}

		Rect rect4 = new Rect(x_coord1, 0.575f*Screen.height, wdth, hdth);
		if(GUI.Button(rect4, "show admob ad"))
		{
			ShowAd(1);
		}

		Rect rect5 = new Rect(x_coord1, 0.75f*Screen.height, wdth, hdth);
		if(GUI.Button(rect5, "Show applovin Ad"))
		{
			ShowAd(6);
		}

		Rect rect6 = new Rect(x_coord2, 0.05f*Screen.height, wdth, hdth);
		if(GUI.Button(rect6, "Show Unity rewarded"))
		{
			DecideRewardedVideoAd(2);
		}

		Rect rect7 = new Rect(x_coord2, 0.225f*Screen.height, wdth, hdth);
		if(GUI.Button(rect7, "show vungle  ad "))
		{
			ShowAd(4);
		}

		Rect rect8 = new Rect(x_coord2, 0.4f*Screen.height, wdth, hdth);
		if(GUI.Button(rect8, "Total coins now  " + AdConstants.testCoins))
		{

		}

		Rect rect9 = new Rect(x_coord2, 0.575f*Screen.height, wdth, hdth);
		if(GUI.Button(rect9, "isrewarded" + AdConstants.isRewardedAd))
		{
		}

		Rect rect10 = new Rect(x_coord2, 0.925f*Screen.height, wdth, 0.05f*Screen.height);
		GUI.Label(rect10, "");
	}

	public void ShowMoreGames()
	{
		// moreGamesPreferenceItem picks the action: 1 opens developerAccountLink, 2 opens
		// promotedGameLink, and 3 shows an interstitial through ShowAd(1); any other value opens
		// nothing.
		if(AdConstants.moreGamesPreferenceItem == 1)
		{
			Application.OpenURL(AdConstants.developerAccountLink);
		}
		else if(AdConstants.moreGamesPreferenceItem == 2)
		{
			Application.OpenURL(AdConstants.promotedGameLink);
		}
		else if(AdConstants.moreGamesPreferenceItem == 3)
		{
			ShowAd(1);
		}
		// timeWhenLastAdShowed is stamped with Time.time on every call, including when only a link
		// was opened or nothing happened.
		AdConstants.timeWhenLastAdShowed = Time.time;
	}

	//This is the central function which returns the correct ad at any point
	public void ShowAd(int num)//1 => admob 2 => colony 3 => unity 4 => vungle 5 => facebook 6 => Applovin
	{	
		// A number with no case makes no call. If the UI-tagged object lacks the needed listener,
		// GetComponent returns null and the call throws.
		switch(num)
		{
		case 1:
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().ShowAdmobAd();
			break;
		case 2:
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdcolonyAdListener>().ShowAdColonyVideoAd();
			break;
		case 3:
			GameObject.FindGameObjectWithTag("UI").GetComponent<UnityAdListener>().ShowUnityVideoAd();
			break;
		case 4:
			GameObject.FindGameObjectWithTag("UI").GetComponent<VungleAdListener>().ShowVungleVideoAd();
			break;
		case 5:
			GameObject.FindGameObjectWithTag("UI").GetComponent<FacebookAdListener>().ShowInterstitial();
			break;
		case 6:
			break;
		}
	}

	public void DecideRewardedVideoAd(int num)
	{
		// isRewardedAd is raised before the switch, so it is true even when num matches no case.
		AdConstants.isRewardedAd = true;
		switch(num)
		{
		case 1:
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdcolonyAdListener>().ShowRewardedVideo();
			break;
		case 2:
			GameObject.FindGameObjectWithTag("UI").GetComponent<UnityAdListener>().ShowUnityRewardedVideoAd();
			break;
		case 3:
			GameObject.FindGameObjectWithTag("UI").GetComponent<VungleAdListener>().ShowVungleVideoAd();
			break;

		}
	}

	//rewarded video ad functions
	public void ShowRewardedVideo()
	{
		// Each part must be an integer or int.Parse throws; for example "2+1" calls
		// DecideRewardedVideoAd(2) and then DecideRewardedVideoAd(1).
		string[] set_to_show_rewarded_video= AdConstants.rewardVideoPref.Split('+');
		// Cleared first, so a true left from an earlier attempt cannot be paid out by GaveReward.
		AdConstants.sawRewardedAd = false;
		AdConstants.showAd = true;
		AdConstants.isRewardedAd = true;
		// The loop stops early once showAd goes false. Otherwise it tries the '+'-separated
		// networks in the order the preference lists them.
		for(int i = 0; AdConstants.showAd&&i < set_to_show_rewarded_video.Length; i++)
		{
			Debug.Log("cvcc "+i);
			DecideRewardedVideoAd(int.Parse(set_to_show_rewarded_video[i]));
		}
		// Whatever the loop did, isRewardedAd is false when this method returns.
		if(AdConstants.isRewardedAd)
		{
			AdConstants.isRewardedAd = false;
		}
	}

	public void GaveReward()
	{
		// Pays 10 to testCoins for each true sawRewardedAd; clearing the flag first means a repeat
		// call without a new rewarded ad pays nothing.
		if(AdConstants.sawRewardedAd == true)
		{
			AdConstants.sawRewardedAd = false;
		AdConstants.testCoins +=  10;

		}
	}

	//banner ad functions
	//for admob banner ad listeners
	public void RequestBannerAd()
	{
		// The three banner methods only forward to AdmobAdListener on the UI-tagged object.
		GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().RequestBannerAd();
	}
	public void ShowBannerAd()
	{
		GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().ShowBannerAd();
	}
	public void HideBannerAd()
	{
	Debug.Log("assssdd");
		GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().HideBannerAd();
	}
}
