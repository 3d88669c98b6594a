/*
 * Each frame, this reads the saved "Moto" preference to pick one of two layouts, then moves a
 * candy pickup and wall spikes to slots drawn at random from fixed position tables built in Start.
 * The candy moves only while the bird's Toffee flag is set. It lands in the column opposite the
 * bird, and the flag is cleared so each pickup gives one placement. Left spikes are laid when the
 * bird reports RightCollided and are held by LeftSelected until it reports LeftCollided; the right
 * side mirrors this with RightSelected. Once the bird's Animator has Dead set, the Gameover scene
 * is loaded after a one-second delay.
 */
using UnityEngine;

public class CreatSpike : MonoBehaviour {

	public GameObject Bird;
	
	/// <summary>
	/// The three spike objects moved by the normal layout; loop iterations 0, 1 and 2 move the
	/// first, second and third in that order.
	/// </summary>
	public GameObject MySpikeLeft1;
	public GameObject MySpikeLeft2;
	public GameObject MySpikeLeft3;
	
	public GameObject MySpikeRight1;
	public GameObject MySpikeRight2;
	public GameObject MySpikeRight3;

	/// <summary>
	/// Six spikes for the Moto layout, each tied to its own fixed slot. A draw moves one of them to
	/// its slot and sets its Animator's "Added" bool.
	/// </summary>
	public GameObject MotoLeft1;
	public GameObject MotoLeft2;
	public GameObject MotoLeft3;
	public GameObject MotoLeft4;
	public GameObject MotoLeft5;
	public GameObject MotoLeft6;

	public GameObject MotoRight1;
	public GameObject MotoRight2;
	public GameObject MotoRight3;
	public GameObject MotoRight4;
	public GameObject MotoRight5;
	public GameObject MotoRight6;

	/// <summary>
	/// A single candy object that is moved rather than created, so each new placement replaces the
	/// previous one.
	/// </summary>
	public GameObject Candy;

	private Vector2 LeftPosition;
	private Vector2 RightPosition;

	private Vector2 CandyLeftPosition;
	private Vector2 CandyRightPosition;

	/// <summary>
	/// Seven left-wall slots at x = -5.4, spaced 1.15 apart from y = 3.45 down to -3.45.
	/// RightPosition1-7 mirror them at x = 5.4, and CandyLeft/CandyRight1-7 use the same heights at
	/// x = ±3.
	/// </summary>
	private Vector2 LeftPosition1;
	private Vector2 LeftPosition2;
	private Vector2 LeftPosition3;
	private Vector2 LeftPosition4;
	private Vector2 LeftPosition5;
	private Vector2 LeftPosition6;
	private Vector2 LeftPosition7;

	/// <summary>
	/// Moto slot heights are set one by one rather than evenly spaced, and MotoRightPosition1-6 use
	/// heights that differ from these.
	/// </summary>
	private Vector2 MotoLeftPosition1;
	private Vector2 MotoLeftPosition2;
	private Vector2 MotoLeftPosition3;
	private Vector2 MotoLeftPosition4;
	private Vector2 MotoLeftPosition5;
	private Vector2 MotoLeftPosition6;

	private Vector2 CandyLeftPosition1;
	private Vector2 CandyLeftPosition2;
	private Vector2 CandyLeftPosition3;
	private Vector2 CandyLeftPosition4;
	private Vector2 CandyLeftPosition5;
	private Vector2 CandyLeftPosition6;
	private Vector2 CandyLeftPosition7;


	/// <summary>
	/// Five candy heights, 1 apart from y = 2 down to -2, used only by the Moto layout.
	/// </summary>
	private Vector2 MotoCandyLeftPosition1;
	private Vector2 MotoCandyLeftPosition2;
	private Vector2 MotoCandyLeftPosition3;
	private Vector2 MotoCandyLeftPosition4;
	private Vector2 MotoCandyLeftPosition5;
	
