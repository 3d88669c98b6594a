using UnityEngine;

/// <summary>
/// Shows the saved last and high scores. A missing PlayerPrefs key reads as 0, so a first run shows
/// zeros.
/// </summary>
public class MyScoreScript : MonoBehaviour {

	//Integers to store score values
	int MotoCheck;
	int LastScore;
	int HighScore;

	//Objects to write scores
	public GameObject MyLastScore;
	public GameObject MyHighScore;

	//Background
	public GameObject BG;
	public Sprite MotoBG;
	// Use this for initialization
	void Start () {
		//Get last score from player saved preference
		LastScore = PlayerPrefs.GetInt ("LastMillage");
		//Get high score from player saved preference
		HighScore = PlayerPrefs.GetInt ("HighMillage");

		MotoCheck = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// Re-read every frame so a Moto flag set elsewhere also switches this background.
		MotoCheck = PlayerPrefs.GetInt ("Moto");

		if (MotoCheck == 1) {
			BG.GetComponent<SpriteRenderer>().sprite = MotoBG;
		}
		//set high score if the last score if higher
		if (LastScore > HighScore) {
			// HighScore then equals LastScore, so while LastMillage is unchanged the save runs
			// once per scene load.
			PlayerPrefs.SetInt ("HighMillage", LastScore);
			HighScore = PlayerPrefs.GetInt ("LastMillage");
			//assign the values to the ui objects
			//save the text to the gui object
			MyHighScore.GetComponent<GUIText> ().text = "High Score : " + HighScore.ToString ();
		} 
		else {  
			//save the text to the gui object
			MyHighScore.GetComponent<GUIText> ().text = "High Score : " + HighScore.ToString ();
		}
		
		//save the text to the gui object
		MyLastScore.GetComponent<GUIText> ().text = "Last Score : " + LastScore.ToString ();
	}
}
