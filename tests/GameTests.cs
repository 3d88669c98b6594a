/*
 * Drives the game's scenes one fixed 0.02 s frame at a time through Player, feeding taps and then
 * checking what the scripts leave behind: the scene name, the bird's velocity, scale and position,
 * GUIText texts and saved ints. Every test begins with Start, which resets the static state the
 * tests share. The helpers Tap, Wait, Cross and MeetAt then step the frame loop. The bird field is
 * set by Play and must be fetched again after any scene load, because Load clears Player.objects.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Random = UnityEngine.Random;

//Plays the scenes as the player example builds them. The stand-in's state is static: the tests of this one class run one at a time
public class GameTests {
	GameObject bird;

	Vector2 Velocity {
		get { return bird.GetComponent<Rigidbody2D> ().velocity; }
	}

	bool Dead {
		get { return bird.GetComponent<Animator> ().GetBool ("Dead"); }
	}

	/// <summary>
	/// Clears saved ints and resets orientation so that nothing carries over from an earlier test;
	/// seed 8 makes each Random.Range sequence repeat from run to run.
	/// </summary>
	static void Start (string device) {
		PlayerPrefs.DeleteAll ();
		Screen.orientation = ScreenOrientation.Portrait;
		Random.InitState (8);
		Program.Start (device);
	}

	//A tap on Play, then the 0.8 s until Spikes is built
	void Play (string device = "PC") {
		Start (device);
		// Camera maps the pixel (160,112) to world (0,-1.5): (160-160)/32 = 0 and (112-160)/32 =
		// -1.5.
		Tap (160, 112);
		Wait (40);
		bird = Find ("Bird");
	}

	/// <summary>
	/// Runs exactly one frame, because Frame clears Input.tapped at its end; the scripts see the
	/// tap only during that frame.
	/// </summary>
	static void Tap (float x = 160, float y = 160) {
		Player.Tap (x, y);
		Player.Frame ();
	}

	static void Wait (int frames) {
		for (int i = 0; i < frames; i++)
			Player.Frame ();
	}

	static GameObject Find (string name) {
		// Returns the first object of that name in the current scene, or null if there is none.
		return Player.objects.Find (found => found.name == name);
	}

	//Taps whenever the bird falls below the middle, until it turns back at the next wall
	void Cross () {
		float side = bird.transform.localScale.x;
		// The limit of 200 frames (4 s) makes a bird that never turns fail the assertion below
		// instead of looping forever.
		for (int i = 0; i < 200 && bird.transform.localScale.x == side; i++) {
			// Taps only while the bird is below -0.5 and falling, which keeps it near the middle
			// and away from the top and bottom walls; the frame below uses the tap.
			if (bird.transform.position.y < -0.5f && Velocity.y < 0)
				Player.Tap (160, 160);
			Player.Frame ();
		}
		Assert.NotEqual (side, bird.transform.localScale.x);
	}

	//Puts the bird just on the centre's side of that object
	void MeetAt (string name) {
		Vector3 at = Find (name).transform.position;
		// With default 1×1 boxes, an x offset of 0.5 is under the overlap limit of (1+1)/2 = 1, so
		// the next frame reports a new contact.
		bird.transform.position = new Vector2 (at.x - 0.5f, at.y);
		Player.Frame ();
	}

	[Fact]
	public void ATapOnPlayLoadsSpikes () {
		Start ("PC");
		Tap ();
		Wait (60);
		Assert.Equal ("PlayScreen", Player.level);
		Tap (160, 112);
		Assert.True (Find ("Play").GetComponent<Animator> ().GetBool ("Clicked"));
		// Levels switch only at the end of a frame, so the scene is still PlayScreen one frame
		// before the 0.8 s have passed.
		Wait (39);
		Assert.Equal ("PlayScreen", Player.level);
		Wait (1);
		Assert.Equal ("Spikes", Player.level);
		Assert.Equal (0, PlayerPrefs.GetInt ("Moto"));

		// Starts the game again as that device; the checks show a saved int of 1 and landscape
		// orientation after one frame.
		Start ("Moto 360");
		Wait (1);
		Assert.Equal (1, PlayerPrefs.GetInt ("Moto"));
		Assert.Equal (ScreenOrientation.LandscapeLeft, Screen.orientation);
		Assert.Equal ("MotoBackground", Find ("Background").GetComponent<SpriteRenderer> ().sprite.name);
	}

	[Fact]
	public void TapsJumpTheBirdAwayFromTheLastWall () {
		Play ();
		Wait (10);
		Assert.True (bird.GetComponent<Rigidbody2D> ().isKinematic);
		Tap ();
		Assert.False (bird.GetComponent<Rigidbody2D> ().isKinematic);
		Assert.Equal (new Vector2 (-5, 11), Velocity);
		Cross ();
		Assert.Equal (-1, bird.transform.localScale.x);
		Assert.Equal (5, Velocity.x);
		Tap ();
		Assert.Equal (new Vector2 (5, 11), Velocity);
		Cross ();
		Assert.Equal (-5, Velocity.x);
		Tap ();
		Assert.Equal (new Vector2 (-5, 11), Velocity);
		MeetAt ("TopWall");
		Tap ();
		// Once the bird has hit the top wall, a tap no longer sets the upward speed to 11.
		Assert.NotEqual (11, Velocity.y);
	}

	[Fact]
	public void CandyScoresAndMovesToTheFarSide () {
		Play ();
		Tap ();
		Cross ();
		GameObject candy = Find ("Candy");
		Assert.Equal (3, candy.transform.position.x);
		bird.transform.position = candy.transform.position;
		Wait (1);
		Assert.Equal ("1", Find ("Score").GetComponent<GUIText> ().text);
		Assert.Equal (1, PlayerPrefs.GetInt ("LastMillage"));
		Assert.Equal (-3, candy.transform.position.x);
	}

	[Fact]
	public void SpikesAppearAtTheFarWallUntilTheNextBounce () {
		Play ();
		Tap ();
		Cross ();
		GameObject[] right = { Find ("SpikeRight1"), Find ("SpikeRight2"), Find ("SpikeRight3") };
		GameObject[] added = right.Where (spike => spike.GetComponent<SpikeScript> ().IsRightCreated).ToArray ();
		Assert.NotEmpty (added);
		Assert.All (added, spike => Assert.True (spike.transform.position.x > 5));
		Wait (9);
		Assert.All (added, spike => Assert.InRange (spike.transform.position.x, 4.4f, 4.52f));
		Cross ();
		Wait (1);
		Assert.All (right, spike => Assert.False (spike.GetComponent<SpikeScript> ().IsRightCreated));
		Assert.All (right, spike => Assert.Equal (8, spike.transform.position.x));
	}

	[Theory]
	[InlineData ("PC", "SpikeRight1", -1, 0)]
	[InlineData ("PC", "TopWall", 0, -1)]
	[InlineData ("PC", "BottomWall", 0, 1)]
	[InlineData ("Moto 360", "MotoTop", 0, -1)]
	[InlineData ("Moto 360", "MotoBottom", 0, 1)]
	public void DeathPushesTheBirdAwayAndEndsTheGame (string device, string killer, int awayX, int awayY) {
		Play (device);
		Tap ();
		Cross ();
		Wait (9);
		MeetAt (killer);
		Assert.True (Dead);
		// Dot product of the velocity with the expected direction; for TopWall (0,-1) the bird's y
		// velocity must be below -5.
		Assert.True (Velocity.x * awayX + Velocity.y * awayY > 5);
		// 49 frames plus the frame in MeetAt make 50 frames, or 1 s, so Gameover loads on the
		// frame after this wait.
		Wait (49);
		Assert.Equal ("Spikes", Player.level);
		Wait (1);
		Assert.Equal ("Gameover", Player.level);
	}

	[Fact]
	public void TheMotoLayoutHasItsOwnWallsAndSpikes () {
		Play ("Moto 360");
		Wait (1);
		Assert.Equal (20, Find ("LeftWall").transform.position.x);
		Assert.Equal (-4, Find ("MotoLeft").transform.position.x);
		Tap ();
		Cross ();
		GameObject spike = Player.objects.First (found => found.name.StartsWith ("MotoSpikeRight") && found.GetComponent<Animator> ().GetBool ("Added"));
		Assert.Equal (5.5f, spike.transform.position.x);
		Cross ();
		Assert.Equal (1, bird.transform.localScale.x);
		Assert.False (Dead);
		bird.transform.position = spike.transform.position;
		Wait (1);
		Assert.True (Dead);
		Assert.False (Find ("MotoBottom").GetComponent<EdgeCollider2D> ().isTrigger);
	}

	[Fact]
	public void GameoverShowsTheScoresThenReplaysOrGoesToTheMenu () {
		Play ();
		Tap ();
		Cross ();
		bird.transform.position = Find ("Candy").transform.position;
		Wait (1);
		MeetAt ("TopWall");
		Wait (51);
		Assert.Equal ("Last Score : 1", Find ("LastScore").GetComponent<GUIText> ().text);
		Assert.Equal ("High Score : 1", Find ("HighScore").GetComponent<GUIText> ().text);

		// (112,96) maps to world (-1.5,-2) and (208,96) maps to (1.5,-2).
		Tap (112, 96);
		Assert.Equal ("Spikes", Player.level);
		bird = Find ("Bird");
		Wait (1);
		Assert.Equal ("0", Find ("Score").GetComponent<GUIText> ().text);
		MeetAt ("TopWall");
		Wait (51);
		Assert.Equal ("Last Score : 0", Find ("LastScore").GetComponent<GUIText> ().text);
		Assert.Equal ("High Score : 1", Find ("HighScore").GetComponent<GUIText> ().text);

		Tap (208, 96);
		Assert.Equal ("PlayScreen", Player.level);
	}
}
