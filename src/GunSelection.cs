/*
 * Drives the weapon picker: each pick shows one gun model, fills four stat bars, and stores the
 * choice in PlayerPrefs as a name under "GUN" and an index under "G". Start restores the stored
 * index. Update toggles the Next and Previous arrows from the scrollbar position, and the arrow
 * buttons move that scrollbar in fixed steps. Picks 0 and 6 also set the static
 * MenuManager.Forbidden flag from the stored "Animal", and MenuManager.Permission reads that flag
 * before opening level selection.
 */
using UnityEngine;
using UnityEngine.UI; 
using UnityEngine.Advertisements;
public class GunSelection : MonoBehaviour
{
	public Animation Anim;
	public GameObject ShortGun;
	public GameObject MP5;
	public GameObject Ak47;
	public GameObject M4;
	public GameObject Sniper;
	public GameObject Bow;
	public Scrollbar WeaponScrol;
	public GameObject Next;
	public GameObject Previous;
	public AudioClip GunSway;
	public AudioClip swap;
	public AudioSource Audio;

	/// <summary>
	/// Stat bars. Each weapon's description method below writes a fill between 0 and 1 into all
	/// four of them.
	/// </summary>
	public Image Damage;
	public Image Force;
	public Image Range;
	public Image FireRate;

	 void Start ()
	{
		Audio=GetComponent<AudioSource>();
		// A missing "PlayCount" reads as 0, so the first run selects weapon 0 and marks the game
		// as played. Later runs reload the saved "G" index, which also defaults to 0 when absent.
		if (PlayerPrefs.GetInt ("PlayCount", 0) == 0) {
			GunSelect (0);
			PlayerPrefs.SetInt ("PlayCount", 1);
		} else
						GunSelect (PlayerPrefs.GetInt ("G"));
	}
	
