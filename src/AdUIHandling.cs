/*
 * Draws four full-width immediate-mode buttons. Each press writes a state into
 * AdConstants.currentState and then calls ChangeState on the AdManager found on the UI-tagged
 * object.
 */
using UnityEngine;

public class AdUIHandling : MonoBehaviour {
	void Awake()
	{
		DontDestroyOnLoad (this);
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI()
	{

		// The state is assigned before ChangeState because ChangeState reads it rather than taking
		// an argument.
		if(GUI.Button (new Rect (0, 0, Screen.width, 70), "OnMainMenu")) {
			AdConstants.currentState = AdConstants.States.OnMainMenu;
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState ();
		}
		
		if(GUI.Button (new Rect (0, 80, Screen.width, 70), "OnPlaying"))
		{
			AdConstants.currentState = AdConstants.States.OnPlaying;
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState ();
		}



		if(GUI.Button (new Rect (0, 160, Screen.width, 70), "OnPause"))
		{
			AdConstants.currentState = AdConstants.States.OnPause;
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState ();
		}
		
		if(GUI.Button (new Rect (0, 250, Screen.width, 70), "OnGameOber"))
		{
			AdConstants.currentState = AdConstants.States.OnGameOver;
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
		}
	}
}
