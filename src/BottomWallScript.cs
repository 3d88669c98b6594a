using UnityEngine;

public class BottomWallScript : MonoBehaviour {
	
	public GameObject MyBird;

	void OnTriggerEnter2D(Collider2D other)
	{
		// The bird is matched by name. Once Dead is set, later hits give no second push.
		if (other.gameObject.name == "Bird")
		
		{

					// If Dead is NOT set to true...
			if (!MyBird.GetComponent<Animator> ().GetBool ("Dead")) {

						// Get the bird object's position
				Vector3 MyBirdPos = MyBird.transform.position;

						// If it has smashed into the bottom-right corner...
				if (MyBirdPos.x >= 0) {

							// JUMP
					MyBird.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-850, 850));

							// Set dead to true, so the bird can play its 'dead' animation
					MyBird.GetComponent<Animator> ().SetBool ("Dead", true);
				}

						// If it has smashed into the bottom-left corner...
				if (MyBird.transform.position.x < 0) {

							// JUMP
					MyBird.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (850, 850));

							// Set dead to true, so the bird can play its 'dead' animation
					MyBird.GetComponent<Animator> ().SetBool ("Dead", true);
				}

			}

		}

		}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
