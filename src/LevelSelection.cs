/*
 * Shows which hunting levels are unlocked for the Zebra, Boar, Bear and Stag groups, switches
 * which group is on screen, and starts a chosen level. LevelLocking runs once in Start and reads
 * one PlayerPrefs flag for each of levels 2 to 10 in each group. A flag of 1 reveals that level's
 * button and hides the lock in front of it. SelectLevel stores the level number in the static
 * Levelno, shows an interstitial ad, logs the saved weapon and animal, switches MenuManager to its
 * loading panel and loads the scene named by AnimalSelection.LoadScene.
 */
using UnityEngine;

public class LevelSelection :MonoBehaviour
{
	/// <summary>
	/// Parent containers, one per animal. Each of the selection methods below leaves at most one of
	/// them active.
	/// </summary>
	public GameObject ZebraLevels;
	public GameObject BoarLevels;
	public GameObject BearLevels;
	public GameObject StagLevels;



	/// <summary>
	/// The level picked by SelectLevel, from 1 to 10. It is static, so it keeps its value after the
	/// menu scene is replaced. It is 0 until a level is picked during this run, and afterwards it
	/// holds the last pick.
	/// </summary>
	public static int Levelno;

	/// <summary>
	/// Each level array holds level buttons, with level 1 at index 0. Each lock array holds the
	/// lock covering level N at index N-2. A group therefore needs at least 10 level entries and 9
	/// lock entries, or LevelLocking throws IndexOutOfRangeException.
	/// </summary>
	[Header("ZebraLevels")]
	public GameObject[] ZebraLevel;
	public GameObject[] ZebraLock;

	[Header("BoarLevels")]
	public GameObject[] BoarLevel;
	public GameObject[] BoarLock;

	[Header("BearLevels")]
	public GameObject[] BearLevel;
	public GameObject[] BearLock;

	[Header("StagLevels")]
	public GameObject[] StagLevel;
	public GameObject[] StagLock;
	

