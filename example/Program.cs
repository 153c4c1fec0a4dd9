// The host's part: makes each level's objects as its scene would, runs frames and reads commands.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

int made = 0;
MakeScene (0);
Frame ();
Print ();
string line;
while ((line = Console.ReadLine ()) != null) {
	var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0)
		continue;
	switch (words[0]) {
	case "press":
		Engine.Press (Enum.Parse<KeyCode> (words[1]));
		Frame ();
		break;
	case "release":
		Engine.Release (Enum.Parse<KeyCode> (words[1]));
		Frame ();
		break;
	case "send":
		// Every MonoBehaviour on the first object with that name gets the message at once, and one
		// lacking such a method is passed over.
		Engine.objects.First (o => o.name == words[1]).SendMessage (words[2]);
		Frame ();
		break;
	case "wait":
		// Seconds become frames of 0.02 s, rounded: wait 1.5 runs 75 frames, while wait 0.01 gives
		// Math.Round(0.5), which rounds to even, so no frame runs.
		for (int i = 0; i < Math.Round (float.Parse (words[1], CultureInfo.InvariantCulture) / Engine.deltaTime); i++)
			Frame ();
		break;
	default:
		Console.WriteLine ("commands: press KEY, release KEY, send OBJECT MESSAGE, wait SECONDS");
		continue;
	}
	Print ();
}

void Frame () {
	Engine.Frame ();
	// Assigning made inside the call records the level, so each change builds the scene once.
	if (made != Application.loadedLevel)
		MakeScene (made = Application.loadedLevel);
}

GameObject Make (string name, float x, float y) {
	var created = new GameObject (name);
	created.transform.position = new Vector3 (x, y);
	return created;
}

void MakeScene (int level) {
	if (level == 0) {
		var play = Make ("play", 0, 0);
		play.AddComponent<Collider2D> ();
		play.AddComponent<Animator> ();
		play.AddComponent<start> ().play = play;
		var music = Make ("music", 0, 0);
		music.AddComponent<musicManager> ().soundtrek = music.AddComponent<AudioSource> ();
		Make ("settings", 0, 0).AddComponent<screensetting> ();
		return;
	}
	var maincam = Make ("camera", 4.2f, 0).AddComponent<Camera> ();
	var background = Make ("background", 0, 0);
	background.AddComponent<Rigidbody2D> ().gravityScale = 0;
	var ground = Make ("ground", 0, -1);
	ground.layer = 8;
	ground.AddComponent<Collider2D> ().size = new Vector2 (1000, 1);
	var pangolin = Make ("pangolin", 0, 0);
	pangolin.AddComponent<Rigidbody2D> ();
	var colid = pangolin.AddComponent<Collider2D> ();
	pangolin.AddComponent<Animator> ();
	var flap = pangolin.AddComponent<AudioSource> ();
	var player = pangolin.AddComponent<move> ();
	player.maincam = maincam;
	player.background = background;
	player.colid = colid;
	player.grounglayer = 1 << 8;
	player.pangolin = pangolin;
	player.flap = flap;
	var ring = Make ("ring", 0, 0).AddComponent<AudioSource> ();
	foreach (var (x, points) in new[] { (4, 10), (12, 5) }) {
		var star = Make ("star", x, 0);
		star.AddComponent<Collider2D> ().isTrigger = true;
		var script = star.AddComponent<star> ();
		script.pointsToPlus = points;
		script.ring = ring;
	}
	var score = Make ("score", 0, 0);
	score.AddComponent<Text> ();
	score.AddComponent<scoreManageer> ();
	Make ("touch", 0, 0).AddComponent<touchControl> ();
	foreach (var (name, x, patrol) in new[] { ("snail2", 16, typeof (snailMove2)), ("snail", 36, typeof (snailMove)), ("rhinoceros", 40, typeof (rhinocerosMove)), ("rhinocerosEnemy", 147, typeof (rhinocerosEnemyController)) }) {
		var enemy = Make (name, x, 0);
		enemy.AddComponent<Rigidbody2D> ();
		enemy.AddComponent<Collider2D> ();
		// Each patrol type needs a public field named objek, which reflection sets to the enemy's
		// own object.
		patrol.GetField ("objek").SetValue (enemy.AddComponent (patrol), enemy);
	}
	var exit = Make ("exit", 30, 0);
	var trigger = exit.AddComponent<Collider2D> ();
	trigger.isTrigger = true;
	trigger.size = new Vector2 (1, 100);
	// Level 2 looks for a class named loadLevel2; when none exists the exit gets no script and
	// leads nowhere.
	var next = typeof (move).Assembly.GetType ("loadLevel" + level);
	if (next != null)
		exit.AddComponent (next);
	var button = Make ("restart", 0, 0);
	button.AddComponent<Collider2D> ();
	button.AddComponent<restart> ();
}

void Print () {
	var number = CultureInfo.InvariantCulture;
	Console.WriteLine ("level " + Application.loadedLevel + " screen " + Screen.width + "x" + Screen.height);
	foreach (var shown in Engine.objects) {
		var position = shown.transform.position;
		var state = string.Format (number, "{0} x={1:F2} y={2:F2}", shown.name, position.x, position.y);
		var body = shown.GetComponent<Rigidbody2D> ();
		if (body != null)
			state += string.Format (number, " vx={0:F2} vy={1:F2}", body.velocity.x, body.velocity.y);
		state += string.Format (number, " scale={0:F2}", shown.transform.localScale.x);
		foreach (var flag in shown.GetComponent<Animator> ()?.bools ?? new())
			state += " " + flag.Key + "=" + flag.Value;
		if (shown.GetComponent<Text> () != null)
			state += " text=" + shown.GetComponent<Text> ().text;
		if (shown.GetComponent<AudioSource> ()?.isPlaying == true)
			state += " sound";
		Console.WriteLine (state);
	}
}
