/*
 * Kills the bird on trigger contact with a sideways push toward the centre, and clears Animator
 * "Added" while the spike sits beyond x = ±5.5.
 */
using UnityEngine;

public class MotoSpikeScript : MonoBehaviour {

	public GameObject MyBird;

	void OnTriggerEnter2D(Collider2D other)
	{
		
		if(other.gameObject.name == "Bird")
		{
			MyBird.GetComponent<Animator>().SetBool("Dead",true);
			Vector2 BirdPosition = MyBird.transform.position;
			if(BirdPosition.x < 0)
			{
				MyBird.GetComponent<Rigidbody2D>().AddForce(new Vector2(850,0));
				print ("Left");
			}
			// At exactly x = 0, neither branch applies and no force is added.
			if(MyBird.transform.position.x > 0)
			{
				MyBird.GetComponent<Rigidbody2D>().AddForce(new Vector2(-900,0));
				print ("Right");
			}
		}		
	}

	// Use this for initialization
	void Start () {
		GetComponent<Animator>().SetBool("Added",false);
	}
	
	// Update is called once per frame
	void Update () {
		Vector2 SpikePositionCheck = transform.position;
		// Only positions strictly beyond ±5.5 count as off-screen.
		if(SpikePositionCheck.x > 5.5f || transform.position.x < -5.5f)
		{
			GetComponent<Animator>().SetBool("Added",false);
		}
	}
}
