/*
 * Runs the main menu as a set of mutually exclusive panels. PanelSelect turns on one panel
 * together with the 3D models and camera that go with it, and turns everything else off. Start
 * opens either the main menu or level selection depending on the static Next flag. Update opens
 * the exit panel on Escape and hides the remove-ads button once "Removeads" is 1. Permission gates
 * level selection on the static Forbidden flag set by GunSelection.GunSelect, and shows a timed
 * warning through Forbid instead when the pick is blocked.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MenuManager : MonoBehaviour {

	public GameObject Menupanel;
	public GameObject AnimalSelectionPanel;
	public GameObject GunSlectionPanel;
	public GameObject LevelSelectionPanel;
	public GameObject ExitPanel;
	public GameObject Settingpanel;
	public GameObject LoadingPanel;
	public GameObject MovingCam;
	public GameObject AnimalModels;
	public GameObject GunsModel;
	public AudioSource Audio;
	public AudioClip ButtonPress;
	public AudioClip BackPress;
	public AudioClip SlideSound;

	/// <summary>
	/// Set by GunSelection for weapons 0 and 6 when the stored animal is neither Zebra nor Stag.
	/// Read by Permission.
	/// </summary>
	public static bool Forbidden=false;
	public Text WarningText;

	/// <summary>
	/// Static, so a value set before this scene loads is still seen by Start. When true, Start
	/// opens level selection instead of the main menu.
	/// </summary>
	public static bool Next=false;
	public bool togel;

	public GameObject RemoveAdsButton;


	// Use this for initialization
	void Start () {

		togel=true;
		if (!Next) 
			PanelSelect("MenuPanel");

		
		else if(Next)
		PanelSelect("LevelSelectionPanel");

		// Time.timeScale is global and persists across scene loads, so it is reset to normal speed
		// here.
		Time.timeScale = 1.0f;
		if(GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen("Main Menu");
			
		}

	}
	
	// Update is called once per frame
	void Update () {
	

		// GetKey is true on every frame the key is held, so the exit panel is selected again each
		// frame until the key is released.
		if (Input.GetKey (KeyCode.Escape)) {
		
			PanelSelect("ExitPanel");
		}

			// Checked every frame, so the button disappears on the frame after the flag is saved
			// as 1.
			if (PlayerPrefs.GetInt ("Removeads") == 1) {
		
				RemoveAdsButton.SetActive(false);
			
			}
	}


	public void PanelSelect(string Panel)
	{
		// Each case sets all ten objects, so the result never depends on which panel was open
		// before. Unknown names change nothing. Names must match exactly, including
		// "GunSlectionPanel" and "Settingpanel".
		switch (Panel) {

		case "MenuPanel":
			Menupanel.SetActive (true);
			AnimalSelectionPanel.SetActive (false);
			GunSlectionPanel.SetActive (false);
			LevelSelectionPanel.SetActive (false);
			ExitPanel.SetActive (false);
			Settingpanel.SetActive (false);
			AnimalModels.SetActive (false);
			GunsModel.SetActive (false);
			MovingCam.SetActive (false);
			LoadingPanel.SetActive(false);
			break;

		case "AnimalSelectionPanel":
			Menupanel.SetActive (false);
			AnimalSelectionPanel.SetActive (true);
			GunSlectionPanel.SetActive (false);
			LevelSelectionPanel.SetActive (false);
			ExitPanel.SetActive (false);
			Settingpanel.SetActive (false);
			AnimalModels.SetActive (true);
			GunsModel.SetActive (false);
			MovingCam.SetActive (true);
			LoadingPanel.SetActive(false);
			break;

		case "GunSlectionPanel":
			// Re-applies the saved weapon index first, so the gun model, stat bars and Forbidden
			// match the stored pick before the panel appears.
			GetComponent<GunSelection>().GunSelect(PlayerPrefs.GetInt("G"));
			Menupanel.SetActive (false);
			AnimalSelectionPanel.SetActive (false);
			GunSlectionPanel.SetActive (true);
			LevelSelectionPanel.SetActive (false);
			ExitPanel.SetActive (false);
			Settingpanel.SetActive (false);
			AnimalModels.SetActive (false);
			GunsModel.SetActive (true);
			MovingCam.SetActive (true);
			LoadingPanel.SetActive(false);
			break;

		case "LevelSelectionPanel":
			Menupanel.SetActive (false);
			AnimalSelectionPanel.SetActive (false);
			GunSlectionPanel.SetActive (false);
			LevelSelectionPanel.SetActive (true);
			ExitPanel.SetActive (false);
			Settingpanel.SetActive (false);
			AnimalModels.SetActive (false);
			GunsModel.SetActive (false);
			MovingCam.SetActive (false);
			LoadingPanel.SetActive(false);
			break;

		case "ExitPanel":
			Menupanel.SetActive (false);
			AnimalSelectionPanel.SetActive (false);
			GunSlectionPanel.SetActive (false);
			LevelSelectionPanel.SetActive (false);
			ExitPanel.SetActive (true);
			Settingpanel.SetActive (false);
			AnimalModels.SetActive (false);
			GunsModel.SetActive (false);
			MovingCam.SetActive (false);
			LoadingPanel.SetActive(false);
			break;
		case "Settingpanel":
			Menupanel.SetActive (false);
			AnimalSelectionPanel.SetActive (false);
			GunSlectionPanel.SetActive (false);
			LevelSelectionPanel.SetActive (false);
			ExitPanel.SetActive (false);
			Settingpanel.SetActive (true);
			AnimalModels.SetActive (false);
			GunsModel.SetActive (false);
			MovingCam.SetActive (false);
			LoadingPanel.SetActive(false);
			break;

		case "LoadingPanel":
			Menupanel.SetActive (false);
			AnimalSelectionPanel.SetActive (false);
			GunSlectionPanel.SetActive (false);
			LevelSelectionPanel.SetActive (false);
			ExitPanel.SetActive (false);
			Settingpanel.SetActive (false);
			AnimalModels.SetActive (false);
			GunsModel.SetActive (false);
			MovingCam.SetActive (false);
			LoadingPanel.SetActive(true);
			// Stops whatever is playing on this source as the level begins loading.
			Audio.Stop();
			break;
		}

	}

	public void Permission()
	{
		if (Forbidden) {
				
				// Started by name, so this string must match the coroutine method's name.
				StartCoroutine("Forbid");
			} else
				PanelSelect ("LevelSelectionPanel");
	}
	public void ButtonNextSound()
	{
		Audio.PlayOneShot (ButtonPress);
	}


	public void ButtonBackSound()
	{
		Audio.PlayOneShot (BackPress);
	}

	public void SlideButtonSound()
	{
		Audio.PlayOneShot (SlideSound);
	}

	public void Exit()
	{
	
		Application.Quit ();
	}
	public void escap()
	{

		PanelSelect ("ExitPanel");
	}

	// Exit selected So return to main menu.
	public void no(){
			
		PanelSelect ("MenuPanel");
	}

	// Load Other Games of Our Publishing.
	public void MoreGames()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	/// <summary>
	/// Builds the message from the saved animal and weapon strings and shows it for two seconds of
	/// scaled game time, then hides it again.
	/// </summary>
	IEnumerator Forbid()
	{
		WarningText.text=("YOU CAN'T HUNT "+ PlayerPrefs.GetString ("Animal")+ " BY "+ PlayerPrefs.GetString ("GUN"));
		WarningText.enabled=true;
		yield return new WaitForSeconds(2.0f);
		WarningText.enabled=false;
	}

	/// <summary>
	/// This method and Admob only forward to AdsManager.Instance, which must exist when they are
	/// called.
	/// </summary>
	public void HeyzapUnityAdmob()
	{
		AdsManager.Instance.HeyzapUnityAdmobfn();
	}
	public void Admob()
	{
		AdsManager.Instance.Admobfn();
		
	}
}
