/*
 * Runs the level-won menu. Start stops the recording, hides the controller, counts the finished
 * match, switches ads to game over and offers a rating dialog when the match total is even. It
 * then unlocks the next level if this was the highest unlocked one, credits the level reward in
 * coins, tags the recording with level and score metadata, and lights one star per diamond picked.
 */
using UnityEngine;
using UnityEngine.UI;

namespace QuaneTro
{
	public class WinMenuListener : MonoBehaviour
	{
		private GameScript m_gameScript = null;		// Reference to the game script
		private int levelScore;
		public Image[] Stars;
		public Text coinsRewardLabel;
		public Text DiamondsRewardLabel;


		// Use this for initialization
		void Start ()
		{

            Everyplay.StopRecording();
			GameObject.FindGameObjectWithTag ("controller").SetActive (false);
			GameConstants.recordAMatchComplete ();

            AdConstants.currentState = AdConstants.States.OnGameOver;
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();

            Debug.Log ("level number.........." + ControllerScript.totalNumberOfMatchesPlayed());
			// For example, a total of 4 shows the rating dialog and a total of 5 does not.
			if (ControllerScript.totalNumberOfMatchesPlayed () % 2 == 0) {
				Instantiate (Resources.Load ("SubMenus/5StarRatingDialog"));
			}


			SoundEffectManager.instance.playLevelSuccessSound ();
			// Only a win on the highest unlocked level moves the unlock forward. On the last level
			// the episode-completed menu replaces this one, but Destroy is deferred, so the rest
			// of Start still runs.
			if (ControllerScript.CURRENT_PLAYING_LEVEL == ControllerScript.getMaximumUnlockLevel ()) {
				int nextLevel = ControllerScript.CURRENT_PLAYING_LEVEL + 1;
				if (ControllerScript.TOTAL_NUMBER_OF_LEVELS >= nextLevel) {
					ControllerScript.setMaximumUnlockLevel (nextLevel);
				} else {
					Instantiate (Resources.Load ("SubMenus/CanvasEpisodeCompleted"));
					Destroy (transform.root.gameObject);
				}
				
			}

			//Levels score display
			levelScore = ControllerScript.COINS_TO_WIN_A_LEVEL + ControllerScript.Current_no_of_strokes * 10 +
				GameConstants.Diamondspick * GameConstants.DiamondsaddedCoin;
			// levelScore is the win bonus plus 10 per stroke plus a coin value per diamond; for
			// example, 50 + 3×10 + 2×5 = 90.
			coinsRewardLabel.text = string.Empty + levelScore;
			DiamondsRewardLabel.text = string.Empty + GameConstants.Diamondspick;
			float coins = ControllerScript.getCoins () + levelScore;
			ControllerScript.updateCoins (coins);
            Everyplay.SetMetadata("level no", ControllerScript.CURRENT_PLAYING_LEVEL);
            Everyplay.SetMetadata("Episode no", ControllerScript.CURRENT_PLAYING_EPISODE);
            Everyplay.SetMetadata("Level score", levelScore);

            // Stars must hold at least Diamondspick entries.
            for (int i = 0; i < GameConstants.Diamondspick; i++) {
				Stars [i].gameObject.SetActive (true);
				Debug.Log ("in win menu");
			}



		}


		// Update is called once per frame
		void Update ()
		{

		}

		public void mainMenuButtonCLicked ()
		{
			Application.LoadLevel ("MainMenu");
			Time.timeScale = 1;

		}

		public void playAgainButtonCLicked ()
		{

			Time.timeScale = 1;
			ControllerScript.LoadGamePlayScene ();
		}

		public void NextLevel ()
		{
			ControllerScript.CURRENT_PLAYING_LEVEL++;
			ControllerScript.LoadGamePlayScene ();
		}

		public void ShowKamcordVideos ()
		{
		}

		public void RecordingPlay ()
		{
            Everyplay.PlayLastRecording();
		}



	}
}
