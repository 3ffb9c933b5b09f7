/*
 * Drives the animal AI scripts through loaded levels and checks their walk, run, attack and rest
 * modes, the scores and counters each kill adds, and how long bodies, texts and cameras stay
 * afterwards. Each test loads a level, moves the main camera or sends a death message, advances
 * time with EngineHost.Frame or Play.Run, and asserts on animations, agent speeds and
 * GameManager's static counters.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AnimalTests
{
	/// <summary>
	/// The tests set the player's distance from an animal by moving this transform, the first
	/// active object tagged MainCamera.
	/// </summary>
	static Transform Camera () {
		return GameObject.FindWithTag ("MainCamera").transform;
	}

	/// <summary>
	/// Spawned floating texts carry their prefab's name plus "(Clone)", because GameObject.Clone
	/// names every copy that way.
	/// </summary>
	static string[] Texts (string prefab) {
		return Play.Named (prefab + "(Clone)").Select (t => t.GetComponent<TextMesh> ().text).ToArray ();
	}

	/// <summary>
	/// Each pair of rows sits on either side of a threshold: a zebra walks at 41 and runs at 39,
	/// while a boar or bear switches between 31 and 29 and attacks at 9. One frame after the move
	/// is enough for the mode to change.
	/// </summary>
	[Theory]
	[InlineData ("Zebra", 41, "Walk")]
	[InlineData ("Zebra", 39, "Run")]
	[InlineData ("Boar", 31, "Walk")]
	[InlineData ("Boar", 29, "Run")]
	[InlineData ("Boar", 9, "Attack")]
	[InlineData ("Bear", 31, "Walk")]
	[InlineData ("Bear", 29, "Run")]
	[InlineData ("Bear", 9, "Attack")]
	public void AnimalsSwitchModeAtTheirDistancesFromThePlayer (string animal, float distance, string mode) {
		Play.Level (animal, 1);
		GameObject body = Play.Named (animal + "(Clone)") [0];
		Camera ().position = body.transform.position + new Vector3 (0, 0, distance);
		EngineHost.Frame ();
		Assert.True (body.GetComponent<Animation> ().IsPlaying (mode));
	}

	[Fact]
	public void PreyWandersAndRestsRunsAfterAKillAndScoresTenForTheBodyAndTwentyForTheHead () {
		Play.Fresh ();
		PlayerPrefs.SetString ("Animal", "Zebra");
		LevelSelection.Levelno = 10;
		Play.Scene<GameManager> ("Jungle");
		SurvivalAI[] herd = Object.FindObjectsOfType<SurvivalAI> ();
		// Every zebra gets 100 waypoints, and the picked index must still stay within 0..19.
		foreach (SurvivalAI zebra in herd)
			zebra.WayPoints = new GameObject[100];
		EngineHost.Frame ();
		Assert.All (herd, zebra => Assert.InRange (zebra.index, 0, 19));

		GameManager game = Play.Level ("Zebra", 2);
		SurvivalAI[] zebras = Object.FindObjectsOfType<SurvivalAI> ();
		Assert.True (zebras [0].Anim.IsPlaying ("Walk") && zebras [0].agent.speed == 2);
		Assert.StartsWith ("W", zebras [0].WayPoints [zebras [0].index].name);
		// Zebra 1 stands on its current waypoint, and with AnimTime 15 it rests: Idle1 and agent
		// speed 0.
		zebras [1].transform.position = zebras [1].WayPoints [zebras [1].index].transform.position;
		zebras [1].AnimTime = 15;
		EngineHost.Frame ();
		Assert.True (zebras [1].Anim.IsPlaying ("Idle1") && zebras [1].agent.speed == 0);

		zebras [1].AnimTime = 9;
		// A body kill makes the surviving zebra flee at speed 8 with its run sound. The head kill
		// then brings the score to 10 + 20 = 30.
		zebras [0].gameObject.SendMessage ("BodyDeath");
		EngineHost.Frame ();
		Assert.True (zebras [1].Anim.IsPlaying ("Run") && zebras [1].agent.speed == 8);
		Assert.Same (zebras [1].RunSound, zebras [1].Audio.clip);
		zebras [1].gameObject.SendMessage ("HedDeath");
		Assert.Equal (30, game.Score);
		Assert.Equal (new[] { 2, 1, 1 }, new[] { GameManager.AnimalKilled, GameManager.HeadShots, GameManager.BodyShots });
		Assert.Equal (new[] { "BODY SHOT", "Head SHOT" }, Texts ("ShotText"));
		Assert.Equal (new[] { "+10", "+20" }, Texts ("ScoreText"));
		Assert.Equal (2, Play.Named ("BloodFX(Clone)").Length);
		Assert.False (zebras [0].enabled);
		// Play.Run(4.9) and then 0.2 bracket the five-second removal of both killed zebras.
		Play.Run (4.9f);
		Assert.True (zebras [1]);
		Play.Run (0.2f);
		Assert.False (zebras [0] || zebras [1]);
	}

	/// <summary>
	/// A boar 9 units away attacks at once: one frame leaves the player 99.6 hit points. The second
	/// boar, farther off, still walks until the first is killed, then chases the camera's position
	/// at speed 6. The two kills score 20 + 40 = 60.
	/// </summary>
	[Fact]
	public void AttackerHurtsThePlayerWithinTenChasesAfterAKillAndScoresTwentyOrForty () {
		GameManager game = Play.Level ("Boar", 2);
		AttackingAI[] boars = Object.FindObjectsOfType<AttackingAI> ();
		Camera ().position = boars [0].transform.position + new Vector3 (0, 0, 9);
		EngineHost.Frame ();
		Assert.Equal (99.6f, game._FPSPlayer.hitPoints, 3);
		Assert.Same (boars [0].Attacksound, boars [0].Audio.clip);
		Assert.True (boars [1].Anim.IsPlaying ("Walk"));

		boars [0].gameObject.SendMessage ("BodyDeath");
		EngineHost.Frame ();
		Assert.True (boars [1].Anim.IsPlaying ("Run") && boars [1].agent.speed == 6);
		Assert.Equal (Camera ().position, boars [1].agent.destination);
		boars [1].gameObject.SendMessage ("HedDeath");
		Assert.Equal (60, game.Score);
		Assert.Equal (new[] { "+20", "+40" }, Texts ("ScoreText"));
	}

	[Fact]
	public void BeastDiesOfFiveBodyHitsAndShowsItsCameraForFourSeconds () {
		GameManager game = Play.Level ("Bear", 1, "Desert");
		AttackingBeastAI bear = Object.FindObjectsOfType<AttackingBeastAI> () [0];
		// Four body hits leave the bear alive and five kill it, which counts one kill, one body
		// shot and 20 points. Its camera stays on for 4 seconds, checked at 3.9 and 4.1.
		bear.HitBody = 4;
		EngineHost.Frame ();
		Assert.True (bear.enabled);
		bear.HitBody = 5;
		EngineHost.Frame ();
		Assert.False (bear.enabled);
		Assert.Equal (new[] { 1, 1, 20 }, new[] { GameManager.AnimalKilled, GameManager.BodyShots, game.Score });
		Assert.True (bear.AnimalCam.enabled);
		Play.Run (3.9f);
		Assert.True (bear.AnimalCam.enabled);
		Play.Run (0.2f);
		Assert.False (bear.AnimalCam.enabled);
	}

	[Fact]
	public void OtherAnimalsWanderBetweenThePPointsAndCostTenPointsWhenKilled () {
		// Level 4 spawns goats that walk to one of the points P1..P7. A goat kill costs 10 points,
		// does not count as a kill, and after 6 seconds leaves the goat in place with its script
		// disabled.
		GameManager game = Play.Level ("Zebra", 4);
		OtherAnimalAI goat = Object.FindObjectsOfType<OtherAnimalAI> () [0];
		Assert.True (goat.Anim.IsPlaying ("Walk"));
		Assert.Contains (goat.agent.destination, Enumerable.Range (1, 7).Select (i => GameObject.Find ("P" + i).transform.position));
		goat.gameObject.SendMessage ("BodyDeath");
		Assert.Equal (-10, game.Score);
		Assert.Equal (0, GameManager.AnimalKilled);
		Assert.Equal (new[] { "Ooop! YOU HAVE NOT KILLED THE SELECTED ANIMAL " }, Texts ("ShotText"));
		Assert.Equal (new[] { "-10" }, Texts ("ScoreText"));
		Play.Run (6);
		Assert.True (goat);
		Assert.False (goat.enabled);
	}
}