	private Vector2 RightPosition1;
	private Vector2 RightPosition2;
	private Vector2 RightPosition3;
	private Vector2 RightPosition4;
	private Vector2 RightPosition5;
	private Vector2 RightPosition6;
	private Vector2 RightPosition7;

	private Vector2 MotoRightPosition1;
	private Vector2 MotoRightPosition2;
	private Vector2 MotoRightPosition3;
	private Vector2 MotoRightPosition4;
	private Vector2 MotoRightPosition5;
	private Vector2 MotoRightPosition6;

	private Vector2 CandyRightPosition1;
	private Vector2 CandyRightPosition2;
	private Vector2 CandyRightPosition3;
	private Vector2 CandyRightPosition4;
	private Vector2 CandyRightPosition5;
	private Vector2 CandyRightPosition6;
	private Vector2 CandyRightPosition7;


	private Vector2 MotoCandyRightPosition1;
	private Vector2 MotoCandyRightPosition2;
	private Vector2 MotoCandyRightPosition3;
	private Vector2 MotoCandyRightPosition4;
	private Vector2 MotoCandyRightPosition5;

	/// <summary>
	/// Off-screen spots at x = ±8 where unused spikes are parked in the normal layout.
	/// </summary>
	private Vector2 LeftOUT;
	private Vector2 RightOUT;
	
	/// <summary>
	/// Random.Range is called with int arguments, so these floats always hold whole numbers.
	/// </summary>
	private float RandomeLeft;
	private float RandomeRight;
	private float RandomeLeftCandy;
	private float RandomeRightCandy;
	/// <summary>
	/// LeftSelected is set once left spikes are placed and stops re-rolling until the bird reports
	/// LeftCollided; RightSelected does the same for the right wall with RightCollided.
	/// </summary>
	private bool LeftSelected;
	private bool RightSelected;

	private float SpikeOnLeft;
	/// <summary>
	/// Spike count for the current roll, 1 to 3. It keeps its last value when a draw falls in no
	/// band, and starts at 0, so no spike is placed until a draw lands in a band.
	/// </summary>
	private int LeftSpikeCount;

	private float SpikeOnRight;
	private int RightSpikeCount;

	/// <summary>
	/// Copy of the "Moto" PlayerPrefs value, refreshed every frame.
	/// </summary>
	private int MotoCheck;

