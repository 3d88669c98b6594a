/*
 * Each frame, picks one of two sets of four boundary walls from the saved integer "Moto": the
 * chosen set is placed around the origin and the other set is parked at one far-off point.
 */
using UnityEngine;

public class BGScript : MonoBehaviour
{

	public GameObject MyLeftWall;
	public GameObject MyRightWall;
	public GameObject MyBottomWall;
	public GameObject MyTopWall;
	public GameObject MotoLeftWall;
	public GameObject MotoRightWall;
	public GameObject MotoBottomWall;
	public GameObject MotoTopWall;

	int MotoCheck;
	/// <summary>
	/// Parking point (20, 10) for the unused wall set, well away from where either set is placed.
	/// </summary>
	Vector2 OUT;

	// Use this for initialization
	void Start ()
	{
		MotoCheck = 0;
		OUT = new Vector2 (20, 10);
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		// Read every frame, so a change to "Moto" saved elsewhere swaps the walls on the next
		// frame; an unset key reads as 0 and selects the second set.
		MotoCheck = PlayerPrefs.GetInt ("Moto");

		if (MotoCheck == 1) {

			MyLeftWall.transform.position = OUT;
			MyRightWall.transform.position = OUT;
			MyBottomWall.transform.position = OUT;
			MyTopWall.transform.position = OUT;
				
			MotoLeftWall.transform.position = new Vector2 (-4, 0);
			MotoRightWall.transform.position = new Vector2 (4, 0);
			MotoBottomWall.transform.position = new Vector2 (0, -4.17f);
			MotoTopWall.transform.position = new Vector2 (0, 4.17f);
				
		} else {

			MotoLeftWall.transform.position = OUT;
			MotoRightWall.transform.position = OUT;
			MotoBottomWall.transform.position = OUT;
			MotoTopWall.transform.position = OUT;

			// A wider box than the other set: ±4.89 across and ±4.6 up and down, against ±4 and
			// ±4.17.
			MyLeftWall.transform.position = new Vector2 (-4.89f, 0);
			MyRightWall.transform.position = new Vector2 (4.89f, 0);
			MyBottomWall.transform.position = new Vector2 (0, -4.6f);
			MyTopWall.transform.position = new Vector2 (0, 4.6f);
		}

	}
}
