/*
 * Drives the bird: the first mouse press turns on physics, and each press then launches it up and
 * toward the opposite wall unless the Animator's "Dead" flag is set. Side-wall hits flip its
 * facing and set a flag that Update turns into a horizontal push. Each Candy trigger raises the
 * count shown in the Score text, and the next frame saves it as "LastMillage".
 */
using UnityEngine;

public class BirdScript : MonoBehaviour {

	bool FirstTap;
	bool IsClicked;
	public bool LeftCollided;
	public bool RightCollided;
	int Collected;
	public GameObject Score;
	public bool Toffee;
	bool CandyCollected;

	void OnCollisionEnter2D(Collision2D other)
	{

		if(other.gameObject.name =="LeftWall" || other.gameObject.name =="MotoLeft"){

			print ("LeftCollision");
			RightCollided = false;
			// Facing is stored in localScale.x, -1 after a left hit and 1 after a right hit, and
			// Update reads it to choose the jump direction.
			transform.localScale = new Vector3(-1,1,1);
			LeftCollided = true;
		}

		if (other.gameObject.name =="RightWall" || other.gameObject.name =="MotoRight") {
			
			print ("RightCollision");
			LeftCollided = false;
			transform.localScale = new Vector3(1,1,1);
			RightCollided = true;
		}

	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.name =="BottomWall" )
			print ("GameOverBottom");
		
		if(other.gameObject.name =="TopWall" )
			print ("GameOverTop");

		if (other.gameObject.name == "Candy") {

			print("Toffee");
			Toffee=true;
			CandyCollected = true;
			Collected += 1;
			Score.GetComponent<GUIText>().text = Collected.ToString();

		}

	}
	// Use this for initialization
	void Start () {

		CandyCollected = false;
		Toffee = true;

		Collected = 0;
	
		// Resets the saved count to 0 at the start of every run.
		PlayerPrefs.SetInt ("LastMillage", Collected);

		LeftCollided = false;
		RightCollided = false;
		FirstTap = false;
		// Kinematic until the first press, so gravity does not move the bird before play starts.
		GetComponent<Rigidbody2D>().isKinematic = true;

		GetComponent<Animator> ().SetBool ("Tapped", false);
		IsClicked = false;
	}
	
	// Update is called once per frame
	void Update () {

		if (CandyCollected) {

			PlayerPrefs.SetInt ("LastMillage", Collected);
			CandyCollected = false;

		}

		// On the first press this block and the next both run, so that press also launches the
		// bird.
		if (!FirstTap && Input.GetMouseButtonDown (0)) {

			GetComponent<Rigidbody2D>().isKinematic = false;
			FirstTap = true;
		}

		if (FirstTap && Input.GetMouseButtonDown (0)) {
		
			IsClicked = true;

			// While Dead is set, presses still set Tapped but give no velocity.
			if (!GetComponent<Animator> ().GetBool ("Dead")) {

				// If we've collided with the right wall...
				if (transform.localScale.x == 1) {
				

					// Jump to the left
					GetComponent<Rigidbody2D> ().velocity = new Vector2 (-5, 11);
				}

			else {

					// Jump to the right
					GetComponent<Rigidbody2D> ().velocity = new Vector2 (5, 11);

				}
			}

		}


		// Tapped stays true only for the frame of a press.
		if (IsClicked) {
		
			GetComponent<Animator> ().SetBool ("Tapped", true);
			IsClicked = false;
		} 
		else 
		{

			GetComponent<Animator> ().SetBool ("Tapped", false);
				}

		if (RightCollided) {

			RightCollided = false;
			
			// Replaces any velocity with a pure sideways speed away from the right wall, zeroing
			// the vertical part.
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (-5, 0 );

				}

		if (LeftCollided) {
			
			LeftCollided = false;
			
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (5, 0);
				}


	}
}
