/*
 * Chooses which ads to run for the current game state. ChangeState reads AdConstants.currentState,
 * applies the shoudDisplayAds gate and sets showAd. It then sweeps priority numbers 0 to 7,
 * storing each in AdConstants.adPriorityNumber before calling that state's handler. Each handler
 * compares the number with per-network strings in AdConstants, so a slot fires on the pass equal
 * to its parsed value, and lower values act earlier. Matching banner slots show or hide the banner
 * through AdmobAdListener; matching video and interstitial slots go through AdController.ShowAd.
 * The game-over state can rotate its starting priority between calls through adGlobalPriority.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AdManager : MonoBehaviour {
	// Use this for initialization

	void Awake()
	{
		// Keeps this component's GameObject across scene loads, so ChangeState stays reachable
		// after the scene changes.
		DontDestroyOnLoad (this);
	}
	void Start () {
		StartCoroutine("Hold");
	}
	
	IEnumerator Hold()//This is hold to give time to the main ui to intitialize
	{
		yield return new WaitForSeconds (2f);//two second hold
	}
	
	/// <summary>
	/// Handlers read adPriorityNumber rather than taking a parameter, so it has to be set before
	/// each handler call, as every loop here does.
	/// </summary>
	public void ChangeState()//the central state from which all the calls are made
	{
		// OnMoreGames skips the shoudDisplayAds check, so the more-games action runs even when
		// that check returns false; every other state returns here without touching banners or
		// videos.
		if (AdConstants.currentState != AdConstants.States.OnMoreGames) {
			if (!AdConstants.shoudDisplayAds ()) {
				return;
			}
		}
		
		// showAd is set here too, though the path through ShowMoreGames reads
		// moreGamesPreferenceItem, not showAd.
		if(AdConstants.currentState==AdConstants.States.OnMoreGames)
		{
			AdConstants.showAd = true;
			MoreGames();
		}
		else if(AdConstants.currentState==AdConstants.States.OnBecomeActive)
		{
			AdConstants.showAd = true;
			// Eight passes cover slot values 0 to 7; a slot holding 8 or a negative number never
			// equals a pass and never fires.
			for(int i = 0;i < 8;i++)
			{
				AdConstants.adPriorityNumber = i;
				OnBecomeActiveAd();
			}
		}
		
		Debug.Log ("current state is. " + AdConstants.currentState);
		// This if starts a second chain; OnMoreGames and OnBecomeActive match none of its
		// branches, so at most one state branch runs per call.
		if(AdConstants.currentState==AdConstants.States.OnGameOver)
		{
			AdConstants.showAd = true;
			// With rotation on, passes start at adGlobalPriority and wrap: for adGlobalPriority 3
			// the order is 3, 4, 5, 6, 7, 0, 1, 2, so the slot holding 3 acts first on this game
			// over.
			if(AdConstants.onGameoverIsGlobalPriorityOn == 1)
			{
				for(int i = AdConstants.adGlobalPriority; i < 8;i++)
				{
					AdConstants.adPriorityNumber = i;
					OnGameoverAd();
				}
				for(int i = 0; i < AdConstants.adGlobalPriority;i++)
				{
					AdConstants.adPriorityNumber = i;
					OnGameoverAd();
				}
				// Each game over moves the start on by one; 3 becomes 4 next time, and 7 becomes 8
				// and is reset to 0.
				AdConstants.adGlobalPriority++;
				if(AdConstants.adGlobalPriority == 8)
				{
					AdConstants.adGlobalPriority = 0;
				}
			}
			else
			{
				// With rotation off, game over uses the fixed order 0 to 7 like the other states
				// and leaves adGlobalPriority unchanged.
				for(int i = 0;i < 8;i++)
				{
					AdConstants.adPriorityNumber = i;
					OnGameoverAd();
				}
			}
		}
		else if(AdConstants.currentState == AdConstants.States.OnHalfSummaryMenu)
		{
			AdConstants.showAd = true;
			for(int i = 0;i < 8;i++)
			{
				AdConstants.adPriorityNumber = i;
				OnHalfSummaryMenuAd();
			}
		}
		
		else if(AdConstants.currentState==AdConstants.States.OnPause)
		{
			AdConstants.showAd = true;
			for(int i = 0; i < 8; i++)
			{
				AdConstants.adPriorityNumber = i;
				OnPauseAd();
			}
		}
		else if(AdConstants.currentState == AdConstants.States.OnPlaying)
		{
			AdConstants.showAd = true;
			for(int i = 0; i < 8; i++)
			{
				AdConstants.adPriorityNumber = i;
				OnPlayingAd();
			}
		}
		else if(AdConstants.currentState==AdConstants.States.OnMainMenu)
		{
			AdConstants.showAd = true;
			for(int i = 0;i < 8;i++)
			{
				AdConstants.adPriorityNumber = i;
				OnMainMenuAd();
			}
		}
	}
	

	//The central call can be further divided by calling these function specific to the current state
	public void OnGameoverAd()
	{
		// Every slot in these handlers is an AdConstants string that is skipped when empty and
		// otherwise parsed with int.Parse, which throws on null or non-numeric text. Slots are
		// checked in a fixed order, banner first and then networks 1 to 6, so slots sharing a
		// value run in that order within one pass.
		Debug.Log(" adprioerty "+AdConstants.adPriorityNumber+" global  "+AdConstants.adGlobalPriority);
		// The banner value both schedules and decides the action: "0" hides the banner on the
		// first pass, while any other value, such as "3", shows it on the fourth pass. Banner
		// actions do not check showAd.
		if (AdConstants.onGameoverBanner != string.Empty)
		{
			if(int.Parse(AdConstants.onGameoverBanner) == AdConstants.adPriorityNumber)
			{
				if(int.Parse(AdConstants.onGameoverBanner) == 0)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().HideBannerAd();
				}
				else
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().ShowBannerAd();
				}
			}
		}
		
		// Video and interstitial slots call ShowAd only if showAd is true at their pass; the
		// number passed selects the network in AdController's mapping.
		if (AdConstants.onGameoverAdmobVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onGameoverAdmobVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(1);
				}
			}
		}
		// showAd is read again for each slot, so if two video slots share a value and showAd is
		// still true, both ShowAd calls are made in the same pass.
		if (AdConstants.onGameoverAdColonyVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onGameoverAdColonyVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(2);
				}
			}
		}
		if (AdConstants.onGameoverUnityVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onGameoverUnityVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(3);
				}
			}
		}
		if (AdConstants.onGameoverVungleVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onGameoverVungleVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(4);
				}
			}
		}
		if (AdConstants.onGameoverFacebookAd != string.Empty)
		{
			if(int.Parse(AdConstants.onGameoverFacebookAd) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(5);
				}
			}
		}
		if (AdConstants.onGameoverApplovinVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onGameoverApplovinVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(6);
				}
			}
		}
	}
	
	
	
	
	/// <summary>
	/// Same slot scheme, driven by the onPlaying fields; the log line reports adPriorityNumber and
	/// showAd on each of the eight passes.
	/// </summary>
	public void OnPlayingAd()
	{
		Debug.Log(" enter . priority number "+AdConstants.adPriorityNumber+" show ad "+AdConstants.showAd );
		if (AdConstants.onPlayingBanner != string.Empty)
		{
			if(int.Parse(AdConstants.onPlayingBanner) == AdConstants.adPriorityNumber)
			{
				if(int.Parse(AdConstants.onPlayingBanner) == 0)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().HideBannerAd();
				}
				else
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().ShowBannerAd();
					
				}
				
			}
		}
		if (AdConstants.onPlayingAdmobVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onPlayingAdmobVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(1);
				}
			}
		}
		if (AdConstants.onPlayingAdColonyVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onPlayingAdColonyVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(2);
				}
			}
		}
		if (AdConstants.onPlayingUnityVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onPlayingUnityVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(3);
				}
			}
		}
		if (AdConstants.onPlayingVungleVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onPlayingVungleVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(4);
				}
			}
		}
		if (AdConstants.onPlayingFacebookAd != string.Empty)
		{
			if(int.Parse(AdConstants.onPlayingFacebookAd) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(5);
				}
			}
		}
		if (AdConstants.onPlayingApplovinVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onPlayingApplovinVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(6);
				}
			}
		}
	}
	
	/// <summary>
	/// Same slot scheme for the main menu, with the banner and all six network slots read from the
	/// onMainMenu fields.
	/// </summary>
	public void OnMainMenuAd()
	{
		if (AdConstants.onMainMenuBanner != string.Empty)
		{
			if(int.Parse(AdConstants.onMainMenuBanner) == AdConstants.adPriorityNumber)
			{
				if(int.Parse(AdConstants.onMainMenuBanner) == 0)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().HideBannerAd();
				}
				else
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().ShowBannerAd();
					
				}
				
			}
		}
		if (AdConstants.onMainMenuAdmobVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onMainMenuAdmobVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(1);
				}
			}
		}
		if (AdConstants.onMainMenuAdColonyVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onMainMenuAdColonyVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
				GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(2);
				}
			}
		}
		if (AdConstants.onMainMenuUnityVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onMainMenuUnityVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(3);
				}
			}
		}
		if (AdConstants.onMainMenuVungleVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onMainMenuVungleVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(4);
				}
			}
		}
		if (AdConstants.onMainMenuFacebookAd != string.Empty)
		{
			if(int.Parse(AdConstants.onMainMenuFacebookAd) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(5);
				}
			}
		}
		if (AdConstants.onMainMenuApplovinVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onMainMenuApplovinVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(6);
				}
			}
		}
	}
	
	/// <summary>
	/// Same slot scheme, driven by the onBecomeActive fields, for the state handled in
	/// ChangeState's first chain.
	/// </summary>
	public void OnBecomeActiveAd()
	{
		if (AdConstants.onBecomeActiveBanner != string.Empty)
		{
			if(int.Parse(AdConstants.onBecomeActiveBanner) == AdConstants.adPriorityNumber)
			{
				if(int.Parse(AdConstants.onBecomeActiveBanner) == 0)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().HideBannerAd();
				}
				else
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().ShowBannerAd();
					
				}
				
			}
		}
		if (AdConstants.onBecomeActiveAdmobVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onBecomeActiveAdmobVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(1);
				}
			}
		}
		if (AdConstants.onBecomeActiveAdColonyVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onBecomeActiveAdColonyVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(2);
				}
			}
		}
		if (AdConstants.onBecomeActiveUnityVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onBecomeActiveUnityVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(3);
				}
			}
		}
		if (AdConstants.onBecomeActiveVungleVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onBecomeActiveVungleVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(4);
				}
			}
		}
		if (AdConstants.onBecomeActiveFacebookAd != string.Empty)
		{
			if(int.Parse(AdConstants.onBecomeActiveFacebookAd) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(5);
				}
			}
		}
		if (AdConstants.onBecomeActiveApplovinVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onBecomeActiveApplovinVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(6);
				}
			}
		}
	}
	
	/// <summary>
	/// Handles OnPause with the same priority matching; a pause banner slot of "0" hides the banner
	/// on the first pass.
	/// </summary>
	public void OnPauseAd()
	{
		if (AdConstants.onPauseBanner != string.Empty)
		{
			if(int.Parse(AdConstants.onPauseBanner) == AdConstants.adPriorityNumber)
			{
				if(int.Parse(AdConstants.onPauseBanner) == 0)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().HideBannerAd();
				}
				else
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().ShowBannerAd();
					
				}
				
			}
		}
		if (AdConstants.onPauseAdmobVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onPauseAdmobVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(1);
				}
			}
		}
		if (AdConstants.onPauseAdColonyVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onPauseAdColonyVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(2);
				}
			}
		}
		if (AdConstants.onPauseUnityVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onPauseUnityVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(3);
				}
			}
		}
		if (AdConstants.onPauseVungleVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onPauseVungleVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(4);
				}
			}
		}
		if (AdConstants.onBecomeActiveFacebookAd != string.Empty)
		{
			if(int.Parse(AdConstants.onBecomeActiveFacebookAd) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(5);
				}
			}
		}
		if (AdConstants.onBecomeActiveApplovinVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onBecomeActiveApplovinVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(6);
				}
			}
		}
	}
	
	/// <summary>
	/// Handles OnHalfSummaryMenu with the same scheme; as in every handler, a parse failure in an
	/// early slot throws before later slots are checked.
	/// </summary>
	public void OnHalfSummaryMenuAd()
	{
		if (AdConstants.onHalfSummaryMenuBanner != string.Empty)
		{
			if(int.Parse(AdConstants.onHalfSummaryMenuBanner) == AdConstants.adPriorityNumber)
			{
				if(int.Parse(AdConstants.onHalfSummaryMenuBanner) == 0)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().HideBannerAd();
				}
				else
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().ShowBannerAd();
					
				}
				
			}
		}
		if (AdConstants.onHalfSummaryMenuAdmobVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onHalfSummaryMenuAdmobVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(1);
				}
			}
		}
		if (AdConstants.onHalfSummaryMenuAdColonyVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onHalfSummaryMenuAdColonyVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(2);
				}
			}
		}
		if (AdConstants.onHalfSummaryMenuUnityVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onHalfSummaryMenuUnityVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(3);
				}
			}
		}
		if (AdConstants.onHalfSummaryMenuVungleVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onHalfSummaryMenuVungleVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(4);
				}
			}
		}
		if (AdConstants.onBecomeActiveFacebookAd != string.Empty)
		{
			if(int.Parse(AdConstants.onBecomeActiveFacebookAd) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(5);
				}
			}
		}
		if (AdConstants.onBecomeActiveApplovinVideo != string.Empty)
		{
			if(int.Parse(AdConstants.onBecomeActiveApplovinVideo) == AdConstants.adPriorityNumber)
			{
				if(AdConstants.showAd)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(6);
				}
			}
		}
		
		
	}
	
	/// <summary>
	/// In ChangeState this is reached from the OnMoreGames branch; it forwards to
	/// AdController.ShowMoreGames, which acts on moreGamesPreferenceItem.
	/// </summary>
	public void MoreGames()//this is accesed from the more games button
	{
		GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowMoreGames();
	}
	
}
