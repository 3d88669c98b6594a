using UnityEngine;

public class MenuScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// The ray uses 3D physics, so the button needs a 3D collider to be hit.
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			
			Ray ray = Camera.main.ScreenPointToRay((Input.mousePosition));
			
			
			if(Physics.Raycast(ray,out hit))
			{
				// Any object sharing this one's name also counts as a hit.
				if(hit.collider.gameObject.name == gameObject.name)
				{
					GetComponent<Animator>().SetBool("Clicked",true);
					Application.LoadLevel("PlayScreen");
				}
			}
		}
	}
}
