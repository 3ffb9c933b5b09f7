using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the engine's static state (the scene, PlayerPrefs, the game's statics).
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays the engine's part for the tests, on the example's scene builders.
/// </summary>
static class Play
{
	static Play () {
		Scenes.Register ();
	}

	/// <summary>
	/// A first run: nothing saved, nothing left over from another test.
	/// </summary>
	public static void Fresh () {
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		MenuManager.Next = false;
		Input.Keys.Clear ();
		Input.Axes.Clear ();
		Application.OpenedURL = null;
		Application.HasQuit = false;
	}

	/// <summary>
	/// Loads the scene and runs its first frame.
	/// </summary>
	public static T Scene<T> (string scene) where T : Component {
		Application.LoadLevel (scene);
		EngineHost.Frame ();
		return UnityEngine.Object.FindObjectsOfType<T> () [0];
	}

	/// <summary>
	/// A level as the menu leaves it, with the spawned animals started.
	/// </summary>
	public static GameManager Level (string animal, int level, string map = "Jungle") {
		Fresh ();
		PlayerPrefs.SetString ("Animal", animal);
		LevelSelection.Levelno = level;
		GameManager game = Scene<GameManager> (map);
		EngineHost.Frame ();
		return game;
	}

	public static void Run (float seconds) {
		for (int frame = 0; frame < seconds * 60; frame++)
			EngineHost.Frame ();
	}

	/// <summary>
	/// The scene's objects of that name, active or not.
	/// </summary>
	public static GameObject[] Named (string name) {
		return EngineHost.Objects.Where (o => o.name == name).ToArray ();
	}

	public static string Log (Action act) {
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter ();
		Console.SetOut (log);
		try {
			act ();
		} finally {
			Console.SetOut (console);
		}
		return log.ToString ();
	}
}
