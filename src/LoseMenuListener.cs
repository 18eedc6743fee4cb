/*
 * Drives the game-over menu shown after a failed level. On start it stops the Everyplay recording,
 * hides the object tagged "controller", switches the ad manager to its game-over state and plays
 * the failure sound. Its buttons go to the main menu, replay the level, or try to skip ahead;
 * SkipLevel chooses between loading the next level, showing a coin prompt, or leaving the episode.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoseMenuListener : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{

        Everyplay.StopRecording();
		GameObject.FindGameObjectWithTag ("controller").SetActive (false);
        AdConstants.currentState = AdConstants.States.OnGameOver;
        GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
        SoundEffectManager.instance.playLevelFailedSound();
    }
	
	// Update is called once per frame
	void Update ()
	{

	}

	public void mainMenuButtonCLicked ()
	{
        // Time.timeScale is global and carries across scene loads, so it is reset to 1 here and
        // before a replay.
        Application.LoadLevel ("MainMenu");
		Time.timeScale = 1;

	}

	public void playAgainButtonCLicked ()
	{
		Time.timeScale = 1;
		ControllerScript.LoadGamePlayScene ();
	}

	public void SkipLevel ()
	{
		int nextLevel = ControllerScript.CURRENT_PLAYING_LEVEL + 1;
		if (ControllerScript.TOTAL_NUMBER_OF_LEVELS >= nextLevel) {

			// An already unlocked next level loads at once; otherwise the player's coin balance
			// decides which prompt appears.
			if (nextLevel <= ControllerScript.getMaximumUnlockLevel())
			{
				ControllerScript.CURRENT_PLAYING_LEVEL = ControllerScript.CURRENT_PLAYING_LEVEL + 1;
				ControllerScript.LoadGamePlayScene ();
			}
			else
			{
				if (ControllerScript.COINS_TO_SKIP_LEVEL <= ControllerScript.getCoins ()) {
					Instantiate (Resources.Load ("SubMenus/Toast1"));
				}
				//Not Enough Coins
				else {
					// Stores the shortfall for the coin dialog; for example, a skip cost of 100
					// with 30 coins gives 70.
					GetCoinsDIalogScript.coinsRequiredToUnlock = ControllerScript.COINS_TO_SKIP_LEVEL - ControllerScript.getCoins ();
					Instantiate (Resources.Load ("Dialogues/CanvasGetCoinsDialogue"));
				}
			}


		} else {
			// On the episode's last level, if a later episode is already unlocked, the player goes
			// to the main menu instead.
			if (ControllerScript.CURRENT_PLAYING_EPISODE < ControllerScript.getMaximumUnlockEpisode ()) {
				Debug.Log ("/////level");
				Application.LoadLevel ("MainMenu");
				Time.timeScale = 1;
				Destroy (transform.root.gameObject);
			} else {
				if (ControllerScript.COINS_TO_SKIP_LEVEL <= ControllerScript.getCoins ()) {
					Destroy (transform.root.gameObject);
					Debug.Log ("/////Coin");
					Instantiate (Resources.Load ("SubMenus/CanvasEpisodeCompleted"));

				} else {
					Debug.Log ("/////NotCoin");
					GetCoinsDIalogScript.coinsRequiredToUnlock = ControllerScript.COINS_TO_SKIP_LEVEL - ControllerScript.getCoins ();
					Instantiate (Resources.Load ("Dialogues/CanvasGetCoinsDialogue"));
				}
		


			}



			
		}

	}



	// Helping methods
	private void loadGamePlayScene ()
	{

		ControllerScript.LoadGamePlayScene ();

	}


}
