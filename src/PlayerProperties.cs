/*
 * Holds a player's ammo, armor, grenade count and health, which Start and resetPlayerProperties
 * set to the same starting values. loadPlayerProperties turns the saved "SelectedGun" preference
 * into a weapon number on the rotation component and shows only the matching gun object.
 */
using UnityEngine;
using System;

[System.Serializable]
public class PlayerProperties : MonoBehaviour{

	public PlayerRotation SPlayerRotation;
	public GameObject GunTT;
	public GameObject GunMachine;
	public GameObject RL;

	public int   playerAmmos;
	public int   playerArmorPower;
	public int   playerGernadesHave;
	public float playerHealth;

	// Use this for initialization

	public void Start(){

		playerAmmos 	 = 30;
		playerArmorPower = 0;
		playerGernadesHave = 0;
		playerHealth     = 1000;
	}

	/// <summary>
	/// Repeats Start's values, so a change to starting stats must be made in both places.
	/// </summary>
	public void resetPlayerProperties(){
		playerAmmos 	 = 30;
		playerArmorPower = 0;
		playerGernadesHave = 0;
		playerHealth     = 1000;
	}

	public void savePlayerProperties(){
	
		print("savePlayerProperties");
		
	}

	public void loadPlayerProperties(){
	
		// A stored 1 selects GunTT, and a stored 2 selects GunMachine.
		if(PlayerPrefs.GetInt("SelectedGun")==1){
		
			SPlayerRotation.SelWeapon = 1;
			
			GunTT.SetActive(true);
			GunMachine.SetActive(false);
		}
		else if(PlayerPrefs.GetInt("SelectedGun")==2){
		
			SPlayerRotation.SelWeapon = 2;
			GunMachine.SetActive(true);
			GunTT.SetActive(false);
		}
		else{
			// Reached when the key is missing (GetInt returns 0) or holds any value besides 1 or
			// 2; gun 1 is chosen and saved.
			SPlayerRotation.SelWeapon = 1;
			GunTT.SetActive(true);
			GunMachine.SetActive(false);
			PlayerPrefs.SetInt("SelectedGun",1);
			PlayerPrefs.Save();
		}
		
	}
	
	public void Main () {
	
	}
}
