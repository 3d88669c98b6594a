// The Unity player's part for the spikes game: it builds the PlayScreen, Spikes and Gameover scenes,
// feeds the taps typed on standard input to them and runs their frames.
using System;
using UnityEngine;

public static class Program {

	public static void Main (string[] args) {
		// Without exactly the two words --device and a model, the model already in SystemInfo is
		// kept, which starts as "PC".
		Start (args.Length == 2 && args [0] == "--device" ? args [1] : SystemInfo.deviceModel);
		string line;
		// Reads commands until standard input ends, since ReadLine gives null only then.
		while ((line = Console.ReadLine ()) != null) {
			// RemoveEmptyEntries lets words be split by several spaces, and a blank line yields no
			// words and is skipped.
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			if (words [0] == "tap") {
				// With no numbers, or only one, the tap lands at pixel (160, 160), the centre of
				// the 320 by 320 screen, which Camera maps to world (0, 0). float.Parse throws on
				// a word that is not a number, and that ends the program.
				if (words.Length == 3)
					Player.Tap (float.Parse (words [1]), float.Parse (words [2]));
				else
					Player.Tap (Screen.width / 2, Screen.height / 2);
				// Each tap gets exactly one frame. Frame runs Start, physics, Update and due
				// Invokes, then clears the tap, and only after that loads any scene a script asked
				// for.
				Player.Frame ();
			} else if (words [0] == "wait") {
				// Each frame is 0.02 s of game time, so wait 50 advances one second. N of zero or
				// less runs no frame.
				for (int i = int.Parse (words [1]); i > 0; i--)
					Player.Frame ();
			} else if (words [0] == "look") {
				Look ();
			} else {
				Console.WriteLine ("tap [X Y] | wait N | look");
			}
		}
	}

	//Registers the scenes under the names that the scripts load, and loads the first one
	public static void Start (string device) {
		// Set before the first scene is built, so it is in place before any script's Start runs.
		SystemInfo.deviceModel = device;
		Level ("PlayScreen", PlayScreen);
		Level ("Spikes", Spikes);
		Level ("Gameover", Gameover);
		// Load looks the name up in the registered table, so it must follow the three
		// registrations. An unregistered name throws.
		Player.Load ("PlayScreen");
	}

	static void Level (string name, Action build) {
		// Player.Load clears the old scene's objects before calling this, so the scene's name is
		// printed and its objects join an empty scene.
		Player.levels [name] = () => {
			Console.WriteLine (name);
			build ();
		};
	}

	static void PlayScreen () {
		GameObject background = Background ("Background");
		PlayButtonScript play = Button ("Play", 0, -1.5f).AddComponent<PlayButtonScript> ();
		play.background = background;
		play.MotoSprite = new Sprite { name = "MotoBackground" };
	}

