using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in keeps static state, as Unity does.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {

	public GameTests () {
		Application.levels = new System.Action[] { Program.Menu, Program.Game };
		// Clears stored values so a best score from an earlier test cannot change this test's
		// texts.
		PlayerPrefs.DeleteAll();
		Screen.width = 320;
	}

	static GameObject Find (string name) => GameObject.Find(name);
	static factory Factory => Find("factory").GetComponent<factory>();
	static float Y (string name) => Find(name).transform.position.y;

	static void Frames (int count) {
		for (int i = 0; i < count; i++)
			Scene.Frame();
	}

	// Loads the game and runs its first frame, which starts the scripts.
	static void Play () {
		Application.LoadLevel(1);
		Scene.Frame();
	}

	// Puts a copy of the prefab on the player and runs a frame.
	static void Hit (GameObject prefab) {
		// At the player's own position both axes differ by 0, under the unit box, so the next
		// frame's overlap check sends OnTriggerEnter both ways.
		Object.Instantiate(prefab, Find("player").transform.position, Quaternion.identity);
		Scene.Frame();
	}

	// A round that ends with the ads prefab.
	static void Round (int points) {
		Play();
		// With a roll of 0 the round ends with the ads object present, as EnemyEndsTheRound
		// checks.
		Find("player").GetComponent<grawitacja>().extraSpawnRoll = 0;
		for (int i = 0; i < points; i++)
			Hit(Factory.prefab);
		Hit(Factory.enemy1);
		// One more frame starts the components of the objects the enemy hit created.
		Scene.Frame();
	}

	[Fact]
	public void TapOnStartLoadsTheGame () {
		Application.LoadLevel(0);
		Find("start").SendMessage("OnMouseDown");
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(Find("player"));
		Assert.Null(Find("start"));
	}

	[Fact]
	public void PlayerFallsWhileAboveZeroAndUntouched () {
		Play();
		// One frame of falling from 1 is 1 - 0.02 = 0.98.
		Assert.Equal(1 - Time.deltaTime, Y("player"), 4);
		Find("player").transform.position = new Vector3(0, 0, 0);
		Scene.Frame();
		Assert.Equal(0, Y("player"));
		Find("player").transform.position = new Vector3(0, 1, 0);
		grawitacja.dotyk = true;
		Scene.Frame();
		Assert.Equal(1, Y("player"));
	}

	[Fact]
	public void DragLiftsThePlayerBelowTwo () {
		Play();
		Find("touch").SendMessage("OnMouseDrag");
		// The drag holds the player at 1 through a frame instead of letting it fall to 0.98.
		Assert.Equal(1, Y("player"), 4);
		Scene.Frame();
		Assert.Equal(1, Y("player"), 4);
		Find("player").transform.position = new Vector3(0, 2, 0);
		Find("touch").SendMessage("OnMouseDrag");
		Assert.Equal(2, Y("player"));
		Find("touch").SendMessage("OnMouseUp");
		Scene.Frame();
		Assert.Equal(2 - Time.deltaTime, Y("player"), 4);
		// A DragJump with no target must leave dotyk unset.
		new GameObject("no target").AddComponent<DragJump>().OnMouseDrag();
		Assert.False(grawitacja.dotyk);
	}

	[Fact]
	public void FactorySendsPointsAndWaves () {
		Play();
		var points = Scene.objects.Where(o => o.tag == "Punkt");
		while (!points.Any())
			Scene.Frame();
		float first = Time.time;
		Assert.Equal(new Vector3(6, 1, 0), points.Single().transform.position);
		var enemies = Scene.objects.Where(o => o.tag == "enemy");
		while (!enemies.Any())
			Scene.Frame();
		// The 0.03 tolerance is one and a half frames of 0.02 s.
		Assert.Equal(first + 0.4, Time.time, 0.03);
		Assert.InRange(enemies.Count(), 3, 5);
		Assert.All(enemies, e => Assert.Contains(e.transform.position.x, new[] { 6, 7.5f, 9 }));
		Assert.All(enemies, e => Assert.Contains(e.name, new[] { "enemy1", "enemy2", "enemy3" }));
		while (points.Count() == 1)
			Scene.Frame();
		// The second point comes framerate seconds after the first.
		Assert.Equal(first + Factory.framerate, Time.time, 0.03);
	}

	[Fact]
	public void EnemyMovesAlongX () {
		Play();
		GameObject enemy = Object.Instantiate(Factory.enemy1, new Vector3(3, 2, 0), Quaternion.identity);
		Scene.Frame();
		// Speed -1.5 over one 0.02 s frame moves x from 3 to 2.97.
		Assert.Equal(3 - 1.5 * Time.deltaTime, enemy.transform.position.x, 4);
		Assert.Equal(2, enemy.transform.position.y);
	}

	[Fact]
	public void PointTouchingThePlayerScores () {
		Play();
		Hit(Factory.prefab);
		Assert.Null(Find("point"));
		Assert.Equal(1, grawitacja.PointsCollected);
	}

	[Fact]
	public void EnemyEndsTheRound () {
		foreach (int roll in new[] { 0, 1 })
		{
			Play();
			Find("player").GetComponent<grawitacja>().extraSpawnRoll = roll;
			Hit(Factory.enemy2);
			Assert.Null(Find("player"));
			Assert.NotNull(Find("game over"));
			Assert.Equal(roll == 0, Find("ads") != null);
		}
	}

	[Fact]
	public void ScoreTextShowsThePoints () {
		Round(2);
		Assert.Equal("SCORE 2", Find("score").GetComponent<GUIText>().text);
	}

	[Fact]
	public void BestScoreKeepsTheHighest () {
		Round(3);
		Assert.Equal("BEST SCORE 3", Find("best").GetComponent<GUIText>().text);
		Round(1);
		Assert.Equal("BEST SCORE 3", Find("best").GetComponent<GUIText>().text);
	}

	[Fact]
	public void FontScalesWithScreenWidth () {
		Screen.width = 640;
		Play();
		// The size 16 that Text sets is expected to become 32 at width 640.
		Assert.Equal(32, Find("score").GetComponent<GUIText>().fontSize);
	}

	[Fact]
	public void MusicPlaysAfterThreeSeconds () {
		Application.LoadLevel(1);
		AudioSource source = Find("music").GetComponent<AudioSource>();
		// No Play here, so the first of these frames starts plSong; 148 frames stay short of the
		// three-second wait and three more reach it.
		Frames(148);
		Assert.False(source.isPlaying);
		Frames(3);
		Assert.True(source.isPlaying);
		Assert.Same(Find("music").GetComponent<plSong>().music, source.clip);
	}

	[Fact]
	public void SixthAdIsTheFullScreenAd () {
		for (int round = 1; round <= 12; round++)
		{
			Round(0);
			// Over twelve rounds only rounds 6 and 12 show the full screen ad; every other round
			// shows the banner.
			Assert.Equal(round % 6 == 0, Find("full screen ad") != null);
			Assert.Equal(round % 6 != 0, Find("banner") != null);
		}
	}
}
