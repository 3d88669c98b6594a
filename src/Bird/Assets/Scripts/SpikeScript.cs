using UnityEngine;

/// <summary>
/// A spike that slides in from a wall while its side flag is set and knocks the bird back when
/// touched.
/// </summary>
public class SpikeScript : MonoBehaviour {
	
	public bool IsLeftCreated;
	public bool IsRightCreated;
	public GameObject MyBird;
	float XPosition;
	float YPosition;

	/// <summary>
	/// Unlike the walls, this sets Dead even for a dead bird and pushes only horizontally.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		//Check if other gameobjects name is Bird 
		if (other.gameObject.name == "Bird") {
			
			MyBird.GetComponent<Animator> ().SetBool ("Dead", true);

			//Get Bird position,use this to decide what side the object will kill it from
			Vector3 MyBirdPos = MyBird.transform.position;
			
			// If the OTHERS object is on the left hand side
			if (MyBirdPos.x < 0) {
				
				//Then hit the COLLIDED  object back to the right
				MyBird.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (850, 0));
				
				print ("Left");
			}
			
			//Otherwise
			if (MyBird.transform.position.x > 0) {

				// A bird at exactly x = 0 gets no push. The push from this side is 900, against
				// 850 from the left.
				MyBird.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-900, 0));
				
				print ("Right");
			}
		}
	}
	// Use this for initialization
	void Start () {

		XPosition = transform.position.x;
		YPosition = transform.position.y;
		
		IsLeftCreated = false;
		IsRightCreated = false;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		XPosition = transform.position.x;
		YPosition = transform.position.y;
		
		
		//Ceci bouge le spike objet si il est generer a gauche 
		if (IsLeftCreated && !MyBird.GetComponent<Animator> ().GetBool ("Dead")) {
			
			// Moves 0.1 units per frame, so the speed follows the frame rate. From -5.0 it takes
			// five frames to reach -4.52.
			if (transform.position.x < -4.52 ) {
				XPosition += 0.1f;
				
				// The Vector2 conversion sets z to 0.
				transform.position = new Vector2 (XPosition, YPosition);
			}

		}
		
		//Same for right
		if (IsRightCreated && !MyBird.GetComponent<Animator> ().GetBool ("Dead")) {
			
			
			// Mirrors the left case and stops once x is at most 4.52.
			if (transform.position.x > 4.52  ) {
				
				XPosition -= 0.1f;
				
				transform.position = new Vector2 (XPosition, YPosition);
			}


		}
		
		//if the spawning variable is off then don't set the X position because you won't see it until the above if statement is run
		if (!IsLeftCreated) {
			XPosition = transform.position.x;
		}
		
		if (!IsRightCreated) {
			XPosition = transform.position.x;
		}
	}
}
