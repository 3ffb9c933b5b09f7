// The scenes of the game, built in code in the engine's place: every object, component and
// inspector wiring that the scripts of each scene need, with blank placeholders for the art and
// the sound. Build order: Menu 0, Jungle 1, Desert 2.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builders for EngineHost's scenes: each one creates a scene's objects and sets the fields an
/// inspector would otherwise fill.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// AddScene keeps a name's first position, so calling Register again replaces the builders but
	/// leaves the indexes as they are.
	/// </summary>
	public static void Register () {
		EngineHost.AddScene ("Menu", Menu);
		EngineHost.AddScene ("Jungle", () => Level ("Jungle"));
		EngineHost.AddScene ("Desert", () => Level ("Desert"));
	}

	/// <summary>
	/// A new GameObject joins the loaded scene. Made inactive, its behaviours are skipped by Frame,
	/// which walks only active objects.
	/// </summary>
	static GameObject Obj (string name, bool active = true) {
		GameObject obj = new GameObject (name);
		obj.SetActive (active);
		return obj;
	}

	static T Add<T> (string name, bool active = true) where T : Component, new() {
		return Obj (name, active).AddComponent<T> ();
	}

	/// <summary>
	/// Names are numbered from 1: Row("ZebraLock", 9, true) gives ZebraLock1 to ZebraLock9, so
	/// index i holds number i + 1.
	/// </summary>
	static GameObject[] Row (string name, int count, bool active) {
		return Enumerable.Range (1, count).Select (i => Obj (name + i, active)).ToArray ();
	}

	static AudioClip Clip (string name) {
		return new AudioClip (name);
	}

	public static void Menu () {
		// Every menu script sits on this one object, which lets the example reach AnimalSelection,
		// GunSelection and LevelSelection through GetComponent on the MenuManager.
		GameObject manager = Obj ("MenuManager");
		// One AudioSource serves both the menu and the animal selection.
		AudioSource audio = manager.AddComponent<AudioSource> ();
		MenuManager menu = manager.AddComponent<MenuManager> ();
		AnimalSelection animals = manager.AddComponent<AnimalSelection> ();
		LevelSelection levels = manager.AddComponent<LevelSelection> ();
		GunSelection guns = manager.AddComponent<GunSelection> ();

		menu.Menupanel = Obj ("MenuPanel");
		menu.AnimalSelectionPanel = Obj ("AnimalSelectionPanel");
		menu.GunSlectionPanel = Obj ("GunSlectionPanel");
		menu.LevelSelectionPanel = Obj ("LevelSelectionPanel");
		menu.ExitPanel = Obj ("ExitPanel");
		menu.Settingpanel = Obj ("Settingpanel");
		menu.LoadingPanel = Obj ("LoadingPanel");
		menu.MovingCam = Obj ("MovingCam");
		menu.AnimalModels = Obj ("AnimalModels");
		menu.GunsModel = Obj ("GunsModel");
		menu.Audio = audio;
		menu.ButtonPress = Clip ("ButtonPress");
		menu.BackPress = Clip ("BackPress");
		menu.SlideSound = Clip ("SlideSound");
		menu.WarningText = Add<Text> ("WarningText");
		// The warning starts hidden; the example reads this enabled flag to tell whether
		// Permission raised a warning.
		menu.WarningText.enabled = false;
		menu.RemoveAdsButton = Obj ("RemoveAdsButton");

		// A single Animation on the moving camera is shared by the animal and weapon selections.
		Animation anim = menu.MovingCam.AddComponent<Animation> ();
		animals.Anim = anim;
		animals.Zebra = Obj ("ZebraModel");
		animals.Boar = Obj ("BoarModel");
		animals.Bear = Obj ("BearModel");
		animals.Stag = Obj ("StagModel");
		animals.Audio = audio;
		animals.Power = Add<Image> ("Power");
		animals.Speed = Add<Image> ("Speed");
		animals.Weight = Add<Image> ("Weight");
		animals.Complexity = Add<Image> ("Complexity");
		animals.ButtonSlider = Add<Scrollbar> ("AnimalScrollbar");
		animals.Next = Obj ("AnimalNext");
		animals.Previous = Obj ("AnimalPrevious");

		guns.Anim = anim;
		guns.ShortGun = Obj ("ShortGunModel");
		guns.MP5 = Obj ("MP5Model");
		guns.Ak47 = Obj ("Ak47Model");
		guns.M4 = Obj ("M4Model");
		guns.Sniper = Obj ("SniperModel");
		guns.Bow = Obj ("BowModel");
		guns.WeaponScrol = Add<Scrollbar> ("WeaponScrollbar");
		guns.Next = Obj ("WeaponNext");
		guns.Previous = Obj ("WeaponPrevious");
		guns.GunSway = Clip ("GunSway");
		guns.swap = Clip ("Swap");
		guns.Damage = Add<Image> ("Damage");
		guns.Force = Add<Image> ("Force");
		guns.Range = Add<Image> ("Range");
		guns.FireRate = Add<Image> ("FireRate");

		// Level 1 of each animal is always open; the others show when unlocked.
		levels.ZebraLevels = Obj ("ZebraLevels");
		levels.BoarLevels = Obj ("BoarLevels");
		levels.BearLevels = Obj ("BearLevels");
		levels.StagLevels = Obj ("StagLevels");
		levels.ZebraLevel = Row ("ZebraLevel", 10, false);
		// Each animal gets ten buttons that start hidden and nine locks that start shown. Lock
		// index n-2 belongs to level n, so levels 2 to 10 have one lock each.
		levels.ZebraLock = Row ("ZebraLock", 9, true);
		levels.BoarLevel = Row ("BoarLevel", 10, false);
		levels.BoarLock = Row ("BoarLock", 9, true);
		levels.BearLevel = Row ("BearLevel", 10, false);
		levels.BearLock = Row ("BearLock", 9, true);
		levels.StagLevel = Row ("StagLevel", 10, false);
		levels.StagLock = Row ("StagLock", 9, true);
		foreach (GameObject[] grid in new[] { levels.ZebraLevel, levels.BoarLevel, levels.BearLevel, levels.StagLevel })
			grid [0].SetActive (true);

		GameObject music = Obj ("Music");
		music.AddComponent<AudioSource> ();
		VolumeControl volume = music.AddComponent<VolumeControl> ();
		volume.slider = Add<Slider> ("MusicSlider");
		volume.soundSlider = Add<Slider> ("SoundSlider");
		volume.sensitivity = Add<Slider> ("SensitivitySlider");
		// Sensitivity runs from 1 to 10, unlike the two volume sliders, whose range is left as the
		// Slider sets it.
		volume.sensitivity.minValue = 1;
		volume.sensitivity.maxValue = 10;

		// The loading tip types its message into a separate Text object.
		TextTyper typer = Obj ("LoadingTip").AddComponent<TextTyper> ();
		typer.textComp = Add<Text> ("LoadingTipText");
		typer.message = "AIM FOR THE HEAD";
	}

	/// <summary>
	/// Jungle and Desert are built alike, and only the terrain's name differs. Each animal is a
	/// prefab, so none is in the scene until something instantiates it.
	/// </summary>
	public static void Level (string map) {
		Obj (map + "Terrain");
		GameObject managerObject = Obj ("GameManager");
		GameManager game = managerObject.AddComponent<GameManager> ();
		game.Audio = managerObject.AddComponent<AudioSource> ();
		game.ButtonPress = Clip ("ButtonPress");
		game.LevelCompleteSound = Clip ("LevelCompleteSound");
		game.GameOverSound = Clip ("GameOverSound");

		// The shot text, score text and blood effect are prefabs made once and handed to every
		// animal, so all the AIs share the same three objects.
		TextMesh shotText = FloatingText<TextScript> ("ShotText");
		TextMesh scoreText = FloatingText<ScoreText> ("ScoreText");
		GameObject blood = EngineHost.Prefab ("BloodFX");
		game.Zebra = Animal<SurvivalAI> ("Zebra", shotText, scoreText, blood);
		game.Stag = Animal<SurvivalAI> ("Stag", shotText, scoreText, blood);
		game.Boar = Animal<AttackingAI> ("Boar", shotText, scoreText, blood);
		game.Bear = Animal<AttackingBeastAI> ("Bear", shotText, scoreText, blood);
		game.Goat = Animal<OtherAnimalAI> ("Goat", shotText, scoreText, blood);
		game.Cow = Animal<OtherAnimalAI> ("Cow", shotText, scoreText, blood);
		// The crow is in the scene but inactive, so it gets no Awake or Update until it is
		// activated.
		game.Crow = Obj ("Crow", false);

		// The player starts near the middle; the animals spawn and wander far out, the goats and
		// cows between.
		game.SpawnPoints = Points ("SpawnPoint", 8, 120);
		game.OtherAnimalSpawnPoint = Points ("OtherAnimalSpawnPoint", 4, 90);
		game.PlayerSpawnpoint = Points ("PlayerSpawnpoint", 2, 5);
		foreach (GameObject waypoint in Points ("W", 20, 150))
			waypoint.AddComponent<DrawGizmos> ();
		foreach (GameObject waypoint in Points ("P", 7, 80))
			waypoint.AddComponent<DrawGizmosRed> ();

		GameObject player = Obj ("Player");
		// The player and the main camera are tagged so that lookups by tag find them.
		player.tag = "Player";
		game.Player = player;
		game._FPSPlayer = player.AddComponent<FPSPlayer> ();
		Camera camera = Add<Camera> ("MainCamera");
		camera.gameObject.tag = "MainCamera";
		game.PlayerWeapons = Obj ("PlayerWeapons");
		PlayerWeapons weapons = game.PlayerWeapons.AddComponent<PlayerWeapons> ();
		// Nine weapon slots, Weapon1 to Weapon9, start inactive, each with a WeaponBehavior whose
		// haveWeapon starts false.
		weapons.weaponOrder = Row ("Weapon", 9, false);
		foreach (GameObject weapon in weapons.weaponOrder)
			weapon.AddComponent<WeaponBehavior> ();
		player.AddComponent<GunSelected> ()._PlayerWeapon = weapons;
		// The ragdoll is a prefab, kept outside the scene until it is instantiated.
		game.PlayerRagdol = EngineHost.Prefab ("PlayerRagdol");
		game.RagdolSpawnPoint = Obj ("RagdolSpawnPoint");

		game.Scoretext = Add<Text> ("Scoretext");
		game.AnimalRemanText = Add<Text> ("AnimalRemanText");
		game.Timertext = Add<Text> ("Timertext");
		game.HealthSlider = Add<Slider> ("HealthSlider");
		// Health starts full, at 100 of 100.
		game.HealthSlider.maxValue = 100;
		game.HealthSlider.value = 100;
		game.HeadShotTextLComplte = Add<Text> ("HeadShotTextLComplte");
		game.BodyShottextLComplete = Add<Text> ("BodyShottextLComplete");
		game.ScoreTextLComlete = Add<Text> ("ScoreTextLComlete");
		game.HeadShotTextGOver = Add<Text> ("HeadShotTextGOver");
		game.BodyShotTextGOver = Add<Text> ("BodyShotTextGOver");
		game.ScoretextGOver = Add<Text> ("ScoretextGOver");
		game.GamePanel = Obj ("GamePanel");
		// These panels start hidden. The example runs frames until CompletePanel or GameOverPanel
		// turns active.
		game.PausePanel = Obj ("PausePanel", false);
		game.CompletePanel = Obj ("CompletePanel", false);
		game.GameOverPanel = Obj ("GameOverPanel", false);
		game.LoadingPanel = Obj ("LoadingPanel", false);
		game.Reviewpanel = Obj ("Reviewpanel", false);
		game.Lookpad = Obj ("Lookpad");

		GameObject safe = Obj ("SafeRegion");
		safe.AddComponent<BoxCollider> ();
		safe.AddComponent<SafeRegion> ().SafeRegionText = Add<Text> ("SafeRegionText");
		CameraMove orbit = Add<CameraMove> ("OrbitCamera");
		orbit.target = player.transform;
		// The orbit camera follows the player, tilted 30 degrees about x and turned 90 degrees
		// about the vertical.
		orbit.transform.eulerAngles = new Vector3 (30, 90, 0);

		AudioManager sounds = Obj ("AnimalSounds").AddComponent<AudioManager> ();
		// The animal sounds get their own AudioSource, separate from the GameManager's.
		sounds.Audio = sounds.gameObject.AddComponent<AudioSource> ();
		sounds.WalkSound = Clip ("WalkSound");
		sounds.RunSound = Clip ("RunSound");
		sounds.AttackSound = Clip ("AttackSound");
	}

	/// <summary>
	/// Points are spread evenly on a circle of the given radius in the ground plane at y 0,
	/// starting on the +x axis. Point i sits at angle 2πi/count, so count 4 gives 0, 90, 180 and
	/// 270 degrees.
	/// </summary>
	static GameObject[] Points (string name, int count, float radius) {
		GameObject[] points = Row (name, count, true);
		for (int i = 0; i < count; i++) {
			double angle = 2 * Math.PI * i / count;
			points [i].transform.position = new Vector3 ((float)(radius * Math.Cos (angle)), 0, (float)(radius * Math.Sin (angle)));
		}
		return points;
	}

	/// <summary>
	/// The text is a prefab. The script T is added before the TextMesh, and the TextMesh is what
	/// the animals receive.
	/// </summary>
	static TextMesh FloatingText<T> (string name) where T : MonoBehaviour, new() {
		GameObject text = EngineHost.Prefab (name);
		text.AddComponent<T> ();
		return text.AddComponent<TextMesh> ();
	}

	/// <summary>
	/// An animal prefab, wired as its inspector would be: each field of the AI takes the part, text
	/// or effect of its name, and each sound field a clip of its own. The body collider comes before
	/// the head collider, so GetComponent finds the body's.
	/// </summary>
	static GameObject Animal<T> (string name, TextMesh shotText, TextMesh scoreText, GameObject blood) where T : MonoBehaviour, new() {
		// As a prefab the animal is outside the scene, so Frame sends its AI no messages until a
		// copy is instantiated.
		GameObject body = EngineHost.Prefab (name);
		// The keys are AI field names; only fields the AI type declares with these exact names are
		// filled from here.
		var parts = new Dictionary<string, object> {
			["agent"] = body.AddComponent<NavMeshAgent> (),
			["Anim"] = body.AddComponent<Animation> (),
			["Audio"] = body.AddComponent<AudioSource> (),
			["ShotText"] = shotText,
			["ScoreText"] = scoreText,
			["BloodFX"] = blood,
		};
		body.AddComponent<BoxCollider> ();
		body.AddComponent<Rigidbody> ();
		parts ["HeadCollider"] = body.AddComponent<BoxCollider> ();
		// A camera is added only when the AI type has a public AnimalCam field, and it starts
		// disabled.
		if (typeof (T).GetField ("AnimalCam") != null) {
			Camera own = body.AddComponent<Camera> ();
			own.enabled = false;
			parts ["AnimalCam"] = own;
		}
		// The AI is added after every part, so its fields can be set to the finished components in
		// one pass.
		T ai = body.AddComponent<T> ();
		// GetFields gives public fields only. A field named in parts takes that part, and any
		// other AudioClip field takes a new clip named after the animal followed by the field's
		// name. Every other field keeps its value.
		foreach (FieldInfo field in typeof (T).GetFields ())
			if (parts.TryGetValue (field.Name, out object part))
				field.SetValue (ai, part);
			else if (field.FieldType == typeof (AudioClip))
				field.SetValue (ai, Clip (name + field.Name));
		return body;
	}
}
