using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests {
	public GameTests () {
		Engine.Clear ();
	}

	static void Run (float seconds) {
		// Run(1.4f) is 70 frames and Run(0.2f) is 10.
		for (int i = 0; i < Math.Round (seconds / Engine.deltaTime); i++)
			Engine.Frame ();
	}

	static void RunUntil (Func<bool> done) {
		// The cap is 500 frames, 10 s of game time, so a condition that never holds still ends the
		// loop.
		for (int i = 0; i < 500 && !done (); i++)
			Engine.Frame ();
	}

	static GameObject Make (string name, float x, float y) {
		var made = new GameObject (name);
		made.transform.position = new Vector3 (x, y);
		return made;
	}

	// The player as a level holds it, standing on the ground after one frame.
	static move Pangolin () {
		var ground = Make ("ground", 0, -1);
		ground.layer = 8;
		ground.AddComponent<Collider2D> ().size = new Vector2 (1000, 1);
		var pangolin = Make ("pangolin", 0, 0);
		pangolin.AddComponent<Rigidbody2D> ();
		pangolin.AddComponent<Animator> ();
		var player = pangolin.AddComponent<move> ();
		player.colid = pangolin.AddComponent<Collider2D> ();
		player.flap = pangolin.AddComponent<AudioSource> ();
		player.maincam = Make ("camera", 4.2f, 0).AddComponent<Camera> ();
		player.background = Make ("background", 0, 0);
		player.background.AddComponent<Rigidbody2D> ().gravityScale = 0;
		player.grounglayer = 1 << 8;
		player.pangolin = pangolin;
		Engine.Frame ();
		return player;
	}

	static GameObject Star (float x, int points, AudioSource ring) {
		var made = Make ("star", x, 0);
		made.AddComponent<Collider2D> ().isTrigger = true;
		var script = made.AddComponent<star> ();
		script.pointsToPlus = points;
		script.ring = ring;
		return made;
	}

	[Fact]
	public void TitleClickPlaysGoThenLoadsLevelOneAfterTheDelay () {
		var play = Make ("play", 0, 0);
		play.AddComponent<Collider2D> ();
		play.AddComponent<Animator> ();
		play.AddComponent<start> ().play = play;
		Engine.Frame ();
		play.SendMessage ("OnMouseDown");
		Assert.True (play.GetComponent<Animator> ().bools["go"]);
		// The load has not happened within 70 frames of the click but has within 80, so the delay
		// lies between them.
		Run (1.4f);
		Assert.Equal (0, Application.loadedLevel);
		Run (0.2f);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void ScreenIsWindowed960By540 () {
		Make ("settings", 0, 0).AddComponent<screensetting> ();
		Engine.Frame ();
		Assert.Equal ((960, 540, false), (Screen.width, Screen.height, Screen.fullScreen));
	}

	[Fact]
	public void MusicOutlivesALevelLoad () {
		var music = Make ("music", 0, 0);
		music.AddComponent<musicManager> ().soundtrek = music.AddComponent<AudioSource> ();
		var settings = Make ("settings", 0, 0);
		Engine.Frame ();
		Application.LoadLevel (1);
		Engine.Frame ();
		Assert.Contains (music, Engine.objects);
		Assert.DoesNotContain (settings, Engine.objects);
	}

	[Fact]
	public void RightArrowRunsWithCameraAndBackgroundAndReleaseStops () {
		var player = Pangolin ();
		var body = player.GetComponent<Rigidbody2D> ();
		var background = player.background.GetComponent<Rigidbody2D> ();
		Engine.Press (KeyCode.RightArrow);
		Run (0.2f);
		Assert.Equal ((7, 4), (body.velocity.x, background.velocity.x));
		Assert.True (player.GetComponent<Animator> ().bools["run"]);
		Assert.Equal (player.transform.position.x + 4.2f, player.maincam.transform.position.x, 4);
		Engine.Release (KeyCode.RightArrow);
		Engine.Frame ();
		Assert.Equal ((0, 0), (body.velocity.x, background.velocity.x));
		Assert.False (player.GetComponent<Animator> ().bools["run"]);
	}

	[Fact]
	public void UpArrowJumpsOnlyFromTheGroundButAlwaysFlaps () {
		var player = Pangolin ();
		var body = player.GetComponent<Rigidbody2D> ();
		Engine.Press (KeyCode.UpArrow);
		// Physics runs before Update in a frame, so a jump set there still reads exactly 7.
		Engine.Frame ();
		Assert.True (player.flap.isPlaying);
		Assert.Equal (7, body.velocity.y);
		Run (0.2f);
		Assert.False (player.flap.isPlaying);
		float vy = body.velocity.y;
		Engine.Press (KeyCode.UpArrow);
		Engine.Frame ();
		Assert.True (player.flap.isPlaying);
		// In the air the press adds no jump, so vy only loses one frame of gravity, 0.1962.
		Assert.Equal (vy - 9.81f * Engine.deltaTime, body.velocity.y, 4);
		Assert.True (player.GetComponent<Animator> ().bools["run"]);
		RunUntil (() => body.velocity.y == 0);
		Engine.Frame ();
		Assert.Equal (0, player.transform.position.y);
		Assert.False (player.GetComponent<Animator> ().bools["run"]);
	}

	[Fact]
	public void TouchButtonsReachTheMoveFoundAtStart () {
		var player = Pangolin ();
		var touch = Make ("touch", 0, 0);
		touch.AddComponent<touchControl> ();
		// This frame runs touchControl's Start, and the messages below then act at once, without
		// frames.
		Engine.Frame ();
		touch.SendMessage ("RightArrow");
		Assert.True (player.belokkanan);
		touch.SendMessage ("Jump");
		Assert.Equal (7, player.GetComponent<Rigidbody2D> ().velocity.y);
		touch.SendMessage ("Unpress");
		Assert.False (player.belokkanan);
	}

	[Fact]
	public void StarsScoreOnlyForThePangolinAndANewSceneStartsFromZero () {
		var ring = Make ("ring", 0, 0).AddComponent<AudioSource> ();
		var score = Make ("score", 0, 0);
		var text = score.AddComponent<Text> ();
		score.AddComponent<scoreManageer> ();
		var first = Star (2, 10, ring);
		var second = Star (4, 5, ring);
		var other = Star (20, 100, ring);
		// The far star overlaps this snail from the first frame, so it stays to show only the
		// pangolin scores; the run stops soon after x 3, well short of x 20.
		Make ("snail", 20, 0).AddComponent<Collider2D> ();
		Pangolin ();
		Engine.Press (KeyCode.RightArrow);
		RunUntil (() => !Engine.objects.Contains (first));
		Assert.True (ring.isPlaying);
		Assert.Equal ("10", text.text);
		RunUntil (() => !Engine.objects.Contains (second));
		Assert.Equal ("15", text.text);
		Assert.Contains (other, Engine.objects);
		Application.LoadLevel (2);
		Engine.Frame ();
		var next = Make ("score", 0, 0);
		next.AddComponent<Text> ();
		next.AddComponent<scoreManageer> ();
		Engine.Frame ();
		Assert.Equal ("0", next.GetComponent<Text> ().text);
	}

	[Theory]
	[InlineData (typeof (snailMove), 23.91f, 35.85f, 2, 3.167593f)]
	[InlineData (typeof (snailMove2), 10.29f, 15.16f, 2, 3.167593f)]
	[InlineData (typeof (rhinocerosMove), 27.27f, 39.42f, 4, -0.4040206f)]
	[InlineData (typeof (rhinocerosEnemyController), 104, 146, 6, -0.4040206f)]
	public void PatrolsTurnPastEachBound (Type patrol, float low, float high, float speed, float leftScale) {
		// Each row gives the patrol type, its low and high x bounds, its speed, and its
		// localScale.x while heading left; snailMove starts at 36.35, just past 35.85, and after
		// one frame must have vx -2 and scale 3.167593.
		var enemy = Make ("enemy", high + 0.5f, 0);
		var body = enemy.AddComponent<Rigidbody2D> ();
		body.gravityScale = 0;
		patrol.GetField ("objek").SetValue (enemy.AddComponent (patrol), enemy);
		Engine.Frame ();
		Assert.Equal ((-speed, leftScale), (body.velocity.x, enemy.transform.localScale.x));
		enemy.transform.position = new Vector3 (low - 0.5f, 0);
		Engine.Frame ();
		Assert.Equal ((speed, -leftScale), (body.velocity.x, enemy.transform.localScale.x));
	}

	public static TheoryData<int> Exits = new TheoryData<int> { 2, 3, 4, 5, 6, 7, 8, 9, 13, 14, 15, 16, 17, 18, 19, 20 };

	[Theory]
	[MemberData (nameof (Exits))]
	public void LevelExitLoadsTheNextLevelOnlyForThePangolin (int level) {
		var exit = Make ("exit", 0, 0);
		exit.AddComponent<Collider2D> ().isTrigger = true;
		// Each listed level needs a class named loadLevel plus its number, so 13 needs
		// loadLevel13, which must send the pangolin to level 14.
		exit.AddComponent (typeof (move).Assembly.GetType ("loadLevel" + level));
		Make ("snail", 0, 0).AddComponent<Collider2D> ();
		Engine.Frame ();
		Assert.Equal (0, Application.loadedLevel);
		// The snail's overlap began last frame and loaded nothing, while the pangolin's begins in
		// the next frame; only that new pair raises OnTriggerEnter2D, and the load applies at that
		// frame's end.
		Make ("pangolin", 0, 0).AddComponent<Collider2D> ();
		Engine.Frame ();
		Assert.Equal (level + 1, Application.loadedLevel);
	}

	[Fact]
	public void RestartLoadsLevelThree () {
		var button = Make ("restart", 0, 0);
		button.AddComponent<Collider2D> ();
		button.AddComponent<restart> ();
		Engine.Frame ();
		button.SendMessage ("OnMouseDown");
		Engine.Frame ();
		Assert.Equal (3, Application.loadedLevel);
	}
}
