using UnityEngine;

/// <summary>
/// Kills a living bird that reaches the top wall, pushing it downward and back toward the centre
/// from its side.
/// </summary>
public class TopWallScript : MonoBehaviour {

	//Set the game objects name in the inspector
	public GameObject MyBird;
	
	/// <summary>
	/// The Dead check makes the push and flag apply once per death. An x of zero counts as the
	/// right side, so exactly one push applies.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		//Check if other gameobjects name is Bird and if the dead animation is not running
		if (other.gameObject.name == "Bird" && !MyBird.GetComponent<Animator> ().GetBool ("Dead")) {
			//Get the bird position,use this to decide what side the object will kill the bird from
			Vector3 MyBirdPos = MyBird.transform.position;
			
			//If the bird is on the right hand side
			if ( MyBirdPos.x >= 0 )
			{
				//Add force from the right and also from the up to make the bird fly from this object
				MyBird.GetComponent<Rigidbody2D>().AddForce(new Vector2(-850, -850));
				//Set Dead boolean on
				MyBird.GetComponent<Animator> ().SetBool ("Dead", true);
			}
			
			//If the bird is on the left hand side
			if ( MyBird.transform.position.x < 0 )
			{
				//Add force from the left and also from the up to make the bird fly from this object
				MyBird.GetComponent<Rigidbody2D>().AddForce(new Vector2(850, -850));
				//Set dead boolean on
				MyBird.GetComponent<Animator> ().SetBool ("Dead", true);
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
