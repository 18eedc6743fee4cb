using UnityEngine;

namespace QuaneTro
{
	/// <summary>
	/// The game's component on the object tagged "Game".
	/// </summary>
	public class GameScript : MonoBehaviour
	{
		public void resume ()
		{
			Time.timeScale = 1;
			Debug.Log ("Game resumed");
		}

		public void returnToMain ()
		{
			Time.timeScale = 1;
			Application.LoadLevel ("MainMenu");
		}
	}
}
