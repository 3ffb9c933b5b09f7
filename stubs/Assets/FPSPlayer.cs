// Stand-in for the first-person player asset that the level's player is built from: only the
// members that the game's scripts use. Shooting, looking and moving are the host's part.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
	public float hitPoints = 100;

	/// <summary>
	/// Hit points go down by damage, never below 0.
	/// </summary>
	public void ApplyDamage (float damage) {
		hitPoints = hitPoints > damage ? hitPoints - damage : 0;
	}
}

public class PlayerWeapons : MonoBehaviour
{
	public int firstWeapon;
	public GameObject[] weaponOrder;
}

public class WeaponBehavior : MonoBehaviour
{
	public bool haveWeapon;
}

public class SmoothMouseLook : MonoBehaviour
{
	public static float smoothSpeed;
}
