using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The scripts keep static state: tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Builds the example host's scene for each test, with the progress cleared and the static state the
/// tests change set back, and gathers what the scene prints.
/// </summary>
public abstract class SceneTest : IDisposable
{
	private readonly TextWriter console = Console.Out;
	private readonly StringWriter output = new StringWriter ();

	protected SceneTest ()
	{
		PlayerPrefs.DeleteAll ();
		ControllerScript.CURRENT_PLAYING_LEVEL = 1;
		ControllerScript.CURRENT_PLAYING_EPISODE = 1;
		ControllerScript.Current_no_of_strokes = GameConstants.Diamondspick = 0;
		AdConstants.moreGamesPreferenceItem = 1;
		AdConstants.timeWhenLastAdShowed = -AdConstants.minimumSecondsBetweenAds;
		AdConstants.adGlobalPriority = 0;
		AdConstants.onGameoverIsGlobalPriorityOn = 0;
		AdConstants.rewardVideoPref = "1+2+3";
		AdConstants.testCoins = 0;
		AdConstants.isRewardedAd = false;
		AdColony.hasAd = Advertisement.hasAd = true;
		Console.SetOut (output);
		Program.BuildScene ();
	}

	// Answers what the action printed.
	protected string Printed (Action action)
	{
		output.GetStringBuilder ().Clear ();
		action ();
		return output.ToString ();
	}

	// Runs the host's typed lines.
	protected string Run (params string[] lines)
	{
		return Printed (() => Array.ForEach (lines, Program.Run));
	}

	public void Dispose ()
	{
		UnityEngine.Object.Destroy (Program.ui);
		UnityEngine.Object.Destroy (SoundEffectManager.instance.gameObject);
		Application.LoadLevel ("Empty");
		Console.SetOut (console);
	}
}