	static void Spikes () {
		//Before the bird: it reads the bird's wall contacts before BirdScript's Update clears them
		CreatSpike spikes = new GameObject ("Spikes").AddComponent<CreatSpike> ();

		GameObject bird = Box ("Bird", 0, 0, 0.6f, 0.6f, false);
		BirdScript birdScript = bird.AddComponent<BirdScript> ();
		bird.AddComponent<Animator> ();
		// The bird is the only object in this scene with a Rigidbody2D, and Physics2D.Step skips
		// pairs where neither has one, so only contacts with the bird raise enter messages. A
		// kinematic body still counts there, but gravity neither pulls nor moves it. Once it is
		// not kinematic, gravityScale 3 makes the pull 29.43 units/s².
		Rigidbody2D body = bird.AddComponent<Rigidbody2D> ();
		body.isKinematic = true;
		body.gravityScale = 3;
		birdScript.Score = Text ("Score", 0, 3.5f, "0");
		birdScript.Score.AddComponent<ScoreScript> ();

		//Out of sight until BGScript puts the walls of the layout in place
		BGScript walls = new GameObject ("Walls").AddComponent<BGScript> ();
		// Side walls are solid, so touching them sends OnCollisionEnter2D to both objects. The top
		// and bottom walls are triggers and send OnTriggerEnter2D instead.
		walls.MyLeftWall = Box ("LeftWall", 20, 10, 0.5f, 10, false);
		walls.MyRightWall = Box ("RightWall", 20, 10, 0.5f, 10, false);
		walls.MyTopWall = Box ("TopWall", 20, 10, 10, 0.5f, true);
		walls.MyTopWall.AddComponent<TopWallScript> ().MyBird = bird;
		walls.MyBottomWall = Box ("BottomWall", 20, 10, 10, 0.5f, true);
		walls.MyBottomWall.AddComponent<BottomWallScript> ().MyBird = bird;
		walls.MotoLeftWall = Box ("MotoLeft", 20, 10, 0.5f, 10, false);
		walls.MotoRightWall = Box ("MotoRight", 20, 10, 0.5f, 10, false);
		walls.MotoTopWall = Box ("MotoTop", 20, 10, 8, 0.5f, true);
		walls.MotoTopWall.AddComponent<MotoTop> ().MyBird = bird;
		// Thing is used rather than Box because GetComponent<Collider2D> returns the first
		// collider added, so a box added first would hide this edge.
		walls.MotoBottomWall = Thing ("MotoBottom", 20, 10);
		EdgeCollider2D edge = walls.MotoBottomWall.AddComponent<EdgeCollider2D> ();
		// Zero height means the bird meets it only when their centres are less than 0.3 apart
		// vertically and less than 4.3 apart horizontally.
		edge.size = new Vector2 (8, 0);
		edge.isTrigger = true;
		walls.MotoBottomWall.AddComponent<MotoBottom> ().MyBird = bird;

		spikes.Bird = bird;
		spikes.MySpikeLeft1 = Spike ("SpikeLeft1", -8, bird);
		spikes.MySpikeLeft2 = Spike ("SpikeLeft2", -8, bird);
		spikes.MySpikeLeft3 = Spike ("SpikeLeft3", -8, bird);
		spikes.MySpikeRight1 = Spike ("SpikeRight1", 8, bird);
		spikes.MySpikeRight2 = Spike ("SpikeRight2", 8, bird);
		spikes.MySpikeRight3 = Spike ("SpikeRight3", 8, bird);
		spikes.MotoLeft1 = MotoSpike ("MotoSpikeLeft1", -8, bird);
		spikes.MotoLeft2 = MotoSpike ("MotoSpikeLeft2", -8, bird);
		spikes.MotoLeft3 = MotoSpike ("MotoSpikeLeft3", -8, bird);
		spikes.MotoLeft4 = MotoSpike ("MotoSpikeLeft4", -8, bird);
		spikes.MotoLeft5 = MotoSpike ("MotoSpikeLeft5", -8, bird);
		spikes.MotoLeft6 = MotoSpike ("MotoSpikeLeft6", -8, bird);
		spikes.MotoRight1 = MotoSpike ("MotoSpikeRight1", 8, bird);
		spikes.MotoRight2 = MotoSpike ("MotoSpikeRight2", 8, bird);
		spikes.MotoRight3 = MotoSpike ("MotoSpikeRight3", 8, bird);
		spikes.MotoRight4 = MotoSpike ("MotoSpikeRight4", 8, bird);
		spikes.MotoRight5 = MotoSpike ("MotoSpikeRight5", 8, bird);
		spikes.MotoRight6 = MotoSpike ("MotoSpikeRight6", 8, bird);
		// The candy's 0.6 box meets the bird's 0.6 box only when their centres are less than 0.6
		// apart on each axis.
		spikes.Candy = Box ("Candy", 0, 8, 0.6f, 0.6f, true);
	}

