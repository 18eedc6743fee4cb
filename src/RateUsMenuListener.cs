/*
 * Handles the rate-us prompt: both buttons open the summary menu and remove the prompt, and the
 * rate button first opens the store page and marks the app as rated.
 */
using UnityEngine;
using UnityEngine.UI;

public class RateUsMenuListener : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	}

	public void RateUsButtonClicked ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.minigolf.space");
		ControllerScript.userHasRatedApp ();
		loadNextMenu ();
		Destroy (transform.root.gameObject);
	}



	public void RemindLaterButtonClicked ()
	{
		loadNextMenu ();
		Destroy (transform.root.gameObject);

	}



	private void loadNextMenu ()
	{
		Instantiate (Resources.Load ("SubMenus/SummaryMenu"));
	}


}
