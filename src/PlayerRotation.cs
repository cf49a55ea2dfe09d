/*
 * Holds only the selected weapon number, read after the player's properties load.
 */
using UnityEngine;

[System.Serializable]
public class PlayerRotation : MonoBehaviour {
	public int SelWeapon;
}