	static void Gameover () {
		MyScoreScript scores = new GameObject ("Scores").AddComponent<MyScoreScript> ();
		scores.MyLastScore = Text ("LastScore", 0, 1.5f, "");
		scores.MyHighScore = Text ("HighScore", 0, 0.5f, "");
		scores.BG = Background ("GameoverBackground");
		scores.MotoBG = new Sprite { name = "MotoGameoverBackground" };
		Button ("Replay", -1.5f, -2).AddComponent<ReplayScript> ();
		Button ("Menu", 1.5f, -2).AddComponent<MenuScript> ();
	}

	/// <summary>
	/// The GameObject constructor adds the object to Player.objects, so this belongs inside a scene
	/// build, after Load has cleared the list.
	/// </summary>
	static GameObject Thing (string name, float x, float y) {
		GameObject made = new GameObject (name);
		made.transform.position = new Vector2 (x, y);
		return made;
	}

	static GameObject Box (string name, float x, float y, float width, float height, bool trigger) {
		GameObject made = Thing (name, x, y);
		Collider2D collider = made.AddComponent<Collider2D> ();
		collider.size = new Vector2 (width, height);
		collider.isTrigger = trigger;
		return made;
	}

	//Out of sight until CreatSpike puts it at its wall, from where it slides in
	static GameObject Spike (string name, float x, GameObject bird) {
		GameObject spike = Box (name, x, 0, 0.6f, 0.8f, true);
		spike.AddComponent<SpikeScript> ().MyBird = bird;
		return spike;
	}

	//Out of sight until CreatSpike puts it at x = 5.5 beyond its wall: its box reaches just inside the wall
	static GameObject MotoSpike (string name, float x, GameObject bird) {
		GameObject spike = Box (name, x, 0, 3.8f, 1, true);
		spike.AddComponent<MotoSpikeScript> ().MyBird = bird;
		spike.AddComponent<Animator> ();
		return spike;
	}

	static GameObject Button (string name, float x, float y) {
		GameObject button = Thing (name, x, y);
		button.AddComponent<Animator> ();
		// Physics.Raycast tests this box, edges included, against a tap mapped at 32 pixels per
		// unit around the centre. Play at (0, -1.5) is hit by tap 160 112. A bare tap at (0, 0) is
		// 1.5 above it, beyond the half-height of 0.6, and misses. Replay takes tap 112 96.
		button.AddComponent<Collider> ().size = new Vector3 (2.5f, 1.2f, 1);
		return button;
	}

	static GameObject Text (string name, float x, float y, string text) {
		GameObject made = Thing (name, x, y);
		made.AddComponent<GUIText> ().text = text;
		return made;
	}

	static GameObject Background (string sprite) {
		// Every background object is named Background, so only its sprite name tells the two
		// scenes apart in Look.
		GameObject made = new GameObject ("Background");
		made.AddComponent<SpriteRenderer> ().sprite = new Sprite { name = sprite };
		return made;
	}

	//One line for each object: its name, its position, and its text, sprite or Animator bools
	static void Look () {
		// Objects print in creation order, which is also the order in which Raycast tries buttons,
		// the first hit winning.
		foreach (GameObject thing in Player.objects) {
			Vector3 p = thing.transform.position;
			// Positions print with two decimals, so the bird at its start prints as Bird (0.00,
			// 0.00).
			string line = thing.name + " (" + p.x.ToString ("0.00") + ", " + p.y.ToString ("0.00") + ")";
			if (thing.GetComponent<GUIText> () != null)
				line += " \"" + thing.GetComponent<GUIText> ().text + "\"";
			if (thing.GetComponent<SpriteRenderer> () != null)
				line += " " + thing.GetComponent<SpriteRenderer> ().sprite.name;
			if (thing.GetComponent<Animator> () != null) {
				// Each bool prints as True or False after its name. An Animator with no parameters
				// set adds nothing.
				foreach (var parameter in thing.GetComponent<Animator> ().parameters)
					line += " " + parameter.Key + "=" + parameter.Value;
			}
			Console.WriteLine (line);
		}
	}
}
