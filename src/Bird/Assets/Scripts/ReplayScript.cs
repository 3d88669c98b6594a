using UnityEngine;

/// <summary>
/// Restarts the Spikes level as soon as this object is tapped. Its raycast needs a 3D collider on
/// the object.
/// </summary>
public class ReplayScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		//when you tap on the screen
		if (Input.GetMouseButtonDown (0)) {
			//ray cast a point against the tapped point
			RaycastHit hit  = new RaycastHit ();
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			//Check if the tapped objects name against the name of this object
			if (Physics.Raycast (ray, out hit)) {
				
				if (hit.collider.gameObject.name == gameObject.name) {

					GetComponent < Animator>().SetBool ("Clicked", true);
					//load "spikes" level
					Application.LoadLevel ("Spikes");
		
				}
			}
		}
	}
}
