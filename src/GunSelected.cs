/*
 * Activates the player's starting gun from stored choices. Every frame, Update reads the gun name
 * under "GUN" and the number under "G" from PlayerPrefs. The first branch where either value
 * matches sets PlayerWeapons.firstWeapon, then activates the weapon at that index of weaponOrder
 * and marks it as owned. The index is two above the G number: G 0 picks index 2, and G 6 picks
 * index 8.
 */
using UnityEngine;

public class GunSelected : MonoBehaviour {
	//Store the player's weapon order
	public PlayerWeapons _PlayerWeapon;
	
	void Start(){
		print ("Gun" + PlayerPrefs.GetString("GUN"));
		// Writes back the value it reads, so an absent key is saved with GetString's default.
		PlayerPrefs.SetString("GUN" , PlayerPrefs.GetString ("GUN") );
	}
	void Update () {
		// Branches are tested in order and either test can match, so G 0 selects index 2 even when
		// GUN names another gun; GetInt returns 0 when G is absent.
		if(PlayerPrefs.GetString("GUN") == "M1911" || PlayerPrefs.GetInt("G")==0){
			_PlayerWeapon.firstWeapon = 2;
			_PlayerWeapon.weaponOrder[2].gameObject.SetActive(true);
			_PlayerWeapon.weaponOrder [2].GetComponent<WeaponBehavior> ().haveWeapon = true;
		}else if(PlayerPrefs.GetString("GUN") == "SHORTGUN" || PlayerPrefs.GetInt("G")==1){
			_PlayerWeapon.firstWeapon = 3;
			_PlayerWeapon.weaponOrder[3].gameObject.SetActive(true);
			_PlayerWeapon.weaponOrder [3].GetComponent<WeaponBehavior> ().haveWeapon = true;
		}else if(PlayerPrefs.GetString("GUN") == "MP5" || PlayerPrefs.GetInt("G")==2){
			_PlayerWeapon.firstWeapon = 4;
			_PlayerWeapon.weaponOrder[4].gameObject.SetActive(true);
			_PlayerWeapon.weaponOrder [4].GetComponent<WeaponBehavior> ().haveWeapon = true;
		}else if(PlayerPrefs.GetString("GUN") == "AK47" || PlayerPrefs.GetInt("G")==3){
			_PlayerWeapon.firstWeapon = 5;
			_PlayerWeapon.weaponOrder[5].gameObject.SetActive(true);
			_PlayerWeapon.weaponOrder [5].GetComponent<WeaponBehavior> ().haveWeapon = true;
		}else if(PlayerPrefs.GetString("GUN") == "M4" || PlayerPrefs.GetInt("G")==4){
			_PlayerWeapon.firstWeapon = 6;
			_PlayerWeapon.weaponOrder[6].gameObject.SetActive(true);
			_PlayerWeapon.weaponOrder [6].GetComponent<WeaponBehavior> ().haveWeapon = true;
		}else if(PlayerPrefs.GetString("GUN") == "SNIPER" || PlayerPrefs.GetInt("G")==5){
			_PlayerWeapon.firstWeapon = 7;
			_PlayerWeapon.weaponOrder[7].gameObject.SetActive(true);
			_PlayerWeapon.weaponOrder [7].GetComponent<WeaponBehavior> ().haveWeapon = true;
		}else if(PlayerPrefs.GetString("GUN") == "BOW" || PlayerPrefs.GetInt("G")==6){
			_PlayerWeapon.firstWeapon = 8;
			_PlayerWeapon.weaponOrder[8].gameObject.SetActive(true);
			_PlayerWeapon.weaponOrder [8].GetComponent<WeaponBehavior> ().haveWeapon = true;
		}
	}
}
