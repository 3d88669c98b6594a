using UnityEngine;

/// <summary>
/// Play button: adapts the screen to one device model and starts the Spikes level when tapped.
/// </summary>
public class PlayButtonScript : MonoBehaviour {

	//define ability to set the unity graphics
	public int MotoCheck; 
	public GameObject background;
	public Sprite MotoSprite;

	// Use this for initialization
	void Start () {
		MotoCheck = 0;

			// Splitting on spaces and commas matches "360" only as a whole word: "X, 360" matches
			// but "X360" does not.
			char[] delimiterChars = { ' ',','};
			string s = SystemInfo.deviceModel;

			string[] tabs = s.Split (delimiterChars);
			print (tabs);
			foreach (string tab in tabs) {
				print (tab);
				if (tab == "360") {
					//Si on est sur une tablette on set l'orientation en landscape sinon
					Screen.orientation=ScreenOrientation.LandscapeLeft; 
					//Set la playerpeferense
					PlayerPrefs.SetInt ("Moto", 1);
			}

		}

		// Starts the button unpressed each time the scene loads.
		GetComponent < Animator>().SetBool ("Clicked", false);
	
	}

	// Update is called once per frame
	void Update () {
		MotoCheck = PlayerPrefs.GetInt ("Moto");

		if (MotoCheck == 1) {
			background.GetComponent<SpriteRenderer>().sprite = MotoSprite;
		}
		//When you tap on the screen
		if (Input.GetMouseButtonDown (0)) {
			//ray cast a point against the tapped point
			RaycastHit hit  = new RaycastHit ();
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			//Check if the tapped objects name against the name of this object
			if (Physics.Raycast (ray, out hit)) {

				// Physics.Raycast only hits 3D colliders, so this object needs one.
				if (hit.collider.gameObject.name == gameObject.name) {


					// The 0.8 s delay lets the Clicked animation play before the level loads.
					GetComponent <Animator>().SetBool ("Clicked", true);

					//wait for 0.8 seconds and then run the loadgameplay function
					Invoke ("LoadGamePlay", 0.8f);

				}
			}
		}
	}

	void LoadGamePlay (){

		//load the spikes game level
		Application.LoadLevel ("Spikes");
	}
}
