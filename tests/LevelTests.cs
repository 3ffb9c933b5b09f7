using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void LeavingALevelRestartsItOrLoadsTheMenuAtItsMainPanelOrAtLevelSelection () {
		GameManager game = Play.Level ("Stag", 1, "Desert");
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
		GameManager.Timer = 0.5f;
		Play.Run (0.6f);
		Assert.True (game.GameOverPanel.activeSelf);
		Assert.False (game.GamePanel.activeSelf);
		Assert.StartsWith ("HEAD SHOTS :", game.HeadShotTextGOver.text);
		Assert.EndsWith (" 0", game.ScoretextGOver.text);

		game = Play.Level ("Boar", 1);
		Play.Named ("Boar(Clone)") [0].transform.position = GameObject.FindWithTag ("MainCamera").transform.position + new Vector3 (0, 0, 5);
		for (int frame = 0; frame < 600 && game._FPSPlayer.hitPoints > 0; frame++)
			EngineHost.Frame ();
		EngineHost.Frame ();
		Assert.Equal (0, game.HealthSlider.value);
		Assert.False (game.PlayerWeapons.activeSelf);
		Assert.Equal (game.RagdolSpawnPoint.transform.position, Play.Named ("PlayerRagdol(Clone)").Single ().transform.position);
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
		Assert.Equal (new Vector3 (30, 90, 0), orbit.transform.eulerAngles);
		Assert.Equal (10.003f, Distance (), 3);

		Input.Axes ["Mouse X"] = 1;
		Input.Axes ["Mouse Y"] = -100;
		Input.Axes ["Mouse ScrollWheel"] = 10;
		EngineHost.Frame ();
		Assert.Equal (new Vector3 (80, 95, 0), orbit.transform.eulerAngles);
		Assert.Equal (5.006f, Distance (), 3);
		Input.Axes ["Mouse Y"] = 100;
		Input.Axes ["Mouse ScrollWheel"] = -10;
		EngineHost.Frame ();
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
		Gizmos.Drawn.Clear ();
		GameObject w1 = GameObject.Find ("W1"), p1 = GameObject.Find ("P1");
		w1.SendMessage ("OnDrawGizmos");
		p1.SendMessage ("OnDrawGizmos");
		Assert.Equal (new[] { (Color.yellow, w1.transform.position, 1f), (Color.red, p1.transform.position, 1f) }, Gizmos.Drawn);
	}
}