	/// <summary>
	/// Unlock state is read only here. Flags saved while this scene is open appear only if
	/// LevelLocking runs again.
	/// </summary>
	void Start()
	{
		LevelLocking ();
	}
	void Update()
	{
		
	}
	/// <summary>
	/// Each group repeats the same pattern with its own key prefix (ZL, BORL, BRL, STL) followed by
	/// the level number. For example, if "BORL4" is 1, BoarLevel[3] is activated and BoarLock[2] is
	/// hidden. If the key is missing, GetInt returns 0, so BoarLock[2] is shown and BoarLevel[3]
	/// keeps whatever state the scene gave it. Level 1 of each group is never touched here and
	/// stays as placed in the scene.
	/// </summary>
	public void LevelLocking()
	{
		if (PlayerPrefs.GetInt ("ZL2") == 1) {
		
			ZebraLevel [1].SetActive (true);
			ZebraLock[0].SetActive(false);
		} else {
			ZebraLock[0].SetActive(true);
		}
		if (PlayerPrefs.GetInt ("ZL3") == 1) {
			
			ZebraLevel [2].SetActive (true);
			ZebraLock[1].SetActive(false);
		} else {
			ZebraLock[1].SetActive(true);
		}

		if (PlayerPrefs.GetInt ("ZL4") == 1) {
			
			ZebraLevel [3].SetActive (true);
			ZebraLock[2].SetActive(false);
		} else {
			ZebraLock[2].SetActive(true);
		}

		if (PlayerPrefs.GetInt ("ZL5") == 1) {
			
			ZebraLevel [4].SetActive (true);
			ZebraLock[3].SetActive(false);
		} else {
			ZebraLock[3].SetActive(true);
		}
		if (PlayerPrefs.GetInt ("ZL6") == 1) {
			
			
			ZebraLevel [5].SetActive (true);
			ZebraLock[4].SetActive(false);
		} else {
			ZebraLock[4].SetActive(true);
		}


		if (PlayerPrefs.GetInt ("ZL7") == 1) {
			
			ZebraLevel [6].SetActive (true);
			ZebraLock[5].SetActive(false);
		} else {
			ZebraLock[5].SetActive(true);
		}

		if (PlayerPrefs.GetInt ("ZL8") == 1) {
			
			ZebraLevel [7].SetActive (true);
			ZebraLock[6].SetActive(false);
		} else {
			ZebraLock[6].SetActive(true);
		}


		if (PlayerPrefs.GetInt ("ZL9") == 1) {
			
			
			ZebraLevel [8].SetActive (true);
			ZebraLock[7].SetActive(false);
		} else {
			ZebraLock[7].SetActive(true);
		}
		if (PlayerPrefs.GetInt ("ZL10") == 1) {
			
			
			ZebraLevel [9].SetActive (true);
			ZebraLock[8].SetActive(false);
		} else {
			ZebraLock[8].SetActive(true);
		}

		// Boar flags use the BORL prefix. Level 2 maps to BoarLevel[1] and BoarLock[0].
		if (PlayerPrefs.GetInt ("BORL2") == 1) {
			
			BoarLevel [1].SetActive (true);
			BoarLock[0].SetActive(false);
		} else {
			BoarLock[0].SetActive(true);
		}
		if (PlayerPrefs.GetInt ("BORL3") == 1) {
			
			
			BoarLevel [2].SetActive (true);
			BoarLock[1].SetActive(false);
		} else {
			BoarLock[1].SetActive(true);
		}

		if (PlayerPrefs.GetInt ("BORL4") == 1) {
			
			BoarLevel [3].SetActive (true);
			BoarLock[2].SetActive(false);
		} else {
			BoarLock[2].SetActive(true);
		}
		if (PlayerPrefs.GetInt ("BORL5") == 1) {
			
			
			BoarLevel [4].SetActive (true);
			BoarLock[3].SetActive(false);
		} else {
			BoarLock[3].SetActive(true);
		}


		if (PlayerPrefs.GetInt ("BORL6") == 1) {
			
			
			BoarLevel [5].SetActive (true);
			BoarLock[4].SetActive(false);
		} else {
			BoarLock[4].SetActive(true);
		}

		if (PlayerPrefs.GetInt ("BORL7") == 1) {
			
			BoarLevel [6].SetActive (true);
			BoarLock[5].SetActive(false);
		} else {
			BoarLock[5].SetActive(true);
		}

		if (PlayerPrefs.GetInt ("BORL8") == 1) {
			
			
			BoarLevel [7].SetActive (true);
			BoarLock[6].SetActive(false);
		} else {
			BoarLock[6].SetActive(true);
		}
		if (PlayerPrefs.GetInt ("BORL9") == 1) {
			
			
			BoarLevel [8].SetActive (true);
			BoarLock[7].SetActive(false);
		} else {
			BoarLock[7].SetActive(true);
		}
		if (PlayerPrefs.GetInt ("BORL10") == 1) {
			
			
			BoarLevel [9].SetActive (true);
			BoarLock[8].SetActive(false);
		} else {
			BoarLock[8].SetActive(true);
		}

		// Bear flags use the BRL prefix, with the same index shift as the groups above.
		if (PlayerPrefs.GetInt ("BRL2") == 1) {
			
			BearLevel [1].SetActive (true);
			BearLock[0].SetActive(false);
		} else {
			BearLock[0].SetActive(true);
		}
		if (PlayerPrefs.GetInt ("BRL3") == 1) {
			
			
			BearLevel [2].SetActive (true);
			BearLock[1].SetActive(false);
		} else {
			BearLock[1].SetActive(true);
		}

		if (PlayerPrefs.GetInt ("BRL4") == 1) {
			
			BearLevel [3].SetActive (true);
			BearLock[2].SetActive(false);
		} else {
			BearLock[2].SetActive(true);
		}
		if (PlayerPrefs.GetInt ("BRL5") == 1) {
			
			
			BearLevel [4].SetActive (true);
			BearLock[3].SetActive(false);
		} else {
			BearLock[3].SetActive(true);
		}


		if (PlayerPrefs.GetInt ("BRL6") == 1) {
			
			
			BearLevel [5].SetActive (true);
			BearLock[4].SetActive(false);
		} else {
			BearLock[4].SetActive(true);
		}

		if (PlayerPrefs.GetInt ("BRL7") == 1) {
			
			BearLevel [6].SetActive (true);
			BearLock[5].SetActive(false);
		} else {
			BearLock[5].SetActive(true);
		}

		if (PlayerPrefs.GetInt ("BRL8") == 1) {
			
			
			BearLevel [7].SetActive (true);
			BearLock[6].SetActive(false);
		} else {
			BearLock[6].SetActive(true);
		}
		if (PlayerPrefs.GetInt ("BRL9") == 1) {
			
			
			BearLevel [8].SetActive (true);
			BearLock[7].SetActive(false);
		} else {
			BearLock[7].SetActive(true);
		}
		if (PlayerPrefs.GetInt ("BRL10") == 1) {
			
			
			BearLevel [9].SetActive (true);
			BearLock[8].SetActive(false);
		} else {
			BearLock[8].SetActive(true);
		}

		// Stag flags use the STL prefix, again with level N at index N-1 and its lock at N-2.
		if (PlayerPrefs.GetInt ("STL2") == 1) {
			
			StagLevel [1].SetActive (true);
			StagLock[0].SetActive(false);
		} else {
			StagLock[0].SetActive(true);
		}
		if (PlayerPrefs.GetInt ("STL3") == 1) {
			
			
			StagLevel [2].SetActive (true);
			StagLock[1].SetActive(false);
		} else {
			StagLock[1].SetActive(true);
		}

		if (PlayerPrefs.GetInt ("STL4") == 1) {
			
			StagLevel [3].SetActive (true);
			StagLock[2].SetActive(false);
		} else {
			StagLock[2].SetActive(true);
		}
		if (PlayerPrefs.GetInt ("STL5") == 1) {
			
			
			StagLevel [4].SetActive (true);
			StagLock[3].SetActive(false);
		} else {
			StagLock[3].SetActive(true);
		}


		if (PlayerPrefs.GetInt ("STL6") == 1) {
			
			
			StagLevel [5].SetActive (true);
			StagLock[4].SetActive(false);
		} else {
			StagLock[4].SetActive(true);
		}

		if (PlayerPrefs.GetInt ("STL7") == 1) {
			
			StagLevel [6].SetActive (true);
			StagLock[5].SetActive(false);
		} else {
			StagLock[5].SetActive(true);
		}

		if (PlayerPrefs.GetInt ("STL8") == 1) {
			
			
			StagLevel [7].SetActive (true);
			StagLock[6].SetActive(false);
		} else {
			StagLock[6].SetActive(true);
		}
		if (PlayerPrefs.GetInt ("STL9") == 1) {
			
			
			StagLevel [8].SetActive (true);
			StagLock[7].SetActive(false);
		} else {
			StagLock[7].SetActive(true);
		}
		if (PlayerPrefs.GetInt ("STL10") == 1) {
			
			
			StagLevel [9].SetActive (true);
			StagLock[8].SetActive(false);
		} else {
			StagLock[8].SetActive(true);
		}
	}

