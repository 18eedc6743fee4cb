using UnityEngine;

namespace QuaneTro
{
	/// <summary>
	/// Keeps the game's state.
	/// </summary>
	public static class GameManager
	{
		public static string currentState = string.Empty;

		public static void enterState (string state)
		{
			currentState = state;
			Debug.Log ("Entered game state \"" + state + "\"");
		}
	}
}