	/// <summary>
	/// Resets counters and latches and builds every slot table; nothing is moved until Update runs.
	/// </summary>
	void Start () {

		MotoCheck = 0;

		SpikeOnLeft = 0;
		SpikeOnRight = 0;
	
		RandomeLeft = 0;
		RandomeRight = 0; 
		
		LeftSpikeCount = 0;
		RightSpikeCount = 0;

		// Also the fallback slot if the first spike draw falls in no band, since LeftPosition is
		// only overwritten inside a matching branch.
		LeftPosition = new Vector2 (-5.4f, 0);

		LeftPosition1 = new Vector2 (-5.4f, 3.45f);
		LeftPosition2 = new Vector2 (-5.4f, 2.3f);
		LeftPosition3 = new Vector2 (-5.4f, 1.15f);
		LeftPosition4 = new Vector2 (-5.4f, 0);
		LeftPosition5 = new Vector2 (-5.4f, -1.15f);
		LeftPosition6 = new Vector2 (-5.4f, -2.3f);
		LeftPosition7 = new Vector2 (-5.4f, -3.45f);

		// x = ±5.5 lies exactly on MotoSpikeScript's limit, which clears Added only strictly
		// beyond ±5.5, so a spike placed here keeps its flag.
		MotoLeftPosition1 = new Vector2(-5.5f,3.1f);
		MotoLeftPosition2 = new Vector2(-5.5f,1.93f);
		MotoLeftPosition3 = new Vector2(-5.5f,0.66f);
		MotoLeftPosition4 = new Vector2(-5.5f,-0.56f);
		MotoLeftPosition5 = new Vector2(-5.5f,-1.81f);
		MotoLeftPosition6 = new Vector2(-5.5f,-2.95f);


		CandyLeftPosition = new Vector2 (-3f, 0);
		CandyLeftPosition1 = new Vector2(-3f, 3.45f);
		CandyLeftPosition2 = new Vector2 (-3f, 2.3f);
		CandyLeftPosition3 = new Vector2 (-3f, 1.15f);
		CandyLeftPosition4 = new Vector2 (-3f, 0);
		CandyLeftPosition5 = new Vector2 (-3f, -1.15f);
		CandyLeftPosition6 = new Vector2 (-3f, -2.3f);
		CandyLeftPosition7 = new Vector2 (-3f, -3.45f);

		MotoCandyLeftPosition1 = new Vector2 (-3f, 2f);
		MotoCandyLeftPosition2 = new Vector2 (-3f, 1f);
		MotoCandyLeftPosition3 = new Vector2 (-3f, 0f);
		MotoCandyLeftPosition4 = new Vector2 (-3f, -1f);
		MotoCandyLeftPosition5 = new Vector2 (-3f, -2f);

		RightPosition = new Vector2 (5.4f, 0);

		RightPosition1 = new Vector2 (5.4f ,3.45f);
		RightPosition2 = new Vector2 (5.4f, 2.3f);
		RightPosition3 = new Vector2 (5.4f, 1.15f);
		RightPosition4 = new Vector2 (5.4f, 0);
		RightPosition5 = new Vector2 (5.4f, -1.15f);
		RightPosition6 = new Vector2 (5.4f, -2.3f);
		RightPosition7 = new Vector2 (5.4f, -3.45f);

		MotoRightPosition1 = new Vector2(5.5f,3.2f);
		MotoRightPosition2 = new Vector2(5.5f,1.9f);
		MotoRightPosition3 = new Vector2(5.5f,0.51f);
		MotoRightPosition4 = new Vector2(5.5f,-0.9f);
		MotoRightPosition5 = new Vector2(5.5f,-2.14f);
		MotoRightPosition6 = new Vector2(5.5f,-3.17f);


		CandyRightPosition = new Vector2 (3f,0);
		CandyRightPosition1 = new Vector2(3f, 3.45f);
		CandyRightPosition2 = new Vector2(3f, 2.3f);
		CandyRightPosition3 = new Vector2(3f, 1.15f);
		CandyRightPosition4 = new Vector2(3f, 0);
		CandyRightPosition5 = new Vector2(3f, -1.15f);
		CandyRightPosition6 = new Vector2(3f, -2.3f);
		CandyRightPosition7 = new Vector2(3f, -3.45f);

		MotoCandyRightPosition1 = new Vector2(3f,2f);
		MotoCandyRightPosition2 = new Vector2(3f,1f);
		MotoCandyRightPosition3 = new Vector2(3f,0);
		MotoCandyRightPosition4 = new Vector2(3f,-1f);
		MotoCandyRightPosition5 = new Vector2(3f,-2f);


		LeftOUT = new Vector2 (-8f, 0);
		RightOUT = new Vector2 (8f, 0);


		LeftSelected = false;
		RightSelected = false;
	}
	/// <summary>
	/// The mode is re-read from PlayerPrefs every frame, so changing the stored value switches
	/// layout mid-game.
	/// </summary>
	void Update () 
	{
		MotoCheck = PlayerPrefs.GetInt("Moto");

		if(MotoCheck == 1)
		{
			MotoFunction();
		}
		else
		{
			AnyWay();
		}

		// Checked after the layout step. While Dead stays true, each frame queues another
		// one-second Invoke, and the first one to fire loads Gameover.
		if(Bird.GetComponent<Animator>().GetBool("Dead")==true)
		{
            Invoke("LoadGameover", 1);
		}
	}
	