	 void Update ()
	{

		// The exact comparisons can match at the ends because a Scrollbar clamps its value to
		// 0..1. Anywhere strictly between, both arrows show.
		if (WeaponScrol.value == 0) {

			Previous.SetActive (false);
			Next.SetActive (true);
		} else
		if (WeaponScrol.value == 1) {
		
			Previous.SetActive (true);
				Next.SetActive (false);
		}
		else 
		if(WeaponScrol.value > 0 && WeaponScrol.value < 1)
		{

			Previous.SetActive (true);
			Next.SetActive (true);


		}
	}
	public void GunSelect (int Gun)
	{

		// Every case writes the same two keys and plays the same "GunMov" animation, and one of
		// the six model objects ends active. Values outside 0..6 change nothing, including the
		// stored keys.
		switch (Gun) {

		case 0:
			// Only Zebra and Stag may be hunted with this weapon. Any other stored animal,
			// including none, sets Forbidden, so Permission blocks the way to levels.
			if(PlayerPrefs.GetString ("Animal")=="Zebra" || PlayerPrefs.GetString ("Animal")=="Stag")
			{
				
				MenuManager.Forbidden=false;
			}
			
			else
			{
				MenuManager.Forbidden=true;
			}
			M1911Des();
			PlayerPrefs.SetString ("GUN", "M1911");
			PlayerPrefs.SetInt ("G", 0);
			Anim.Play ("GunMov");
			ShortGun.SetActive (true);
			MP5.SetActive (false);
			Ak47.SetActive (false);
			M4.SetActive (false);
			Sniper.SetActive (false);
			Bow.SetActive (false);
			break;


		case 1:
			// Weapons 1 to 5 allow every animal. This clears any block left by an earlier pick of
			// 0 or 6.
			MenuManager.Forbidden=false;
			ShortGDes();
			PlayerPrefs.SetString ("GUN", "SHORTGUN");
			PlayerPrefs.SetInt ("G", 1);
			Anim.Play ("GunMov");
			ShortGun.SetActive (true);
			MP5.SetActive (false);
			Ak47.SetActive (false);
			M4.SetActive (false);
			Sniper.SetActive (false);
			Bow.SetActive (false);
			break;


		case 2:
			MenuManager.Forbidden=false;
			MPDes();
			PlayerPrefs.SetString ("GUN", "MP5");
			PlayerPrefs.SetInt ("G", 2);
			Anim.Play ("GunMov");
			ShortGun.SetActive (false);
			MP5.SetActive (true);
			Ak47.SetActive (false);
			M4.SetActive (false);
			Sniper.SetActive (false);
			Bow.SetActive (false);
			break;


		case 3:
			MenuManager.Forbidden=false;
			AK47Des();
			PlayerPrefs.SetString ("GUN", "AK47");
			PlayerPrefs.SetInt ("G", 3);
			Anim.Play ("GunMov");
			ShortGun.SetActive (false);
			MP5.SetActive (false);
			Ak47.SetActive (true);
			M4.SetActive (false);
			Sniper.SetActive (false);
			Bow.SetActive (false);
			break;



		case 4:
			MenuManager.Forbidden=false;
			M4Des();
			PlayerPrefs.SetString ("GUN", "M4");
			PlayerPrefs.SetInt ("G", 4);
			Anim.Play ("GunMov");
			ShortGun.SetActive (false);
			MP5.SetActive (false);
			Ak47.SetActive (false);
			M4.SetActive (true);
			Sniper.SetActive (false);
			Bow.SetActive (false);
			break;



		case 5:
			MenuManager.Forbidden=false;
			SniperDes();
			PlayerPrefs.SetString ("GUN", "SNIPER");
			PlayerPrefs.SetInt ("G", 5);
			Anim.Play ("GunMov");
			ShortGun.SetActive (false);
			MP5.SetActive (false);
			Ak47.SetActive (false);
			M4.SetActive (false);
			Sniper.SetActive (true);
			Bow.SetActive (false);
			break;



		case 6:
			if(PlayerPrefs.GetString ("Animal")=="Zebra" || PlayerPrefs.GetString ("Animal")=="Stag")
			{
			
				MenuManager.Forbidden=false;
			}

			else
			{
				MenuManager.Forbidden=true;
			}
			BowDes();
			PlayerPrefs.SetString ("GUN", "BOW");
			PlayerPrefs.SetInt ("G", 6);
			Anim.Play ("GunMov");
			ShortGun.SetActive (false);
			MP5.SetActive (false);
			Ak47.SetActive (false);
			M4.SetActive (false);
			Sniper.SetActive (false);
			Bow.SetActive (true);
			break;
	
		}
	}
	public void GoForHunt()
	{
		// Loads the scene by name; that scene must be listed in the build settings.
		Application.LoadLevel ("Jungle");
	}
	public void M1911Des()
	{
		Damage.fillAmount=0.2f;
		Force.fillAmount=0.3f;
		Range.fillAmount=0.3f;
		FireRate.fillAmount=0.5f;
	}
	public void ShortGDes()
	{
		Damage.fillAmount=0.9f;
		Force.fillAmount=0.6f;
		Range.fillAmount=0.2f;
		FireRate.fillAmount=0.3f;
	}
	public void MPDes()
	{
		Damage.fillAmount=0.6f;
		Force.fillAmount=0.4f;
		Range.fillAmount=0.7f;
		FireRate.fillAmount=1.0f;
	}
	public void AK47Des()
	{
		Damage.fillAmount=1;
		Force.fillAmount=0.8f;
		Range.fillAmount=0.7f;
		FireRate.fillAmount=0.9f;
	}
	public void M4Des()
	{
		Damage.fillAmount=0.6f;
		Force.fillAmount=0.5f;
		Range.fillAmount=0.8f;
		FireRate.fillAmount=0.7f;
	}
	public void SniperDes()
	{
		Damage.fillAmount=0.9f;
		Force.fillAmount=0.7f;
		Range.fillAmount=1f;
		FireRate.fillAmount=0.3f;
	}
	public void BowDes()
	{
		Damage.fillAmount=0.4f;
		Force.fillAmount=0.3f;
		Range.fillAmount=0.2f;
		FireRate.fillAmount=0.4f;
	}


	/// <summary>
	/// Each press moves the bar by 0.293. Starting from 0, three Next presses reach about 0.879 and
	/// a fourth is clamped to 1, which makes Update hide Next. Strings other than "Next" and
	/// "Previous" are ignored.
	/// </summary>
	public void WeaponScrolButton(string Button)
	{
		switch (Button) {

		case "Next":
			WeaponScrol.value += 0.293f;
			break;
		case "Previous":
			WeaponScrol.value -= 0.293f;
			break;
		}
	}
	/// <summary>
	/// Plays the sway clip at full volume on top of anything already playing on the same source.
	/// </summary>
	public void GunSwaySound()
	{
		
		Audio.PlayOneShot (GunSway, 1.0f);
	}
}
