/*
 * Checks GameManager's level flow: the start-up reset and spawning, the timer and animal counts
 * for each level, the HUD, leaving a level, game over, completion and unlocking, and pause. It
 * also checks smaller level scripts: the orbit camera, floating texts, gizmo markers, the weapon
 * in hand, the region text and animal sounds. GameManager's static counters, Timer,
 * LevelSelection.Levelno and PlayerPrefs outlast a single call, so each test sets the values it
 * depends on before reading them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void LevelStartClearsTheCountersSpawnsTheSavedAnimalAndPlacesThePlayerAtASpawnPoint () {
		// The counters are set to 3 and PlayerDeath to true beforehand, so the zeros and false
		// read afterwards show that starting a level clears them.
		GameManager.HeadShots = GameManager.BodyShots = GameManager.AnimalKilled = 3;
		GameManager.PlayerDeath = true;
		GameManager game = null;
		string log = Play.Log (() => game = Play.Level ("Bear", 2, "Desert"));
		Assert.Contains ("LevelNo2ofBear", log);
		Assert.Equal (new[] { 0, 0, 0 }, new[] { GameManager.HeadShots, GameManager.BodyShots, GameManager.AnimalKilled });
		Assert.False (GameManager.PlayerDeath);
		Assert.Same (game.Bear, game.AnimalToBeSpawned);
		Assert.Equal (2, Play.Named ("Bear(Clone)").Length);

		// Thirty restarts collect the player's start positions, and Distinct removes repeats.
		// Sorting both sides by x makes the check ignore order: every start must be a spawn
		// point's position, and every spawn point must appear.
		var starts = Enumerable.Range (0, 30).Select (i => Play.Level ("Zebra", 1).Player.transform.position).Distinct ();
		Assert.Equal (game.PlayerSpawnpoint.Select (p => p.transform.position).OrderBy (p => p.x), starts.OrderBy (p => p.x));
	}

	/// <summary>
	/// Each row reads level, timer seconds, target count, goats, cows and crow. For example, level
	/// 4 gives 80 seconds, 3 stags, 2 goats and no cows, and only levels 8 to 10 turn the crow on.
	/// </summary>
	[Theory]
	[InlineData (1, 70, 1, 0, 0, false)]
	[InlineData (2, 60, 2, 0, 0, false)]
	[InlineData (3, 60, 3, 0, 0, false)]
	[InlineData (4, 80, 3, 2, 0, false)]
	[InlineData (5, 80, 4, 0, 2, false)]
	[InlineData (6, 80, 5, 2, 2, false)]
	[InlineData (7, 100, 6, 2, 2, false)]
	[InlineData (8, 100, 7, 0, 0, true)]
	[InlineData (9, 80, 6, 2, 2, true)]
	[InlineData (10, 100, 8, 2, 2, true)]
	public void EachLevelSetsItsTimerAndSpawnsItsAnimals (int level, float timer, int total, int goats, int cows, bool crow) {
		GameManager game = Play.Level ("Stag", level, "Desert");
		Assert.Equal (timer, GameManager.Timer, 0);
		Assert.Equal (total, game.TotalAnimal);
		Assert.Equal (total, Play.Named ("Stag(Clone)").Length);
		Assert.Equal (goats, Play.Named ("Goat(Clone)").Length);
		Assert.Equal (cows, Play.Named ("Cow(Clone)").Length);
		Assert.Equal (crow, game.Crow.activeSelf);
	}

	[Fact]
	public void HudShowsScoreKillsTheTimerCountingDownInGameTimeAndHealth () {
		GameManager game = Play.Level ("Zebra", 2);
		// One head kill gives a score of 20 and "1 / 2" kills. 30 damage leaves the health slider
		// at 70. Timer 76.6 minus one second is 75.6, shown as "1 : 15", and 60.6 becomes 59.6,
		// shown as "0 : 59", so the seconds are truncated.
		Play.Named ("Zebra(Clone)") [0].SendMessage ("HedDeath");
		game._FPSPlayer.ApplyDamage (30);
		GameManager.Timer = 76.6f;
		Play.Run (1);
		Assert.Equal ("20", game.Scoretext.text);
		Assert.Equal ("1 / 2", game.AnimalRemanText.text);
		Assert.Equal ("1 : 15", game.Timertext.text);
		Assert.Equal (70, game.HealthSlider.value);
		GameManager.Timer = 60.6f;
		Play.Run (1);
		Assert.Equal ("0 : 59", game.Timertext.text);
	}

	[Fact]
	public void LeavingALevelRestartsItOrLoadsTheMenuAtItsMainPanelOrAtLevelSelection () {
		GameManager game = Play.Level ("Stag", 1, "Desert");
		// Restart reloads scene 2 and destroys the old manager by the next frame. Menu and Next
		// both load scene 0, one opening the main panel and the other the level selection panel.
		game.Restart ();
		EngineHost.Frame ();
		Assert.False (game);
		Assert.Equal (2, Application.loadedLevel);

		game = Object.FindObjectsOfType<GameManager> () [0];
		game.Menu ();
		EngineHost.Frame ();
		Assert.Equal (0, Application.loadedLevel);
		Assert.True (Play.Named ("MenuPanel") [0].activeSelf);

		game = Play.Level ("Stag", 1, "Desert");
		game.Next ();
		EngineHost.Frame ();
		Assert.Equal (0, Application.loadedLevel);
		Assert.True (Play.Named ("LevelSelectionPanel") [0].activeSelf);
		Assert.False (Play.Named ("MenuPanel") [0].activeSelf);
	}

	[Fact]
	public void GameOverComesWhenTheTimerRunsOutOrThreeSecondsAfterThePlayerIsKilled () {
		GameManager game = Play.Level ("Zebra", 1);
		// Half a second left on the timer, then 0.6 seconds of play, runs it out and swaps the
		// game panel for the game over panel with a score of 0.
		GameManager.Timer = 0.5f;
		Play.Run (0.6f);
		Assert.True (game.GameOverPanel.activeSelf);
		Assert.False (game.GamePanel.activeSelf);
		Assert.StartsWith ("HEAD SHOTS :", game.HeadShotTextGOver.text);
		Assert.EndsWith (" 0", game.ScoretextGOver.text);

		game = Play.Level ("Boar", 1);
		Play.Named ("Boar(Clone)") [0].transform.position = GameObject.FindWithTag ("MainCamera").transform.position + new Vector3 (0, 0, 5);
		// The boar is placed 5 units from the camera, and frames run until the player's hit points
		// reach 0. The cap of 600 frames keeps the loop finite, and one more frame lets the death
		// handling run.
		for (int frame = 0; frame < 600 && game._FPSPlayer.hitPoints > 0; frame++)
			EngineHost.Frame ();
		EngineHost.Frame ();
		Assert.Equal (0, game.HealthSlider.value);
		Assert.False (game.PlayerWeapons.activeSelf);
		Assert.Equal (game.RagdolSpawnPoint.transform.position, Play.Named ("PlayerRagdol(Clone)").Single ().transform.position);
		// The game over panel is still hidden at 2.9 seconds after death and shown at 3.1.
		Play.Run (2.9f);
		Assert.False (game.GameOverPanel.activeSelf);
		Play.Run (0.2f);
		Assert.True (game.GameOverPanel.activeSelf);
		Assert.True (GameManager.PlayerDeath);
	}

	[Fact]
	public void OrbitCameraKeepsItsAnglesWithoutInputAndTurnsWithinItsLimitsWithIt () {
		Play.Level ("Zebra", 1);
		CameraMove orbit = Object.FindObjectsOfType<CameraMove> () [0];
		float Distance () => Vector3.Distance (orbit.transform.position, orbit.target.position);
		// The camera starts at pitch 30 and yaw 90, about 10 units from its target.
		Assert.Equal (new Vector3 (30, 90, 0), orbit.transform.eulerAngles);
		Assert.Equal (10.003f, Distance (), 3);

		// Axis values are held for a single frame and then cleared. Four seconds without input let
		// the movement settle. Pitch stops at 80 and distance near 5; the reverse input stops at
		// 340, which is -20 in 0..360 angles, and distance near 50. Each single frame of Mouse X 1
		// adds 5 degrees of yaw: 90, 95, then 100.
		Input.Axes ["Mouse X"] = 1;
		Input.Axes ["Mouse Y"] = -100;
		Input.Axes ["Mouse ScrollWheel"] = 10;
		EngineHost.Frame ();
		Input.Axes.Clear ();
		Play.Run (4);
		Assert.Equal (new Vector3 (80, 95, 0), orbit.transform.eulerAngles);
		Assert.Equal (5.006f, Distance (), 3);
		Input.Axes ["Mouse X"] = 1;
		Input.Axes ["Mouse Y"] = 100;
		Input.Axes ["Mouse ScrollWheel"] = -10;
		EngineHost.Frame ();
		Input.Axes.Clear ();
		Play.Run (4);
		Assert.Equal (new Vector3 (340, 100, 0), orbit.transform.eulerAngles);
		Assert.Equal (50.001f, Distance (), 3);
	}

	[Fact]
	public void FloatingTextsRiseGrowThreePointsAFrameAndGoAfterTwoSeconds () {
		Play.Level ("Zebra", 1);
		Play.Named ("Zebra(Clone)") [0].SendMessage ("BodyDeath");
		EngineHost.Frame ();
		TextMesh[] texts = { Play.Named ("ShotText(Clone)") [0].GetComponent<TextMesh> (), Play.Named ("ScoreText(Clone)") [0].GetComponent<TextMesh> () };
		float[] heights = texts.Select (t => t.transform.position.y).ToArray ();
		int[] sizes = texts.Select (t => t.fontSize).ToArray ();
		// Each frame after spawning raises the texts and adds 3 to their font size. Both texts
		// still exist after another 1.5 seconds and are gone 0.6 seconds later.
		EngineHost.Frame ();
		for (int i = 0; i < 2; i++) {
			Assert.True (texts [i].transform.position.y > heights [i]);
			Assert.Equal (sizes [i] + 3, texts [i].fontSize);
		}
		Play.Run (1.5f);
		Assert.True (texts [0] && texts [1]);
		Play.Run (0.6f);
		Assert.False (texts [0] || texts [1]);
	}

	[Fact]
	public void GizmoMarkersDrawAYellowOrRedSphereOfRadiusOneAtTheirObject () {
		Play.Level ("Zebra", 1);
		// Clearing Gizmos.Drawn first leaves only the two spheres drawn here: yellow for the W1
		// marker and red for P1, each with radius 1.
		Gizmos.Drawn.Clear ();
		GameObject w1 = GameObject.Find ("W1"), p1 = GameObject.Find ("P1");
		w1.SendMessage ("OnDrawGizmos");
		p1.SendMessage ("OnDrawGizmos");
		Assert.Equal (new[] { (Color.yellow, w1.transform.position, 1f), (Color.red, p1.transform.position, 1f) }, Gizmos.Drawn);
	}

	[Fact]
	public void AllTargetsKilledInTimeCompleteTheLevelThreeSecondsLaterAndUnlockTheNext () {
		GameManager game = Play.Level ("Zebra", 2);
		GameObject[] zebras = Play.Named ("Zebra(Clone)");
		// A head kill plus a body kill scores 20 + 10 = 30. The complete panel appears 3 seconds
		// after the last kill, and completing level 2 stores 1 under "ZL3".
		zebras [0].SendMessage ("HedDeath");
		zebras [1].SendMessage ("BodyDeath");
		Play.Run (2.9f);
		Assert.False (game.CompletePanel.activeSelf);
		Play.Run (0.2f);
		Assert.True (game.CompletePanel.activeSelf && game.Reviewpanel.activeSelf);
		Assert.False (game.GamePanel.activeSelf);
		Assert.Same (game.LevelCompleteSound, game.Audio.LastOneShot);
		Assert.Equal (1, PlayerPrefs.GetInt ("ZL3"));
		Assert.Equal ("HEAD SHOTS :            1", game.HeadShotTextLComplte.text);
		Assert.Equal ("BODY SHOTS :            1", game.BodyShottextLComplete.text);
		Assert.Equal ("YOUR SCORE :            30", game.ScoreTextLComlete.text);
		// The recorded sound is cleared and three more seconds pass, so the assertion shows that
		// completion plays its sound only once.
		game.Audio.LastOneShot = null;
		Play.Run (3);
		Assert.Null (game.Audio.LastOneShot);
	}

	/// <summary>
	/// Completing level 9 stores the key for level 10: prefix ZL, BORL, BRL or STL, followed by the
	/// level number. It does so without showing the review panel that level 2 showed.
	/// </summary>
	[Theory]
	[InlineData ("Zebra", "ZL10")]
	[InlineData ("Boar", "BORL10")]
	[InlineData ("Bear", "BRL10")]
	[InlineData ("Stag", "STL10")]
	public void CompletingAnOddLevelUnlocksTheAnimalsNextWithoutTheReviewPanel (string animal, string key) {
		GameManager game = Play.Level (animal, 9);
		game.GamePanelSelect ("CompletePanel");
		Assert.Equal (1, PlayerPrefs.GetInt (key));
		Assert.False (game.Reviewpanel.activeSelf);
	}

	[Fact]
	public void PauseStopsTheMusicAndGameTimeAndResumeBringsThemBack () {
		GameManager game = Play.Level ("Zebra", 1);
		Transform zebra = Play.Named ("Zebra(Clone)") [0].transform;
		game.Audio.Play ();
		// Pausing sets timeScale to 0, so a full second of Play.Run leaves the zebra where it was.
		// Resume brings the timer back to counting down one unit per second.
		Assert.Contains ("LevelPauseddd", Play.Log (() => game.GamePanelSelect ("PausePanel")));
		Assert.True (game.PausePanel.activeSelf && !game.GamePanel.activeSelf);
		Assert.False (game.Audio.isPlaying);
		Assert.Equal (0, Time.timeScale);
		Vector3 at = zebra.position;
		Play.Run (1);
		Assert.Equal (at, zebra.position);

		game.Resume ();
		Assert.True (game.GamePanel.activeSelf && !game.PausePanel.activeSelf);
		Assert.True (game.Audio.isPlaying);
		float timer = GameManager.Timer;
		Play.Run (1);
		Assert.Equal (timer - 1, GameManager.Timer, 2);
	}

	/// <summary>
	/// The weapon slot is two above the G value: AK47 with G 3 gives slot 5, and with G 0 gives
	/// slot 2. Only that slot is active, and it is marked as held.
	/// </summary>
	[Theory]
	[InlineData ("AK47", 3, 5)]
	[InlineData ("AK47", 0, 2)]
	public void WeaponInHandIsTheSlotTwoAboveTheFirstMatchingBranch (string gun, int g, int slot) {
		Play.Fresh ();
		PlayerPrefs.SetString ("Animal", "Zebra");
		PlayerPrefs.SetString ("GUN", gun);
		PlayerPrefs.SetInt ("G", g);
		LevelSelection.Levelno = 1;
		PlayerWeapons weapons = Play.Scene<PlayerWeapons> ("Jungle");
		Assert.Equal (slot, weapons.firstWeapon);
		Assert.Equal (new[] { weapons.weaponOrder [slot] }, weapons.weaponOrder.Where (w => w.activeSelf));
		Assert.True (weapons.weaponOrder [slot].GetComponent<WeaponBehavior> ().haveWeapon);
	}

	[Fact]
	public void SafeRegionTextShowsWhileThePlayerTouchesIt () {
		Play.Level ("Zebra", 1);
		SafeRegion safe = Object.FindObjectsOfType<SafeRegion> () [0];
		Assert.False (safe.SafeRegionText.enabled);
		// A collision with the zebra leaves the text hidden; only the Player-tagged object shows
		// it, and its exit hides it again.
		safe.gameObject.SendMessage ("OnCollisionEnter", new Collision (Play.Named ("Zebra(Clone)") [0]));
		Assert.False (safe.SafeRegionText.enabled);
		safe.gameObject.SendMessage ("OnCollisionEnter", new Collision (GameObject.FindWithTag ("Player")));
		Assert.True (safe.SafeRegionText.enabled);
		safe.gameObject.SendMessage ("OnCollisionExit", new Collision (GameObject.FindWithTag ("Player")));
		Assert.False (safe.SafeRegionText.enabled);
	}

	[Fact]
	public void AnimalSoundsStartAndPickAttackThenRunThenWalk () {
		Play.Level ("Boar", 1);
		AudioManager sounds = Object.FindObjectsOfType<AudioManager> () [0];
		Assert.True (sounds.Audio.isPlaying);
		// The flags are set one after another without clearing, so each step shows the later flag
		// winning: Attack over Run, and Run over Walk.
		sounds.Walk = true;
		sounds.AnimalSounds ();
		Assert.Same (sounds.WalkSound, sounds.Audio.clip);
		sounds.Run = true;
		sounds.AnimalSounds ();
		Assert.Same (sounds.RunSound, sounds.Audio.clip);
		sounds.Attack = true;
		sounds.AnimalSounds ();
		Assert.Same (sounds.AttackSound, sounds.Audio.clip);
	}
}
