// The start: plays the engine's part for one hunt. It builds the scenes, runs frames, and clicks
// and shoots as the player and the weapon asset would, printing what the screens show.
// dotnet run --project example -- <Zebra|Boar|Bear|Stag> <weapon 0..6> <level 1..10>
using System;
using System.Linq;
using UnityEngine;

// Exactly three arguments are needed; any other count prints the usage and exits with code 2, the
// same code used below when no level loads.
if (args.Length != 3) {
	Console.WriteLine ("usage: dotnet run --project example -- <Zebra|Boar|Bear|Stag> <weapon 0..6> <level 1..10>");
	return 2;
}
string animal = args [0];
Scenes.Register ();
// LoadLevel only marks the scene as pending. The Frame after it builds the menu and sends its
// behaviours Awake, OnEnable, Start and a first Update.
Application.LoadLevel ("Menu");
EngineHost.Frame ();
MenuManager menu = UnityEngine.Object.FindObjectsOfType<MenuManager> () [0];
Screen ("menu");

menu.PanelSelect ("AnimalSelectionPanel");
menu.GetComponent<AnimalSelection> ().SelectAnimal (animal);
menu.PanelSelect ("GunSlectionPanel");
menu.GetComponent<GunSelection> ().GunSelect (int.Parse (args [1]));
Screen ("chose " + PlayerPrefs.GetString ("Animal") + " and " + PlayerPrefs.GetString ("GUN"));
menu.Permission ();
EngineHost.Frame ();
// WarningText starts disabled in Scenes.Menu, so an enabled one after this Frame means Permission
// raised a warning. The run then ends with code 0 and no level is chosen.
if (menu.WarningText.enabled) {
	Screen ("warning: " + menu.WarningText.text);
	return 0;
}
Screen ("permission given");

menu.GetComponent<LevelSelection> ().SelectLevel (int.Parse (args [2]));
EngineHost.Frame ();
// Menu is build index 0, so an index still at 0 after the frame means no level scene was loaded
// for that number.
if (Application.loadedLevel == 0) {
	Screen ("no level " + args [2] + " to load");
	return 2;
}
// Frame picks its fresh behaviours before starting them, so objects created during the load
// frame's Start missed Awake and Start. This second Frame gives them both.
EngineHost.Frame ();
GameManager game = UnityEngine.Object.FindObjectsOfType<GameManager> () [0];
Screen ("hunting " + animal + ", level " + LevelSelection.Levelno);
Hud (game);

// Spawned prey are matched by their clone name, such as Zebra(Clone). ToList takes a snapshot, so
// objects that HedDeath adds or removes don't disturb the walk over the scene.
foreach (GameObject prey in EngineHost.Objects.Where (o => o.name == game.AnimalToBeSpawned.name + "(Clone)").ToList ())
	prey.SendMessage ("HedDeath");
EngineHost.Frame ();
Screen ("all shot in the head");
Hud (game);
while (!game.CompletePanel.activeSelf && !game.GameOverPanel.activeSelf)
	EngineHost.Frame ();
Screen ("end of the hunt");
Console.WriteLine ("  " + game.HeadShotTextLComplte.text);
Console.WriteLine ("  " + game.BodyShottextLComplete.text);
Console.WriteLine ("  " + game.ScoreTextLComlete.text);

game.Next ();
EngineHost.Frame ();
LevelSelection levels = UnityEngine.Object.FindObjectsOfType<LevelSelection> () [0];
// The level buttons and locks are read by field name, such as ZebraLevel and ZebraLock for Zebra.
GameObject[] grid = (GameObject[])typeof (LevelSelection).GetField (animal + "Level").GetValue (levels);
GameObject[] locks = (GameObject[])typeof (LevelSelection).GetField (animal + "Lock").GetValue (levels);
Screen ("back in the menu");
// Level n counts as unlocked when its button is active and, past level 1, its lock at index n-2 is
// inactive. Level 3, for example, needs grid[2] active and locks[1] hidden.
Console.WriteLine ("  " + animal + " levels unlocked: " + string.Join (", ", Enumerable.Range (1, 10).Where (n => grid [n - 1].activeSelf && (n == 1 || !locks [n - 2].activeSelf))));
return 0;

// What the screen shows: the scene and the panels that are up.
static void Screen (string step) {
	// Panels are the active objects whose names end in panel in any case, so both MenuPanel and
	// Settingpanel count, while hidden panels are left out.
	string panels = string.Join (", ", EngineHost.Objects.Where (o => o.activeSelf && o.name.EndsWith ("panel", StringComparison.OrdinalIgnoreCase)).Select (o => o.name));
	Console.WriteLine ("[" + Application.loadedLevelName + "] " + step + " | " + panels);
}

static void Hud (GameManager game) {
	Console.WriteLine ("  time " + game.Timertext.text + "  score " + game.Scoretext.text + "  killed " + game.AnimalRemanText.text);
}