	/// <summary>
	/// Same candy and latch flow as AnyWay, but with five candy heights and six fixed-slot spikes
	/// that are shown through an Animator flag instead of being parked.
	/// </summary>
	void MotoFunction()
	{
		if(Bird.GetComponent<BirdScript>().Toffee==true)
		{
			Vector2 BirdPosition = Bird.transform.position;
			// Bird on the right (x ≥ 3) sends the candy to the left column at x = -3; clearing
			// Toffee makes this a one-shot placement until the flag is set again.
			if(BirdPosition.x >= 3.0f)
			{
				Bird.GetComponent<BirdScript>().Toffee = false;
				// Draws ints 0-49, and each band of ten picks one of five heights. For example, 23
				// picks MotoCandyLeftPosition3 (y = 0). Draws of 0, 10, 20, 30 and 40 fall between
				// bands and leave CandyLeftPosition at its previous value.
				RandomeLeftCandy = Random.Range(0,50);
				if(RandomeLeftCandy > 0 && RandomeLeftCandy < 10)
				{
					CandyLeftPosition = MotoCandyLeftPosition1;
				}
				else if(RandomeLeftCandy > 10 && RandomeLeftCandy < 20)
				{
					CandyLeftPosition = MotoCandyLeftPosition2;
				}
				else if(RandomeLeftCandy > 20 && RandomeLeftCandy < 30)
				{
					CandyLeftPosition = MotoCandyLeftPosition3;
				}
				else if(RandomeLeftCandy > 30 && RandomeLeftCandy < 40)
				{
					CandyLeftPosition = MotoCandyLeftPosition4;
				}
				else if(RandomeLeftCandy > 40 && RandomeLeftCandy < 50)
				{
					CandyLeftPosition = MotoCandyLeftPosition5;
				}		
				Candy.transform.position = CandyLeftPosition;
			}
		}

		if(Bird.GetComponent<BirdScript>().Toffee==true)
		{
			// Mirror case: a bird at x ≤ -3 puts the candy in the right column at x = 3.
			if(Bird.transform.position.x <= -3.0f)
			{
				Bird.GetComponent<BirdScript>().Toffee = false;
				RandomeRightCandy = Random.Range(0,50);
				if(RandomeRightCandy > 0 && RandomeRightCandy < 10)
				{
					CandyRightPosition = MotoCandyRightPosition1;
				}
				else if(RandomeRightCandy > 10 && RandomeRightCandy < 20)
				{
					CandyRightPosition = MotoCandyRightPosition2;
				}
				else if(RandomeRightCandy > 20 && RandomeRightCandy < 30)
				{
					CandyRightPosition = MotoCandyRightPosition3;
				}
				else if(RandomeRightCandy > 30 && RandomeRightCandy < 40)
				{
					CandyRightPosition = MotoCandyRightPosition4;
				}
				else if(RandomeRightCandy > 40 && RandomeRightCandy < 50)
				{
					CandyRightPosition = MotoCandyRightPosition5;
				}	
				Candy.transform.position = CandyRightPosition;
			}
		}


		//last Spikes on left side
		if(LeftSelected == false)
		{
			// Draws 0-29 and maps the band to one to three spikes; for example, 14 gives 2. Draws
			// of 0, 10 and 20 keep the previous count.
			SpikeOnLeft = Random.Range(0,30);
			if(SpikeOnLeft > 0 && SpikeOnLeft < 10)
			{
				LeftSpikeCount = 1;
			}
			else if(SpikeOnLeft > 10 && SpikeOnLeft < 20)
			{
				LeftSpikeCount = 2;
			}
			else if(SpikeOnLeft > 20 && SpikeOnLeft < 30)
			{
				LeftSpikeCount = 3;						
			}
			// Each iteration shows one slot drawn at random; two iterations can draw the same
			// slot, so fewer distinct spikes may appear than the count.
			for (int i = 0; i < LeftSpikeCount; i++)
			{
				// Left spikes are only laid while the bird reports touching the right wall.
				if(Bird.GetComponent<BirdScript>().RightCollided==true)
				{
					// Draws 0-59 and picks one of six slots by band of ten; a multiple of ten
					// picks none.
					RandomeLeft = Random.Range(0,60);		
					if(RandomeLeft > 0 && RandomeLeft < 10)
					{
						MotoLeft1.transform.position = MotoLeftPosition1;
						MotoLeft1.GetComponent<Animator>().SetBool("Added",true);
					}
					else if(RandomeLeft > 10 && RandomeLeft < 20 )
					{
						MotoLeft2.transform.position = MotoLeftPosition2;
						MotoLeft2.GetComponent<Animator>().SetBool("Added",true);

					}
					else if(RandomeLeft > 20 && RandomeLeft < 30)
					{
						MotoLeft3.transform.position = MotoLeftPosition3;
						MotoLeft3.GetComponent<Animator>().SetBool("Added",true);
					}
					else if(RandomeLeft > 30 && RandomeLeft < 40)
					{
						MotoLeft4.transform.position = MotoLeftPosition4;
						MotoLeft4.GetComponent<Animator>().SetBool("Added",true);
					}
					else if(RandomeLeft > 40 && RandomeLeft < 50)
					{
						MotoLeft5.transform.position = MotoLeftPosition5;
						MotoLeft5.GetComponent<Animator>().SetBool("Added",true);
					}
					else if(RandomeLeft > 50 && RandomeLeft < 60)
					{
						MotoLeft6.transform.position = MotoLeftPosition6;
						MotoLeft6.GetComponent<Animator>().SetBool("Added",true);
					}	
					// The latch is set inside the loop, but the loop keeps running, so every
					// counted iteration still draws a slot this frame.
					LeftSelected = true;
				}
				else
				{
					// Off the right wall with the latch clear, all six spikes are hidden by
					// clearing Added, and their positions stay as they were. This runs only when
					// the count is at least 1, since the loop is otherwise skipped.
					MotoLeft1.GetComponent<Animator>().SetBool("Added",false);
					MotoLeft2.GetComponent<Animator>().SetBool("Added",false);
					MotoLeft3.GetComponent<Animator>().SetBool("Added",false);
					MotoLeft4.GetComponent<Animator>().SetBool("Added",false);
					MotoLeft5.GetComponent<Animator>().SetBool("Added",false);
					MotoLeft6.GetComponent<Animator>().SetBool("Added",false);
				}
			}
		}
		if(RightSelected == false)
		{
			// Mirrors the left side: the roll is gated by LeftCollided and places MotoRight slots.
			SpikeOnRight = Random.Range(0,30);
			if(SpikeOnRight > 0 && SpikeOnRight < 10)
			{
				RightSpikeCount = 1;
			}
			else if(SpikeOnRight > 10 && SpikeOnRight < 20)
			{
				RightSpikeCount = 2;
			}
			else if(SpikeOnRight > 20 && SpikeOnRight < 30)
			{
				RightSpikeCount = 3;						
			}
			// Logs the count on each frame the right latch is clear.
			print(RightSpikeCount);
			for (int i = 0; i < RightSpikeCount; i++)
			{	
				if(Bird.GetComponent<BirdScript>().LeftCollided==true)
				{
					RandomeRight = Random.Range(0,60);
					if(RandomeRight > 0 && RandomeRight < 10)
					{
						MotoRight1.transform.position = MotoRightPosition1;
						MotoRight1.GetComponent<Animator>().SetBool("Added",true);
					}
					else if(RandomeRight > 10 && RandomeRight < 20 )
					{
						MotoRight2.transform.position = MotoRightPosition2;
						MotoRight2.GetComponent<Animator>().SetBool("Added",true);
					}
					else if(RandomeRight > 20 && RandomeRight < 30)
					{
						MotoRight3.transform.position = MotoRightPosition3;
						MotoRight3.GetComponent<Animator>().SetBool("Added",true);
					}
					else if(RandomeRight > 30 && RandomeRight < 40 )
					{
						MotoRight4.transform.position = MotoRightPosition4;
						MotoRight4.GetComponent<Animator>().SetBool("Added",true);
					}
					else if(RandomeRight > 40 && RandomeRight < 50)
					{
						MotoRight5.transform.position = MotoRightPosition5;
						MotoRight5.GetComponent<Animator>().SetBool("Added",true);
					}
					else if(RandomeRight > 50 && RandomeRight < 60)
					{
						MotoRight6.transform.position = MotoRightPosition6;
						MotoRight6.GetComponent<Animator>().SetBool("Added",true);
					}	
					RightSelected = true;
				}
				else
				{
					MotoRight1.GetComponent<Animator>().SetBool("Added",false);
					MotoRight2.GetComponent<Animator>().SetBool("Added",false);
					MotoRight3.GetComponent<Animator>().SetBool("Added",false);
					MotoRight4.GetComponent<Animator>().SetBool("Added",false);
					MotoRight5.GetComponent<Animator>().SetBool("Added",false);
					MotoRight6.GetComponent<Animator>().SetBool("Added",false);
				}
			}
		}
		// A latch resets only when the bird touches the wall its spikes are on, so the next touch
		// on the opposite wall starts a fresh roll.
		if(LeftSelected == true)
		{
			if(Bird.GetComponent<BirdScript>().LeftCollided == true)
			{
				LeftSelected = false;
			}
		}
		if(RightSelected == true)
		{
			if(Bird.GetComponent<BirdScript>().RightCollided == true)
			{
				RightSelected = false;
			}		
		}
	}

