/*
 * Drives the menu scene's scripts and checks which panels they show and what they save to
 * PlayerPrefs and statics for the level scene. The scripts covered are MenuManager,
 * AnimalSelection, GunSelection, LevelSelection, VolumeControl and TextTyper. Menu loads the menu
 * after Play.Fresh. Shown turns the panel state into an array of active part names, so each check
 * is a single array comparison.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Play.Fresh comes before the load, and the first-run values the tests read depend on it:
	/// PlayCount counters of 1, Zebra and M1911 as defaults, and G of 0.
	/// </summary>
	static MenuManager Menu () {
		Play.Fresh ();
		return Play.Scene<MenuManager> ("Menu");
	}

	/// <summary>
	/// Names come out in the order of this array, with panels before models and MovingCam last, so
	/// expected arrays must follow the same order.
	/// </summary>
	static string[] Shown (MenuManager menu) {
		GameObject[] parts = { menu.Menupanel, menu.AnimalSelectionPanel, menu.GunSlectionPanel, menu.LevelSelectionPanel, menu.ExitPanel, menu.Settingpanel, menu.LoadingPanel, menu.AnimalModels, menu.GunsModel, menu.MovingCam };
		return parts.Where (p => p.activeSelf).Select (p => p.name).ToArray ();
	}

	[Fact]
	public void MenuShowsOnePanelAtATimeAndPlaysItsButtonSounds () {
		Play.Fresh ();
		// timeScale is set to 0 before loading, so the 1 read afterwards shows that the menu
		// resets it.
		Time.timeScale = 0;
		MenuManager menu = Play.Scene<MenuManager> ("Menu");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (new[] { "MenuPanel" }, Shown (menu));
		menu.PanelSelect ("AnimalSelectionPanel");
		Assert.Equal (new[] { "AnimalSelectionPanel", "AnimalModels", "MovingCam" }, Shown (menu));
		menu.PanelSelect ("GunSlectionPanel");
		Assert.Equal (new[] { "GunSlectionPanel", "GunsModel", "MovingCam" }, Shown (menu));
		// Escape held for one frame opens the exit panel. no returns to the main panel, escap
		// opens the exit panel directly, and Exit quits.
		Input.Keys.Add (KeyCode.Escape);
		EngineHost.Frame ();
		Assert.Equal (new[] { "ExitPanel" }, Shown (menu));
		Input.Keys.Clear ();
		menu.no ();
		Assert.Equal (new[] { "MenuPanel" }, Shown (menu));
		menu.escap ();
		Assert.Equal (new[] { "ExitPanel" }, Shown (menu));
		menu.Exit ();
		Assert.True (Application.HasQuit);

		menu.ButtonNextSound ();
		Assert.Same (menu.ButtonPress, menu.Audio.LastOneShot);
		menu.ButtonBackSound ();
		Assert.Same (menu.BackPress, menu.Audio.LastOneShot);
		menu.SlideButtonSound ();
		Assert.Same (menu.SlideSound, menu.Audio.LastOneShot);

		// With MenuManager.Next set, the next menu load opens at level selection instead of the
		// main panel.
		MenuManager.Next = true;
		menu = Play.Scene<MenuManager> ("Menu");
		Assert.Equal (new[] { "LevelSelectionPanel" }, Shown (menu));
	}

	[Fact]
	public void AnimalChoiceFillsTheBarsShowsItsModelAndGridAndIsRestoredLater () {
		MenuManager menu = Menu ();
		AnimalSelection animals = menu.GetComponent<AnimalSelection> ();
		Assert.Equal (1, PlayerPrefs.GetInt ("PlayCount1"));
		Assert.Equal ("Zebra", PlayerPrefs.GetString ("Animal"));
		Assert.True (animals.Zebra.activeSelf);

		animals.SelectAnimal ("Bear");
		// Bear fills the bars with 0.7, 0.6, 0.7 and 0.9, shows only the bear model, picks the
		// Desert map and saves "Bear", which a fresh menu load shows again.
		Assert.Equal (new[] { 0.7f, 0.6f, 0.7f, 0.9f }, new[] { animals.Power, animals.Speed, animals.Weight, animals.Complexity }.Select (i => i.fillAmount));
		Assert.Equal (new[] { false, false, true, false }, new[] { animals.Zebra, animals.Boar, animals.Bear, animals.Stag }.Select (o => o.activeSelf));
		Assert.Equal ("Desert", AnimalSelection.LoadScene);
		Assert.Equal ("Bear", PlayerPrefs.GetString ("Animal"));
		animals = Play.Scene<AnimalSelection> ("Menu");
		Assert.True (animals.Bear.activeSelf && !animals.Zebra.activeSelf);

		// One Next press moves the slider to 0.228 after a frame, and both arrows show. After four
		// more presses the slider sits at 1, its maxValue, where the Slider clamps it, and the
		// Next arrow is hidden.
		animals.animalSlider ("Next");
		EngineHost.Frame ();
		Assert.Equal (0.228f, animals.ButtonSlider.value);
		Assert.True (animals.Next.activeSelf && animals.Previous.activeSelf);
		for (int press = 0; press < 4; press++)
			animals.animalSlider ("Next");
		EngineHost.Frame ();
		Assert.Equal (1, animals.ButtonSlider.value);
		Assert.True (animals.Previous.activeSelf && !animals.Next.activeSelf);
	}

	[Theory]
	[InlineData ("Zebra", "Jungle", "ZebraLevels")]
	[InlineData ("Boar", "Jungle", "BoarLevels")]
	[InlineData ("Bear", "Desert", "BearLevels")]
	[InlineData ("Stag", "Desert", "StagLevels")]
	[InlineData ("Lion", "Desert", null)]
	public void EachAnimalPicksItsMapAndShowsOnlyItsLevelGrid (string animal, string map, string grid) {
		LevelSelection levels = Menu ().GetComponent<LevelSelection> ();
		levels.GetComponent<AnimalSelection> ().SelectAnimal (animal);
		Assert.Equal (map, AnimalSelection.LoadScene);
		// SingleOrDefault also checks that at most one grid is active. Lion has no grid, so the
		// result is null and ?.name yields null.
		Assert.Equal (grid, new[] { levels.ZebraLevels, levels.BoarLevels, levels.BearLevels, levels.StagLevels }.SingleOrDefault (g => g.activeSelf)?.name);
	}

	[Fact]
	public void WeaponChoiceFillsTheBarsShowsTheModelSavesItAndIsReappliedLater () {
		MenuManager menu = Menu ();
		GunSelection guns = menu.GetComponent<GunSelection> ();
		float[] Bars () => new[] { guns.Damage, guns.Force, guns.Range, guns.FireRate }.Select (i => i.fillAmount).ToArray ();
		Assert.Equal (1, PlayerPrefs.GetInt ("PlayCount"));
		Assert.Equal (new[] { 0.2f, 0.3f, 0.3f, 0.5f }, Bars ());
		Assert.Equal ("M1911", PlayerPrefs.GetString ("GUN"));
		Assert.Equal (0, PlayerPrefs.GetInt ("G"));

		// Slot 5 is the sniper: it fills the bars with 0.9, 0.7, 1 and 0.3, shows only its model
		// and saves "SNIPER". A reload shows it again. Setting G to 2 and then opening the gun
		// panel shows the MP5 instead, so opening the panel reads G.
		guns.GunSelect (5);
		Assert.Equal (new[] { 0.9f, 0.7f, 1f, 0.3f }, Bars ());
		Assert.Equal (new[] { guns.Sniper }, new[] { guns.ShortGun, guns.MP5, guns.Ak47, guns.M4, guns.Sniper, guns.Bow }.Where (m => m.activeSelf));
		Assert.Equal ("SNIPER", PlayerPrefs.GetString ("GUN"));
		guns = Play.Scene<GunSelection> ("Menu");
		Assert.True (guns.Sniper.activeSelf);
		PlayerPrefs.SetInt ("G", 2);
		guns.GetComponent<MenuManager> ().PanelSelect ("GunSlectionPanel");
		Assert.True (guns.MP5.activeSelf && !guns.Sniper.activeSelf);

		// One Next press scrolls to 0.293, and Previous then returns to the start, where the
		// Previous arrow is hidden.
		guns.WeaponScrolButton ("Next");
		EngineHost.Frame ();
		Assert.Equal (0.293f, guns.WeaponScrol.value);
		Assert.True (guns.Next.activeSelf && guns.Previous.activeSelf);
		guns.WeaponScrolButton ("Previous");
		EngineHost.Frame ();
		Assert.True (guns.Next.activeSelf && !guns.Previous.activeSelf);
		guns.GunSwaySound ();
		Assert.Same (guns.GunSway, guns.GetComponent<AudioSource> ().LastOneShot);
	}

	[Theory]
	[InlineData ("Zebra", 0, false)]
	[InlineData ("Bear", 0, true)]
	[InlineData ("Stag", 6, false)]
	[InlineData ("Boar", 6, true)]
	[InlineData ("Boar", 1, false)]
	public void ThePistolAndTheBowAreForZebraAndStagOnly (string animal, int weapon, bool forbidden) {
		MenuManager menu = Menu ();
		menu.GetComponent<AnimalSelection> ().SelectAnimal (animal);
		menu.GetComponent<GunSelection> ().GunSelect (weapon);
		Assert.Equal (forbidden, MenuManager.Forbidden);
	}

	[Fact]
	public void PermissionWarnsForTwoSecondsOfAForbiddenPairAndOpensLevelSelectionOtherwise () {
		MenuManager menu = Menu ();
		menu.GetComponent<AnimalSelection> ().SelectAnimal ("Bear");
		menu.PanelSelect ("GunSlectionPanel");
		// A forbidden pair shows its warning for 2 seconds, checked at 1.9 and 2.1, and leaves the
		// gun panel in place. An allowed weapon moves straight to level selection.
		menu.Permission ();
		Assert.Equal ("YOU CAN'T HUNT Bear BY M1911", menu.WarningText.text);
		Assert.True (menu.WarningText.enabled);
		Play.Run (1.9f);
		Assert.True (menu.WarningText.enabled);
		Play.Run (0.2f);
		Assert.False (menu.WarningText.enabled);
		Assert.Equal (new[] { "GunSlectionPanel", "GunsModel", "MovingCam" }, Shown (menu));

		menu.GetComponent<GunSelection> ().GunSelect (1);
		menu.Permission ();
		Assert.Equal (new[] { "LevelSelectionPanel" }, Shown (menu));
	}

	[Fact]
	public void LevelGridShowsEachUnlockedLevelWithoutItsLock () {
		Play.Fresh ();
		PlayerPrefs.SetInt ("ZL2", 1);
		PlayerPrefs.SetInt ("BORL3", 1);
		PlayerPrefs.SetInt ("BRL10", 1);
		PlayerPrefs.SetInt ("STL5", 1);
		LevelSelection levels = Play.Scene<LevelSelection> ("Menu");
		// Levels run from 2 to 10. The level arrays start at level 1 and the lock arrays at level
		// 2, hence the indices n - 1 and n - 2.
		int[] Open (GameObject[] level, GameObject[] locks) => Enumerable.Range (2, 9).Where (n => level [n - 1].activeSelf && !locks [n - 2].activeSelf).ToArray ();
		Assert.Equal (new[] { 2 }, Open (levels.ZebraLevel, levels.ZebraLock));
		Assert.Equal (new[] { 3 }, Open (levels.BoarLevel, levels.BoarLock));
		Assert.Equal (new[] { 10 }, Open (levels.BearLevel, levels.BearLock));
		Assert.Equal (new[] { 5 }, Open (levels.StagLevel, levels.StagLock));
		// Four animals have 9 locks each, 36 in all. One unlocked level per animal leaves 32 locks
		// showing.
		Assert.Equal (32, new[] { levels.ZebraLock, levels.BoarLock, levels.BearLock, levels.StagLock }.SelectMany (l => l).Count (l => l.activeSelf));
	}

	[Fact]
	public void SelectingALevelAsksForAnAdLogsTheChoiceAndLoadsTheAnimalsMap () {
		MenuManager menu = Menu ();
		menu.GetComponent<AnimalSelection> ().SelectAnimal ("Stag");
		menu.GetComponent<GunSelection> ().GunSelect (3);
		string log = Play.Log (() => menu.GetComponent<LevelSelection> ().SelectLevel (4));
		// The three log lines must appear in this order: the ad request, the weapon, then the
		// animal.
		Assert.Equal (new[] { "Ad asked for, none shown: ShowInterstitial", "Analytics screen: AK47", "Analytics screen: Stag" }, log.Trim ().Split ('\n'));
		Assert.Equal (new[] { "LoadingPanel" }, Shown (menu));
		Assert.Equal (4, LevelSelection.Levelno);
		EngineHost.Frame ();
		// Scene 2 is loaded for Stag's Desert map. Level 11 is ignored: the menu stays and Levelno
		// keeps the earlier 4. GoForHunt from either script loads scene 1 for the default Zebra's
		// Jungle map.
		Assert.Equal (2, Application.loadedLevel);

		menu = Menu ();
		menu.GetComponent<LevelSelection> ().SelectLevel (11);
		EngineHost.Frame ();
		Assert.True (menu);
		Assert.Equal (4, LevelSelection.Levelno);
		menu.GetComponent<AnimalSelection> ().GoForHunt ();
		EngineHost.Frame ();
		Assert.Equal (1, Application.loadedLevel);
		Menu ().GetComponent<GunSelection> ().GoForHunt ();
		EngineHost.Frame ();
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void SettingsLoadAppliesAndSavesVolumesAndSensitivity () {
		Play.Fresh ();
		PlayerPrefs.SetFloat ("CurVol", 0.3f);
		PlayerPrefs.SetFloat ("Sound", 0.6f);
		VolumeControl settings = Play.Scene<VolumeControl> ("Menu");
		AudioSource music = settings.GetComponent<AudioSource> ();
		Assert.True (music.isPlaying);
		// CurVol drives the music slider and music volume, Sound drives the sound slider and the
		// listener volume, and sensitivity starts at 5.
		Assert.Equal (new[] { 0.3f, 0.3f, 0.6f, 0.6f, 5, 5 }, new[] { settings.slider.value, music.volume, settings.soundSlider.value, AudioListener.volume, settings.sensitivity.value, SmoothMouseLook.smoothSpeed });

		// Slider changes are applied and saved within one frame. Quitting saves the listener
		// volume and mouse speed as they are at that moment.
		settings.slider.value = 0.8f;
		settings.sensitivity.value = 8;
		EngineHost.Frame ();
		Assert.Equal (new[] { 0.8f, 0.8f, 8, 8 }, new[] { music.volume, PlayerPrefs.GetFloat ("CurVol"), SmoothMouseLook.smoothSpeed, PlayerPrefs.GetFloat ("Sensitivity") });

		AudioListener.volume = 0.1f;
		SmoothMouseLook.smoothSpeed = 2;
		Application.Quit ();
		Assert.Equal (new[] { 0.1f, 2 }, new[] { PlayerPrefs.GetFloat ("Sound"), PlayerPrefs.GetFloat ("Sensitivity") });
	}

	[Fact]
	public void TextTyperAddsOneLetterEveryLetterPauseOfGameTime () {
		Menu ();
		TextTyper typer = Object.FindObjectsOfType<TextTyper> () [0];
		// The first letter shows at once, and 0.52 seconds add one more. With timeScale 0 a full
		// second adds nothing, and 8 more seconds finish the message.
		Assert.Equal ("A", typer.textComp.text);
		Play.Run (0.52f);
		Assert.Equal ("AI", typer.textComp.text);
		Time.timeScale = 0;
		Play.Run (1);
		Assert.Equal ("AI", typer.textComp.text);
		Time.timeScale = 1;
		Play.Run (8);
		Assert.Equal (typer.message, typer.textComp.text);
	}

	[Fact]
	public void StoreLinksOpenTheirAddressesAdsReachTheAdServiceAndRemoveAdsHidesItsButton () {
		MenuManager menu = Menu ();
		// MoreGames and Rate open store pages, and each ad method writes its own name to the log.
		menu.MoreGames ();
		Assert.Contains ("store/apps/developer", Application.OpenedURL);
		Assert.Contains ("Admobfn", Play.Log (menu.Admob));
		Assert.Contains ("HeyzapUnityAdmobfn", Play.Log (menu.HeyzapUnityAdmob));
		// The remove-ads button shows by default and hides one frame after "Removeads" is set to
		// 1.
		EngineHost.Frame ();
		Assert.True (menu.RemoveAdsButton.activeSelf);
		PlayerPrefs.SetInt ("Removeads", 1);
		EngineHost.Frame ();
		Assert.False (menu.RemoveAdsButton.activeSelf);

		GameManager game = Play.Level ("Zebra", 1);
		game.Rate ();
		Assert.Contains ("store/apps/details", Application.OpenedURL);
		Assert.Contains ("HeyzapUnityAdmobfn", Play.Log (game.HeyZap));
		Assert.Contains ("LevelClear", Play.Log (game.LevelClear));
	}
}
