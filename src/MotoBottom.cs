/*
 * Acts as a trigger that kills the bird on contact and knocks it up and toward the centre, then
 * turns solid once the bird is dead.
 */
using UnityEngine;

public class MotoBottom : MonoBehaviour {

	public GameObject MyBird;

	void OnTriggerEnter2D(Collider2D other)
	{
		
		if((other.gameObject.name == "Bird") && (MyBird.GetComponent<Animator>().GetBool("Dead") == false))
		{
			Vector2 BirdPosition = MyBird.transform.position;
			// A bird at x ≥ 0 is pushed left and up; otherwise it is pushed right and up.
			if(BirdPosition.x >= 0)
			{
				MyBird.GetComponent<Rigidbody2D>().AddForce(new Vector2(-850,850));
				MyBird.GetComponent<Animator>().SetBool("Dead",true);
			}
			if(MyBird.transform.position.x < 0)
			{
				MyBird.GetComponent<Rigidbody2D>().AddForce(new Vector2(850,850));
				MyBird.GetComponent<Animator>().SetBool("Dead",true);
			}
		}		
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(MyBird.GetComponent<Animator>().GetBool("Dead") == true)
		{
			// After death, contacts become physical collisions instead of firing this trigger.
			GetComponent<EdgeCollider2D>().isTrigger = false;
		}
		}
}
