/*
 * Runs the pause menu. Start saves the game manager's current state, disables the controller
 * object if one exists, finds the GameScript on the object tagged "Game", submits a score of 0 to
 * a leaderboard and switches ads to the pause state.
 */
using UnityEngine;
using UnityEngine.UI;

namespace QuaneTro
{
	public class PauseMenuListener : MonoBehaviour
	{
		private GameScript m_gameScript = null;		// Reference to the game script
		private GameObject controlFreak = null;


		// State to which to return when the resume button is pressed.
		private string m_prevState = string.Empty;

		// Use this for initialization
		void Start ()
		{
			// Saved so that ResumeButtonClicked can re-enter the same state, so resuming depends
			// on Start having run first.
			m_prevState = GameManager.currentState;



			controlFreak = GameObject.FindGameObjectWithTag ("controller");
			if (controlFreak != null) {
				controlFreak.SetActive (false);
			}


			// Get the game script
			GameObject gameObject = GameObject.FindWithTag ("Game");
			if (gameObject)
				m_gameScript = gameObject.GetComponent<GameScript> ();


			ControllerScript.submitScoreToLeaderBoard (0, "topScores.Leaderboard.ZalbeVel.minigolfDesert");


            AdConstants.currentState = AdConstants.States.OnPause;
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
        }




		public void ResumeButtonClicked ()
		{
            Everyplay.ResumeRecording();
			Debug.Log (" resume buton clcked. ");
		
			if (controlFreak != null) {
				controlFreak.SetActive (true);
			}
		
			// Restores the state saved in Start, then resumes the game script and removes the
			// whole menu hierarchy.
			GameManager.enterState (m_prevState);

			m_gameScript.resume ();
			Destroy (transform.root.gameObject);
		}



		public void mainMenuButtonClicked ()
		{
            Everyplay.StopRecording();
			Debug.Log (" main menu buton clcked. ");
			
			m_gameScript.returnToMain ();

		}


		public void RestartButtonClicked ()
		{

            Everyplay.StopRecording();
			Debug.Log (" restart buton clcked. ");
			ControllerScript.LoadGamePlayScene ();
		}



	}
}
