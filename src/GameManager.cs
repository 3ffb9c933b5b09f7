/*
 * Runs one hunting level: Start reads the chosen animal from PlayerPrefs and the level number from
 * LevelSelection, moves the player to a random spawn point, sets the countdown and spawns the
 * target animals plus any extra animals for that level. Update then works only while the game
 * panel is active. It refreshes the score, timer and health displays, and it starts either the
 * GameOver or the Complete coroutine; each waits three seconds and then switches panels through
 * GamePanelSelect. GamePanelSelect is the one place that toggles the five panels, the look pad,
 * the time scale and the sounds. The static counters AnimalKilled, HeadShots and BodyShots are
 * cleared in Start and read for the win check and result screens, but nothing in this class
 * increments them. Winning stores a PlayerPrefs flag for the next level of the chosen animal.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using Firebase.Analytics;

public class GameManager : MonoBehaviour {
	/// <summary>
	/// Static; set to false when the game-over panel opens, and not read anywhere in this class.
	/// </summary>
	public static bool OneDeath;
	/// <summary>
	/// Static; cleared in Start and set to true when the game-over panel opens.
	/// </summary>
	public static	bool PlayerDeath;
	public GameObject Zebra;
	public GameObject Boar;
	public GameObject Bear;
	public GameObject Stag;
	public GameObject Goat;
	public GameObject Cow;
	public GameObject Crow;
	/// <summary>
	/// Target animals use indices 0 up to TotalAnimal minus one, so level 10 needs at least eight
	/// entries here.
	/// </summary>
	public GameObject[] SpawnPoints;
	/// <summary>
	/// Levels 4 and 5 use indices 0 and 1, while levels 6, 7, 9 and 10 use indices 0 to 3.
	/// </summary>
	public GameObject[] OtherAnimalSpawnPoint;
	public GameObject[] PlayerSpawnpoint;
	/// <summary>
	/// Assigned by Animal() from the stored name; if no branch matches, it keeps whatever was set
	/// in the Inspector.
	/// </summary>
	public GameObject AnimalToBeSpawned;
	/// <summary>
	/// Set per level in Start; the level is won when AnimalKilled equals this value while time
	/// remains.
	/// </summary>
	public int TotalAnimal;
	public int AnimalRemain;
	/// <summary>
	/// Static, so it keeps its value across scene loads until Start clears it.
	/// </summary>
	public static int AnimalKilled;
	[Header("Score")]
	public int Score;
	public static int HeadShots;
	public static int BodyShots;
	public Text Scoretext;
	public Text AnimalRemanText;
	public Text HeadShotTextLComplte;
	public Text BodyShottextLComplete;
	public Text ScoreTextLComlete;


	public Text HeadShotTextGOver;
	public Text BodyShotTextGOver;
	public Text ScoretextGOver;

	/// <summary>
	/// Timer is static seconds left. Start sets it per level, TimerF lowers it, and it is checked
	/// against zero in Update.
	/// </summary>
	[Header("Time")]
	public static float Timer ;	
	public Text Timertext;
	[Header("Health")]
	public FPSPlayer _FPSPlayer;
	public Slider HealthSlider;

	[Header("Gamepanels")]
	public GameObject GamePanel;
	public GameObject PausePanel;
	public GameObject CompletePanel;
	public GameObject GameOverPanel;
	public GameObject LoadingPanel;
	public GameObject Reviewpanel;
	public GameObject Lookpad;
	public GameObject PlayerWeapons;
	public GameObject PlayerRagdol;
	public GameObject Player;
	public GameObject RagdolSpawnPoint;
	public	AudioSource Audio;
	public AudioClip ButtonPress;
	public AudioClip LevelCompleteSound;
	public AudioClip GameOverSound;

	/// <summary>
	/// Set true in Start and cleared on the first complete or game-over switch, so the result sound
	/// plays once per level load.
	/// </summary>
	public bool togel;
	/// <summary>
	/// Guards the win check in Update so the Complete coroutine is started only once.
	/// </summary>
	bool Completing;


	static Dictionary<string, int> Zebra_Sp;
	static Dictionary<string, int> Boar_Sp;
	// Use this for initialization
	void Start () {
		togel = true;
		BodyShots = 0 ;
		HeadShots = 0 ;	
		// Must run before the switch below, which spawns AnimalToBeSpawned at each target point.
		Animal ();
		// Statics survive a scene reload, so the counters from the previous attempt would remain
		// without this reset.
		AnimalKilled = 0;
		PlayerDeath = false;
		int rand = 0;
		// Random.Range with int arguments excludes the upper bound, so with N spawn points the
		// index runs 0..N-1 and every point can be chosen.
		rand = Random.Range (0,PlayerSpawnpoint.Length);
		Player.transform.position = PlayerSpawnpoint [rand].transform.position;
		Player.transform.rotation = PlayerSpawnpoint [rand].transform.rotation;

		// The screen name combines the level number and the stored animal name, and it is sent
		// only when the analytics instance exists.
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("LevelNo" + LevelSelection.Levelno + "of" + PlayerPrefs.GetString ("Animal"));
		}
		// Each case sets a time limit in seconds and a target count, then spawns one target per
		// SpawnPoints index. For example, level 3 gives 60 seconds with targets at points 0, 1 and
		// 2. A level number outside 1 to 10 matches no case, so nothing spawns and Timer keeps its
		// previous static value.
		switch (LevelSelection.Levelno) {
		case 1:
			Timer = 70;
			TotalAnimal = 1;
			Instantiate (AnimalToBeSpawned, SpawnPoints [0].transform.position, SpawnPoints [0].transform.rotation);
			break;
		case 2:
			Timer = 60;
			TotalAnimal = 2;
			for (int i = 0 ; i < 2 ; i++) {
				Instantiate (AnimalToBeSpawned, SpawnPoints[i].transform.position, SpawnPoints[i].transform.rotation);
			}
			break;
		case 3:
			Timer = 60;
			TotalAnimal = 3;
			for (int i = 0 ; i < 3 ; i ++) {
				Instantiate (AnimalToBeSpawned, SpawnPoints[i].transform.position, SpawnPoints[i].transform.rotation);			
			}
			break;
		case 4:
			Timer = 80;
			TotalAnimal = 3;
			for (int i = 0 ; i < 3 ; i++) {
				Instantiate (AnimalToBeSpawned, SpawnPoints[i].transform.position, SpawnPoints[i].transform.rotation);			
			}		
			// The goats and cows at the extra points are not included in TotalAnimal.
			Instantiate(Goat , OtherAnimalSpawnPoint[0].transform.position , OtherAnimalSpawnPoint[0].transform.rotation);
			Instantiate(Goat , OtherAnimalSpawnPoint[1].transform.position , OtherAnimalSpawnPoint[1].transform.rotation);
			break;
		case 5:
			Timer = 80;
			TotalAnimal = 4;
			for (int i = 0 ; i < 4 ; i++) {
				Instantiate (AnimalToBeSpawned, SpawnPoints[i].transform.position, SpawnPoints[i].transform.rotation);			
			}
			Instantiate(Cow , OtherAnimalSpawnPoint[0].transform.position , OtherAnimalSpawnPoint[0].transform.rotation);
			Instantiate(Cow , OtherAnimalSpawnPoint[1].transform.position , OtherAnimalSpawnPoint[1].transform.rotation);
			break;
		case 6:
			Timer = 80;
			TotalAnimal = 5;
			for (int i = 0 ; i < 5 ; i++) {
				Instantiate (AnimalToBeSpawned, SpawnPoints[i].transform.position, SpawnPoints[i].transform.rotation);			
			}
			Instantiate(Cow , OtherAnimalSpawnPoint[0].transform.position , OtherAnimalSpawnPoint[0].transform.rotation);
			Instantiate(Cow , OtherAnimalSpawnPoint[1].transform.position , OtherAnimalSpawnPoint[1].transform.rotation);
			Instantiate(Goat , OtherAnimalSpawnPoint[2].transform.position, OtherAnimalSpawnPoint[2].transform.rotation);
			Instantiate(Goat , OtherAnimalSpawnPoint[3].transform.position , OtherAnimalSpawnPoint[3].transform.rotation);
			break;
		case 7:
			Timer = 100;
			TotalAnimal = 6;
			for (int i = 0 ; i < 6 ; i++) {
				Instantiate (AnimalToBeSpawned, SpawnPoints[i].transform.position, SpawnPoints[i].transform.rotation);			
			}
			Instantiate(Cow , OtherAnimalSpawnPoint[0].transform.position , OtherAnimalSpawnPoint[0].transform.rotation);
			Instantiate(Cow , OtherAnimalSpawnPoint[1].transform.position , OtherAnimalSpawnPoint[1].transform.rotation);
			Instantiate(Goat , OtherAnimalSpawnPoint[2].transform.position, OtherAnimalSpawnPoint[2].transform.rotation);
			Instantiate(Goat , OtherAnimalSpawnPoint[3].transform.position , OtherAnimalSpawnPoint[3].transform.rotation);
			break;
		case 8:
			Timer = 100;
			TotalAnimal = 7;
			for (int i = 0 ; i < 7 ; i++) {
				Instantiate (AnimalToBeSpawned, SpawnPoints[i].transform.position, SpawnPoints[i].transform.rotation);			
			}
			// Instead of instantiating, this enables the Crow object already placed in the scene.
			Crow.SetActive (true);
			break;
		case 9:
			Timer = 80;
			TotalAnimal = 6;
			for (int i = 0 ; i < 6 ; i++) {
				Instantiate (AnimalToBeSpawned, SpawnPoints[i].transform.position, SpawnPoints[i].transform.rotation);			
			}
			Instantiate(Cow , OtherAnimalSpawnPoint[0].transform.position , OtherAnimalSpawnPoint[0].transform.rotation);
			Instantiate(Cow , OtherAnimalSpawnPoint[1].transform.position , OtherAnimalSpawnPoint[1].transform.rotation);
			Instantiate(Goat , OtherAnimalSpawnPoint[2].transform.position, OtherAnimalSpawnPoint[2].transform.rotation);
			Instantiate(Goat , OtherAnimalSpawnPoint[3].transform.position , OtherAnimalSpawnPoint[3].transform.rotation);
			Crow.SetActive (true);
			break;
		case 10:
			Timer = 100;
			TotalAnimal = 8;
			for (int i = 0 ; i < 8 ; i++) {
				Instantiate (AnimalToBeSpawned, SpawnPoints[i].transform.position, SpawnPoints[i].transform.rotation);			
			}
			Instantiate(Cow , OtherAnimalSpawnPoint[0].transform.position , OtherAnimalSpawnPoint[0].transform.rotation);
			Instantiate(Cow , OtherAnimalSpawnPoint[1].transform.position , OtherAnimalSpawnPoint[1].transform.rotation);
			Instantiate(Goat , OtherAnimalSpawnPoint[2].transform.position, OtherAnimalSpawnPoint[2].transform.rotation);
			Instantiate(Goat , OtherAnimalSpawnPoint[3].transform.position , OtherAnimalSpawnPoint[3].transform.rotation);
			Crow.SetActive (true);
			break;
		}
	}

	/// <summary>
	/// Pausing hides GamePanel, so the countdown and the win and loss checks stop until the game
	/// panel is shown again.
	/// </summary>
	void Update(){
		if (GamePanel.activeSelf) {
			ScoreDisplay ();
			TimerF ();
			// The slider stops updating once it reaches zero, so it never shows a later rise in
			// hit points, and the frame it reaches zero starts the game over once.
			if (HealthSlider.value > 0) {
				Health ();
				if (HealthSlider.value <= 0) {
					StartCoroutine("GameOver");
				}
			}

			// The win check runs every frame until the panel changes, three seconds after the
			// coroutine starts; Completing starts it only once.
			if ( AnimalKilled == TotalAnimal && Timer > 0 && !Completing ) {
				Completing = true;
				StartCoroutine("Complete");
			}else if ( Timer < 0) {
				GamePanelSelect("GameOverPanel");
			}
		}
	}
	//ADD SCORE
	public void AddSccore(int newValue){
		// Nothing in this class calls it. Score is an instance field, so reloading the scene
		// starts it again from its Inspector value.
		Score += newValue;
	}

	//Score Display
	public void ScoreDisplay (){
		Scoretext.text = Score.ToString();
		// Shows kills over the target count, for example "2 / 3" after two kills on level 3.
		AnimalRemanText.text = AnimalKilled + " / " + TotalAnimal;
	}

	//Timer

	void TimerF (){
		// Time.deltaTime is scaled, so the countdown stops while the time scale is 0.
		Timer -= Time.deltaTime;
		float Minutes;
		// Worked example: Timer 75.6 gives Minutes 1 and seconds floor(15.6) = 15, shown as "1 :
		// 15". Seconds are not zero-padded, and 59.6 shows as "0 : 59".
		Minutes = Mathf.Floor (Timer / 60);
		float seconds;
		seconds = Mathf.Floor (Timer % 60);

		Timertext.text = Minutes + " : " + seconds;
	}

	//Health
	public void Health(){	
		// Copies hit points straight into the slider, which clamps the value to its own minimum
		// and maximum, so the slider's range must match the player's hit-point scale.
		HealthSlider.value = _FPSPlayer.hitPoints;
	}

	//Game panels
	public void GamePanelSelect ( string Panel ){
		// Each case shows one panel and hides the other four; a name that matches no case changes
		// nothing.
		switch (Panel) {
		case "GamePanel":
			Time.timeScale = 1;
			Audio.Play ();
			GamePanel.SetActive (true);
			PausePanel.SetActive (false);
			CompletePanel.SetActive (false);
			GameOverPanel.SetActive (false);
			LoadingPanel.SetActive (false);
			Lookpad.SetActive (true);
		break;
		case "PausePanel":
			// AdsManager.Instance must exist here. A time scale of 0 also holds WaitForSeconds, so
			// pausing during a result delay postpones that panel.
			AdsManager.Instance.LevelPauseddd();
			Audio.Stop ();
			Audio.PlayOneShot (ButtonPress);
			Time.timeScale = 0;
			GamePanel.SetActive (false);
			PausePanel.SetActive (true);
			CompletePanel.SetActive (false);
			GameOverPanel.SetActive (false);
			LoadingPanel.SetActive (false);
			Lookpad.SetActive (false);
		break;
		case "CompletePanel":
			if (togel) {
				Audio.PlayOneShot (LevelCompleteSound , 0.7f);
				// The review panel appears only on even levels such as 2, 4 and 6, and only on the
				// first call, because togel is then cleared.
				if ( LevelSelection.Levelno % 2 == 0) {
					Reviewpanel.SetActive (true);
				}
				togel = false;
			}
			// Resets the time scale to 1 so that a level finished after a pause does not stay
			// frozen.
			Time.timeScale = 1;
			GamePanel.SetActive (false);
			PausePanel.SetActive (false);
			CompletePanel.SetActive (true);
			GameOverPanel.SetActive (false);
			LoadingPanel.SetActive (false);
			Lookpad.SetActive (false);
			// Runs on every switch to this panel, and repeated calls write the same flag to 1
			// again.
			OnLevelComplete (PlayerPrefs.GetString ("Animal"));
			HeadShotTextLComplte.text = "HEAD SHOTS :            " + HeadShots;
			BodyShottextLComplete.text = "BODY SHOTS :            " + BodyShots;
			ScoreTextLComlete.text = "YOUR SCORE :            " + Score;
		break;
		case "GameOverPanel":
			if (togel) {
				Audio.PlayOneShot (GameOverSound , 0.7f);
				togel = false;
			}
			OneDeath = false;
			PlayerDeath = true;
			Time.timeScale = 1;
			GamePanel.SetActive (false);
			PausePanel.SetActive (false);
			CompletePanel.SetActive (false);
			GameOverPanel.SetActive (true);
			LoadingPanel.SetActive (false);
			Lookpad.SetActive (false);

			// Result lines read the static shot counters and the instance score at the moment this
			// panel opens.
			HeadShotTextGOver.text = "HEAD SHOTS :                               " + HeadShots;
			BodyShotTextGOver.text = "BODY SHOTS :                               " + BodyShots;
			ScoretextGOver.text = "YOUR SCORE :                               " + Score;
		break;
		case "LoadingPanel":
			Audio.Stop ();
			Time.timeScale =1;	
			GamePanel.SetActive (false);
			PausePanel.SetActive (false);
			CompletePanel.SetActive (false);
			GameOverPanel.SetActive (false);
			LoadingPanel.SetActive (true);
			Lookpad.SetActive (false);
		break;
		}
	}

	//Restart button
	public void Restart (){
		GamePanelSelect ("LoadingPanel");
		Audio.PlayOneShot (ButtonPress);
		// Reloads the current scene by index, which runs Start again and clears the static
		// counters there.
		Application.LoadLevelAsync(Application.loadedLevel);
	}

	//To menu
	public void Menu (){
		// Menu and Next differ only in the static MenuManager.Next value they set before loading
		// the Menu scene.
		MenuManager.Next = false;
		GamePanelSelect ("LoadingPanel");
		Audio.PlayOneShot (ButtonPress);
		Application.LoadLevelAsync("Menu");
	}
	public void Next(){
		MenuManager.Next = true;
		GamePanelSelect ("LoadingPanel");
		Audio.PlayOneShot (ButtonPress);
		Application.LoadLevelAsync("Menu");
	}

	//Rate app
	public void Rate () {
		Audio.PlayOneShot (ButtonPress);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.safari.hunter");
	}

	//Resume
	public void Resume (){
		Audio.PlayOneShot (ButtonPress);
		// Returning through GamePanelSelect sets the time scale back to 1 and restarts the
		// background Audio.
		GamePanelSelect ("GamePanel");
	}

	//Animal
	public void Animal(){
		// The comparison is case-sensitive and covers four names. Any other value, such as Lion or
		// Rhino, leaves AnimalToBeSpawned unchanged.
		if (PlayerPrefs.GetString ("Animal")== "Zebra") {
			AnimalToBeSpawned = Zebra;
		}
		else if (PlayerPrefs.GetString ("Animal")== "Boar") {
			AnimalToBeSpawned = Boar;
		}
		else if (PlayerPrefs.GetString ("Animal")== "Bear") {
			AnimalToBeSpawned = Bear;
		}
		else if (PlayerPrefs.GetString ("Animal")== "Stag") {
			AnimalToBeSpawned = Stag;
		}
	}

	//Levelcomplete
	public void OnLevelComplete ( string AnimalSelected ){
		// Stores a per-animal prefix plus "L" and the level number plus one, set to 1. For
		// example, Bear on level 3 stores BRL4. Level 10 and names with no case write nothing.
		switch (AnimalSelected) {
		case "Zebra":
			if ( LevelSelection.Levelno== 1) {
				PlayerPrefs.SetInt ("ZL2" , 1);
			}
			else if ( LevelSelection.Levelno== 2) {
				PlayerPrefs.SetInt ("ZL3" , 1);
			}
			else if ( LevelSelection.Levelno== 3) {
				PlayerPrefs.SetInt ("ZL4" , 1);
			}
			else if ( LevelSelection.Levelno== 4) {
				PlayerPrefs.SetInt ("ZL5" , 1);
			}
			else if ( LevelSelection.Levelno== 5) {
				PlayerPrefs.SetInt ("ZL6" , 1);
			}
			else if ( LevelSelection.Levelno== 6) {
				PlayerPrefs.SetInt ("ZL7" , 1);
			}
			else if ( LevelSelection.Levelno== 7) {
				PlayerPrefs.SetInt ("ZL8" , 1);
			}
			else if ( LevelSelection.Levelno== 8) {
				PlayerPrefs.SetInt ("ZL9" , 1);
			}
			else if ( LevelSelection.Levelno== 9) {
				PlayerPrefs.SetInt ("ZL10" , 1);
			}
			break;
		case "Boar":
			if ( LevelSelection.Levelno== 1) {
				PlayerPrefs.SetInt ("BORL2" , 1);
			}
			else if ( LevelSelection.Levelno== 2) {
				PlayerPrefs.SetInt ("BORL3" , 1);
			}
			else if ( LevelSelection.Levelno== 3) {
				PlayerPrefs.SetInt ("BORL4" , 1);
			}
			else if ( LevelSelection.Levelno== 4) {
				PlayerPrefs.SetInt ("BORL5" , 1);
			}
			else if ( LevelSelection.Levelno== 5) {
				PlayerPrefs.SetInt ("BORL6" , 1);
			}
			else if ( LevelSelection.Levelno== 6) {
				PlayerPrefs.SetInt ("BORL7" , 1);
			}
			else if ( LevelSelection.Levelno== 7) {
				PlayerPrefs.SetInt ("BORL8" , 1);
			}
			else if ( LevelSelection.Levelno== 8) {
				PlayerPrefs.SetInt ("BORL9" , 1);
			}
			else if ( LevelSelection.Levelno== 9) {
				PlayerPrefs.SetInt ("BORL10" , 1);
			}
		break;
		case "Bear":
			if ( LevelSelection.Levelno== 1) {
				PlayerPrefs.SetInt ("BRL2" , 1);
			}
			else if ( LevelSelection.Levelno== 2) {
				PlayerPrefs.SetInt ("BRL3" , 1);
			}
			else if ( LevelSelection.Levelno== 3) {
				PlayerPrefs.SetInt ("BRL4" , 1);
			}
			else if ( LevelSelection.Levelno== 4) {
				PlayerPrefs.SetInt ("BRL5" , 1);
			}
			else if ( LevelSelection.Levelno== 5) {
				PlayerPrefs.SetInt ("BRL6" , 1);
			}
			else if ( LevelSelection.Levelno== 6) {
				PlayerPrefs.SetInt ("BRL7" , 1);
			}
			else if ( LevelSelection.Levelno== 7) {
				PlayerPrefs.SetInt ("BRL8" , 1);
			}
			else if ( LevelSelection.Levelno== 8) {
				PlayerPrefs.SetInt ("BRL9" , 1);
			}
			else if ( LevelSelection.Levelno== 9) {
				PlayerPrefs.SetInt ("BRL10" , 1);
			}
		break;
		case "Stag":
			if ( LevelSelection.Levelno== 1) {
				PlayerPrefs.SetInt ("STL2" , 1);
			}
			else if ( LevelSelection.Levelno== 2) {
				PlayerPrefs.SetInt ("STL3" , 1);
			}
			else if ( LevelSelection.Levelno== 3) {
				PlayerPrefs.SetInt ("STL4" , 1);
			}
			else if ( LevelSelection.Levelno== 4) {
				PlayerPrefs.SetInt ("STL5" , 1);
			}
			else if ( LevelSelection.Levelno== 5) {
				PlayerPrefs.SetInt ("STL6" , 1);
			}
			else if ( LevelSelection.Levelno== 6) {
				PlayerPrefs.SetInt ("STL7" , 1);
			}
			else if ( LevelSelection.Levelno== 7) {
				PlayerPrefs.SetInt ("STL8" , 1);
			}
			else if ( LevelSelection.Levelno== 8) {
				PlayerPrefs.SetInt ("STL9" , 1);
			}
			else if ( LevelSelection.Levelno== 9) {
				PlayerPrefs.SetInt ("STL10" , 1);
			}
			break;
		case "Lion":
			if ( LevelSelection.Levelno== 1) {
				PlayerPrefs.SetInt ("LNL2" , 1);
			}
			else if ( LevelSelection.Levelno== 2) {
				PlayerPrefs.SetInt ("LNL3" , 1);
			}
			else if ( LevelSelection.Levelno== 3) {
				PlayerPrefs.SetInt ("LNL4" , 1);
			}
			else if ( LevelSelection.Levelno== 4) {
				PlayerPrefs.SetInt ("LNL5" , 1);
			}
			else if ( LevelSelection.Levelno== 5) {
				PlayerPrefs.SetInt ("LNL6" , 1);
			}
			else if ( LevelSelection.Levelno== 6) {
				PlayerPrefs.SetInt ("LNL7" , 1);
			}
			else if ( LevelSelection.Levelno== 7) {
				PlayerPrefs.SetInt ("LNL8" , 1);
			}
			else if ( LevelSelection.Levelno== 8) {
				PlayerPrefs.SetInt ("LNL9" , 1);
			}
			else if ( LevelSelection.Levelno== 9) {
				PlayerPrefs.SetInt ("LNL10" , 1);
			}
		break;
		case "Rhino":
			if ( LevelSelection.Levelno== 1) {
				PlayerPrefs.SetInt ("RNL2" , 1);
			}
			else if ( LevelSelection.Levelno== 2) {
				PlayerPrefs.SetInt ("RNL3" , 1);
			}
			else if ( LevelSelection.Levelno== 3) {
				PlayerPrefs.SetInt ("RNL4" , 1);
			}
			else if ( LevelSelection.Levelno== 4) {
				PlayerPrefs.SetInt ("RNL5" , 1);
			}
			else if ( LevelSelection.Levelno== 5) {
				PlayerPrefs.SetInt ("RNL6" , 1);
			}
			else if ( LevelSelection.Levelno== 6) {
				PlayerPrefs.SetInt ("RNL7" , 1);
			}
			else if ( LevelSelection.Levelno== 7) {
				PlayerPrefs.SetInt ("RNL8" , 1);
			}
			else if ( LevelSelection.Levelno== 8) {
				PlayerPrefs.SetInt ("RNL9" , 1);
			}
			else if ( LevelSelection.Levelno== 9) {
				PlayerPrefs.SetInt ("RNL10" , 1);
			}
			break;
		case "Elephant":
			if ( LevelSelection.Levelno== 1) {
				PlayerPrefs.SetInt ("ELL2" , 1);
			}
			else if ( LevelSelection.Levelno== 2) {
				PlayerPrefs.SetInt ("ELL3" , 1);
			}
			else if ( LevelSelection.Levelno== 3) {
				PlayerPrefs.SetInt ("ELL4" , 1);
			}
			else if ( LevelSelection.Levelno== 4) {
				PlayerPrefs.SetInt ("ELL5" , 1);
			}
			else if ( LevelSelection.Levelno== 5) {
				PlayerPrefs.SetInt ("ELL6" , 1);
			}
			else if ( LevelSelection.Levelno== 6) {
				PlayerPrefs.SetInt ("ELL7" , 1);
			}
			else if ( LevelSelection.Levelno== 7) {
				PlayerPrefs.SetInt ("ELL8" , 1);
			}
			else if ( LevelSelection.Levelno== 8) {
				PlayerPrefs.SetInt ("ELL9" , 1);
			}
			else if ( LevelSelection.Levelno== 9) {
				PlayerPrefs.SetInt ("ELL10" , 1);
			}
			break;
		case "Wolf":
			if ( LevelSelection.Levelno== 1) {
				PlayerPrefs.SetInt ("WFL2" , 1);
			}
			else if ( LevelSelection.Levelno== 2) {
				PlayerPrefs.SetInt ("WFL3" , 1);
			}
			else if ( LevelSelection.Levelno== 3) {
				PlayerPrefs.SetInt ("WFL4" , 1);
			}
			else if ( LevelSelection.Levelno== 4) {
				PlayerPrefs.SetInt ("WFL5" , 1);
			}
			else if ( LevelSelection.Levelno== 5) {
				PlayerPrefs.SetInt ("WFL6" , 1);
			}
			else if ( LevelSelection.Levelno== 6) {
				PlayerPrefs.SetInt ("WFL7" , 1);
			}
			else if ( LevelSelection.Levelno== 7) {
				PlayerPrefs.SetInt ("WFL8" , 1);
			}
			else if ( LevelSelection.Levelno== 8) {
				PlayerPrefs.SetInt ("WFL9" , 1);
			}
			else if ( LevelSelection.Levelno== 9) {
				PlayerPrefs.SetInt ("WFL10" , 1);
			}
			break;
		}

	}

	/// <summary>
	/// The weapons are hidden and the ragdoll spawned at once; the panel switch follows three
	/// scaled seconds later. Update does not start this again because the slider is already at
	/// zero.
	/// </summary>
	IEnumerator GameOver() {
		PlayerWeapons.SetActive (false);
		Instantiate (PlayerRagdol, RagdolSpawnPoint.transform.position ,RagdolSpawnPoint.transform.rotation) ;
		yield return new WaitForSeconds(3f);
		GamePanelSelect ("GameOverPanel");
	}

	/// <summary>
	/// Started once through the Completing flag; its three-second wait uses scaled time, so a pause
	/// during it delays the panel.
	/// </summary>
	IEnumerator Complete() {
		Debug.Log ("tera");
		yield return new WaitForSeconds(3f);
		GamePanelSelect ("CompletePanel");
	}
	

	/// <summary>
	/// Forwards to the AdsManager singleton, which must exist when a button calls this.
	/// </summary>
	public void HeyZap(){
		AdsManager.Instance.HeyzapUnityAdmobfn();
	}

	/// <summary>
	/// Also forwards to the AdsManager singleton, which has the same requirement.
	/// </summary>
	public void LevelClear () {
		AdsManager.Instance.LevelClear ();
	}
}