	/// <summary>
	/// Normal layout: seven candy heights and seven slots per wall, with up to three spike objects
	/// placed per wall and the rest parked off-screen.
	/// </summary>
	void AnyWay()
	{
		if(Bird.GetComponent<BirdScript>().Toffee==true)
		{
			Vector2 BirdPosition = Bird.transform.position;
			if(BirdPosition.x >= 3.0f)
			{
				Bird.GetComponent<BirdScript>().Toffee = false;
				// Draws ints 0-69 and picks one of seven heights; for example, 55 gives
				// CandyLeftPosition6 (y = -2.3). Multiples of ten keep the previous spot.
				RandomeLeftCandy = Random.Range(0,70);
				if(RandomeLeftCandy > 0 && RandomeLeftCandy < 10)
				{
					CandyLeftPosition = CandyLeftPosition1;
				}
				else if(RandomeLeftCandy > 10 && RandomeLeftCandy < 20)
				{
					CandyLeftPosition = CandyLeftPosition2;
				}
				else if(RandomeLeftCandy > 20 && RandomeLeftCandy < 30)
				{
					CandyLeftPosition = CandyLeftPosition3;
				}
				else if(RandomeLeftCandy > 30 && RandomeLeftCandy < 40)
				{
					CandyLeftPosition = CandyLeftPosition4;
				}
				else if(RandomeLeftCandy > 40 && RandomeLeftCandy < 50)
				{
					CandyLeftPosition = CandyLeftPosition5;
				}
				else if(RandomeLeftCandy > 50 && RandomeLeftCandy < 60)
				{
					CandyLeftPosition = CandyLeftPosition6;
				}
				else if(RandomeLeftCandy > 60 && RandomeLeftCandy < 70)
				{
					CandyLeftPosition = CandyLeftPosition7;
				}				
				Candy.transform.position = CandyLeftPosition;
			}
		}

		if(Bird.GetComponent<BirdScript>().Toffee==true)
		{
			if(Bird.transform.position.x <= -3.0f)
			{
				Bird.GetComponent<BirdScript>().Toffee = false;
				RandomeRightCandy = Random.Range(0,70);
				if(RandomeRightCandy > 0 && RandomeRightCandy < 10)
				{
					CandyRightPosition = CandyRightPosition1;
				}
				else if(RandomeRightCandy > 10 && RandomeRightCandy < 20)
				{
					CandyRightPosition = CandyRightPosition2;
				}
				else if(RandomeRightCandy > 20 && RandomeRightCandy < 30)
				{
					CandyRightPosition = CandyRightPosition3;
				}
				else if(RandomeRightCandy > 30 && RandomeRightCandy < 40)
				{
					CandyRightPosition = CandyRightPosition4;
				}
				else if(RandomeRightCandy > 40 && RandomeRightCandy < 50)
				{
					CandyRightPosition = CandyRightPosition5;
				}
				else if(RandomeRightCandy > 50 && RandomeRightCandy < 60)
				{
					CandyRightPosition = CandyRightPosition6;
				}
				else if(RandomeRightCandy > 60 && RandomeRightCandy < 70)
				{
					CandyRightPosition = CandyRightPosition7;
				}	
				Candy.transform.position = CandyRightPosition;
			}
		}


		//last Spikes on left side
		if(LeftSelected == false)
		{
			// Same 0-29 band mapping to a count of one to three as in the Moto layout.
			SpikeOnLeft = Random.Range(0,30);
			if(SpikeOnLeft > 0 && SpikeOnLeft < 10)
			{
				LeftSpikeCount = 1;
			}
			else if(SpikeOnLeft > 10 && SpikeOnLeft < 20)
			{
				LeftSpikeCount = 2;
			}
			else if(SpikeOnLeft > 20 && SpikeOnLeft < 30)
			{
				LeftSpikeCount = 3;						
			}
			for (int i = 0; i < LeftSpikeCount; i++)
			{
				if(Bird.GetComponent<BirdScript>().RightCollided==true)
				{
					// Draws 0-69 and picks one of seven slots; a multiple of ten leaves
					// LeftPosition as last set, so the spike reuses the previous slot.
					RandomeLeft = Random.Range(0,70);		
					if(RandomeLeft > 0 && RandomeLeft < 10)
					{
						LeftPosition = LeftPosition1;
					}
					else if(RandomeLeft > 10 && RandomeLeft < 20 )
					{
						LeftPosition = LeftPosition2;
					}
					else if(RandomeLeft > 20 && RandomeLeft < 30)
					{
						LeftPosition = LeftPosition3;
					}
					else if(RandomeLeft > 30 && RandomeLeft < 40)
					{
						LeftPosition = LeftPosition4;
					}
					else if(RandomeLeft > 40 && RandomeLeft < 50)
					{
						LeftPosition = LeftPosition5;
					}
					else if(RandomeLeft > 50 && RandomeLeft < 60)
					{
						LeftPosition = LeftPosition6;
					}
					else if(RandomeLeft > 60 && RandomeLeft < 70)
					{
						LeftPosition = LeftPosition7;
					}

					// The iteration index picks which object moves. With a count of 2,
					// MySpikeLeft1 and MySpikeLeft2 move and MySpikeLeft3 stays wherever it was.
					if(i == 0)
					{
						MySpikeLeft1.transform.position = LeftPosition;
						// Marks the spike as placed on its SpikeScript.
						MySpikeLeft1.GetComponent<SpikeScript>().IsLeftCreated = true;
					}
					else if(i == 1)
					{
						MySpikeLeft2.transform.position = LeftPosition;
						MySpikeLeft2.GetComponent<SpikeScript>().IsLeftCreated = true;
					}
					else if(i == 2)
					{
						MySpikeLeft3.transform.position = LeftPosition;
						MySpikeLeft3.GetComponent<SpikeScript>().IsLeftCreated = true;
					}
					LeftSelected = true;
				}
				else
				{

					// Off the right wall with the latch clear, all three are parked at x = -8 and
					// unmarked, repeated once per loop iteration.
					MySpikeLeft1.transform.position = LeftOUT;
					MySpikeLeft2.transform.position = LeftOUT;
					MySpikeLeft3.transform.position = LeftOUT;
					MySpikeLeft1.GetComponent<SpikeScript>().IsLeftCreated = false;
					MySpikeLeft2.GetComponent<SpikeScript>().IsLeftCreated = false;
					MySpikeLeft3.GetComponent<SpikeScript>().IsLeftCreated = false;
				}
			}
		}
		if(RightSelected == false)
		{
			// Mirrors the left roll; placement is gated by LeftCollided and uses the right-wall
			// slots.
			SpikeOnRight = Random.Range(0,30);
			if(SpikeOnRight > 0 && SpikeOnRight < 10)
			{
				RightSpikeCount = 1;
			}
			else if(SpikeOnRight > 10 && SpikeOnRight < 20)
			{
				RightSpikeCount = 2;
			}
			else if(SpikeOnRight > 20 && SpikeOnRight < 30)
			{
				RightSpikeCount = 3;						
			}

			for (int i = 0; i < RightSpikeCount; i++)
			{	
				if(Bird.GetComponent<BirdScript>().LeftCollided==true)
				{
					RandomeRight = Random.Range(0,70);
					if(RandomeRight > 0 && RandomeRight < 10)
					{
						RightPosition = RightPosition1;
						// Logs which slot was chosen.
						print ("RightPosition1");
					}
					else if(RandomeRight > 10 && RandomeRight < 20 )
					{
						RightPosition = RightPosition2;
						print ("RightPosition2");
					}
					else if(RandomeRight > 20 && RandomeRight < 30)
					{
						RightPosition = RightPosition3;
						print ("RightPosition3");
					}
					else if(RandomeRight > 30 && RandomeRight < 40 )
					{
						RightPosition = RightPosition4;
						print ("RightPosition4");
					}
					else if(RandomeRight > 40 && RandomeRight < 50)
					{
						RightPosition = RightPosition5;
						print ("RightPosition5");
					}
					else if(RandomeRight > 50 && RandomeRight < 60)
					{
						RightPosition = RightPosition6;
						print ("RightPosition6");
					}
					else if(RandomeRight > 60 && RandomeRight < 70)
					{
						RightPosition = RightPosition7;
						print ("RightPosition7");
					}
					
					// As on the left, the iteration index picks which of the three right spikes
					// moves.
					if(i == 0)
					{
						MySpikeRight1.transform.position = RightPosition;
						MySpikeRight1.GetComponent<SpikeScript>().IsRightCreated = true;
					}
					else if(i == 1)
					{
						MySpikeRight2.transform.position = RightPosition;
						MySpikeRight2.GetComponent<SpikeScript>().IsRightCreated = true;
					}
					else if(i == 2)
					{
						MySpikeRight3.transform.position = RightPosition;
						MySpikeRight3.GetComponent<SpikeScript>().IsRightCreated = true;
					}
					
					RightSelected = true;
				}
				else
				{
					// Parks all three right spikes at x = 8 and unmarks them.
					MySpikeRight1.transform.position = RightOUT;
					MySpikeRight2.transform.position = RightOUT;
					MySpikeRight3.transform.position = RightOUT;
					MySpikeRight1.GetComponent<SpikeScript>().IsRightCreated = false;
					MySpikeRight2.GetComponent<SpikeScript>().IsRightCreated = false;
					MySpikeRight3.GetComponent<SpikeScript>().IsRightCreated = false;
				}
			}
		}
		// Same latch reset as in MotoFunction.
		if(LeftSelected == true)
		{
			if(Bird.GetComponent<BirdScript>().LeftCollided == true)
			{
				LeftSelected = false;
			}
		}
		if(RightSelected == true)
		{
			if(Bird.GetComponent<BirdScript>().RightCollided == true)
			{
				RightSelected = false;
			}		
		}
		}

	/// <summary>
	/// Runs through Invoke by name from Update, so the string there must match this method's name.
	/// </summary>
	void LoadGameover()
	{
		Application.LoadLevel ("Gameover");
	}

}
