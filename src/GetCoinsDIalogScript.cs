using UnityEngine;

/// <summary>
/// The get-coins dialog. The menu that opens it first sets the coins the player is short of.
/// </summary>
public class GetCoinsDIalogScript : MonoBehaviour
{
	public static float coinsRequiredToUnlock;
}