	/// <summary>
	/// Shows the Zebra group and hides the other three. The Boar, Bear and Stag methods below
	/// follow the same pattern for their own group.
	/// </summary>
	public void ZebraLevelSelection()
	{
		ZebraLevels.SetActive (true);
		BoarLevels.SetActive (false);
		BearLevels.SetActive (false);
		StagLevels.SetActive (false);
	
	}
	public void BoarLevelSelection()
	{
		ZebraLevels.SetActive (false);
		BoarLevels.SetActive (true);
		BearLevels.SetActive (false);
		StagLevels.SetActive (false);

	}
	public void BearLevelSelection()
	{

		ZebraLevels.SetActive (false);
		BoarLevels.SetActive (false);
		BearLevels.SetActive (true);
		StagLevels.SetActive (false);
	}
	public void StagLevelSelection()
	{

		ZebraLevels.SetActive (false);
		BoarLevels.SetActive (false);
		BearLevels.SetActive (false);
		StagLevels.SetActive (true);
	}
	/// <summary>
	/// This method and the three after it hide all four groups and show none of them.
	/// </summary>
	public void LionLevelSelection()
	{
		ZebraLevels.SetActive (false);
		BoarLevels.SetActive (false);
		BearLevels.SetActive (false);
		StagLevels.SetActive (false);
	}
	public void RhinorLevelSelection()
	{
		
		ZebraLevels.SetActive (false);
		BoarLevels.SetActive (false);
		BearLevels.SetActive (false);
		StagLevels.SetActive (false);
	}
	public void ElephantLevelSelection()
	{

		ZebraLevels.SetActive (false);
		BoarLevels.SetActive (false);
		BearLevels.SetActive (false);
		StagLevels.SetActive (false);
	}
	public void WolfLevelSelection()
	{
		ZebraLevels.SetActive (false);
		BoarLevels.SetActive (false);
		BearLevels.SetActive (false);
		StagLevels.SetActive (false);
	}
	/// <summary>
	/// The ad, the logging and the panel switch all happen before the switch statement. A value
	/// outside 1 to 10 still triggers all three, but loads nothing and leaves Levelno unchanged.
	/// </summary>
	public void SelectLevel(int LevelSelected)
	{
		// AdsManager.Instance is dereferenced without a check, so it must already exist when a
		// level is picked.
		AdsManager.Instance.ShowInterstitial ();
		// GoogleAnalytics.instance is checked before each use, so logging is skipped when there is
		// no tracker. The two calls record the saved "GUN" and "Animal" strings as screen names.
		if(GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen(PlayerPrefs.GetString("GUN"));
		}
		if(GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen(PlayerPrefs.GetString("Animal"));
		}
		// Needs a MenuManager on the same GameObject. Its LoadingPanel case hides every other
		// panel and stops the menu audio.
		GetComponent<MenuManager> ().PanelSelect ("LoadingPanel");
		switch (LevelSelected) {
			
		case 1:
			Levelno = LevelSelected;
			// Every case does the same thing: store the number, then start loading the scene named
			// by AnimalSelection.LoadScene. That scene receives the chosen level only through
			// Levelno.
			Application.LoadLevelAsync (AnimalSelection.LoadScene);
			break;
			
		case 2:
			Levelno = LevelSelected;
			Application.LoadLevelAsync (AnimalSelection.LoadScene);
			break;

		case 3:
			Levelno = LevelSelected;
			Application.LoadLevelAsync (AnimalSelection.LoadScene);
			break;

		case 4:
			Levelno = LevelSelected;
			Application.LoadLevelAsync (AnimalSelection.LoadScene);
			break;

		case 5:
			Levelno = LevelSelected;
			Application.LoadLevelAsync (AnimalSelection.LoadScene);
			break;

		case 6:
			Levelno = LevelSelected;
			Application.LoadLevelAsync (AnimalSelection.LoadScene);
			break;

		case 7:
			Levelno = LevelSelected;
			Application.LoadLevelAsync (AnimalSelection.LoadScene);
			break;

		case 8:
			Levelno = LevelSelected;
			Application.LoadLevelAsync (AnimalSelection.LoadScene);
			break;

		case 9:
			Levelno = LevelSelected;
			Application.LoadLevelAsync (AnimalSelection.LoadScene);
			break;

		case 10:
			Levelno = LevelSelected;
			Application.LoadLevelAsync (AnimalSelection.LoadScene);
			break;
		}
	}
	
}
