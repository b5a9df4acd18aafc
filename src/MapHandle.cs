/*
 * Runs the minimap and a few per-frame helpers for whatever the player currently controls. PLAYER
 * is the followed object: it is set to MainPlayer at start and swapped by ChangePlayer from a
 * saved vehicle index, which also shows only the matching entry of ArowObject. Update keeps the
 * sound object on the player's car or character, and it moves and turns the map camera over PLAYER
 * and sizes its viewport. Update also turns held left or right buttons into a gradual steer value
 * for the bike. The four drive button handlers only set the IsLeft and IsRight flags that Update
 * reads.
 */
using UnityEngine;
using UnityEngine.UI;


public class MapHandle : MonoBehaviour {

	GameObject PLAYER;
	/// <summary>
	/// Needs at least 14 objects, one per vehicle index 0-13; index 0 goes with MainPlayer.
	/// </summary>
	public GameObject[] ArowObject;
	
	public RectTransform parentsize;
		
	public Camera MapCam;
	
	private bool IsLeft;
	private bool IsRight;
	/// <summary>
	/// Current steer value, kept within -20..20 by Update and reset to 0 when neither button is
	/// held.
	/// </summary>
	private float TempStear;
	
	/// <summary>
	/// Shared static flag; MaleFightControl only counts car hits on characters while it is true.
	/// </summary>
	public static bool MeDrive  = false;
	
	
	void Start ()
	{
		//			 banner ad control
		GameObject AdsObject = GameObject.Find("Ads");
		// Shows banner ads through the component on the Ads object, then hides the top banner.
		GoogleMobileAdsDemoScript AdsControl = AdsObject.GetComponent<GoogleMobileAdsDemoScript>();
		AdsControl.ShowBannerAds();
		AdsControl.HideBannerTop();
		
		PLAYER = GameObject.Find("MainPlayer");
		
		// Same arrow state as ChangePlayer's index 0, matching PLAYER being MainPlayer.
		ArowObject[0].SetActive(true);
		ArowObject[1].SetActive(false);
		ArowObject[2].SetActive(false);
		ArowObject[3].SetActive(false);
		ArowObject[4].SetActive(false);
		ArowObject[5].SetActive(false);
		ArowObject[6].SetActive(false);
		ArowObject[7].SetActive(false);
		ArowObject[8].SetActive(false);
		ArowObject[9].SetActive(false);
		ArowObject[10].SetActive(false);
		ArowObject[11].SetActive(false);
		ArowObject[12].SetActive(false);
		ArowObject[13].SetActive(false);
	}
	
	void Update()

	{
		// Looked up every frame; with no sound object the block is skipped.
		GameObject AudioObj = GameObject.Find("ForSound");
		if(AudioObj)
		{		
			/*for use to play Effect Sound*/
			GameObject CurCar = GameObject.FindGameObjectWithTag("PlayerCar");
			GameObject CurMan = GameObject.FindGameObjectWithTag("Player");
			// A PlayerCar-tagged object wins over the Player-tagged character when both exist.
			if(CurCar)
			{
				AudioObj.transform.position = CurCar.transform.position;
			}
			else{
				AudioObj.transform.position = CurMan.transform.position;
			}
		}
		
		// Follows PLAYER in x and z but keeps its own height.
		transform.position = new Vector3 (PLAYER.transform.position.x, transform.position.y, PLAYER.transform.position.z);
		// Pitch 90 looks straight down, and yaw follows the player so the map turns with heading.
		transform.rotation = Quaternion.Euler(90, PLAYER.transform.eulerAngles.y, 0);		

		
		// Viewport size scales with the parent rect against 186 by 176: a 186-wide rect gives
		// width 0.155 and a 372-wide one 0.31, while a 176-high rect gives height 0.25.
		float ReceiveX = parentsize.rect.width * 0.155f/186;
		float ReceiveY = parentsize.rect.height * 0.25f/176;
		
		// Normalized viewport anchored at 0.835, 0.73; at the base size it reaches 0.99 across and
		// 0.98 up.
		MapCam.rect = new Rect(0.835f,0.73f,ReceiveX,ReceiveY);
		
		
		
		if(IsLeft)
		{
			
			// Moves 0.25 per frame, so from 0 it reaches -20 in 80 frames; testing before the step
			// keeps it from passing -20.
			if(TempStear > -20f)
			{
				TempStear -= 0.25f;
			}
			
			// GetInt returns 0 when the key is missing; only index 10, the Bike, gets UserSteer,
			// though TempStear changes for any vehicle.
			int selectcar = PlayerPrefs.GetInt("VICECITY_ChoosedVehicle");
			if(selectcar == 10)
			{
				GameObject ourcar = GameObject.Find("Bike");
				BikeDrive mycar = ourcar.GetComponent<BikeDrive>();
				mycar.UserSteer = TempStear;
			}
		}
		else if(IsRight)
		{
			// Switching straight from left to right climbs from the current value, so from -20 it
			// takes 160 frames to reach 20.
			if(TempStear < 20f)
			{
				TempStear += 0.25f;
			}
			
			int selectcar = PlayerPrefs.GetInt("VICECITY_ChoosedVehicle");
			if(selectcar == 10)
			{
				GameObject ourcar = GameObject.Find("Bike");
				BikeDrive mycar = ourcar.GetComponent<BikeDrive>();
				mycar.UserSteer = TempStear;
			}
		}
		else{
			int selectcar = PlayerPrefs.GetInt("VICECITY_ChoosedVehicle");
			if(selectcar == 10)
			{
				GameObject ourcar = GameObject.Find("Bike");
				BikeDrive mycar = ourcar.GetComponent<BikeDrive>();
				mycar.UserSteer = 0f;
			}
			// Releasing both buttons drops the steer to 0 at once, with no gradual return.
			TempStear = 0f;
		}
		
	}
	
	
	/// <summary>
	/// Reads the saved vehicle index and points PLAYER at the scene object of that name, turning on
	/// only the arrow with the same index; values outside 0-13 leave PLAYER and the arrows as they
	/// were.
	/// </summary>
	public void ChangePlayer()
	{
		int selectcar = PlayerPrefs.GetInt("VICECITY_ChoosedVehicle");
		if(selectcar == 0)
		{
			PLAYER = GameObject.Find("MainPlayer");
			
			ArowObject[0].SetActive(true);
			ArowObject[1].SetActive(false);
			ArowObject[2].SetActive(false);
			ArowObject[3].SetActive(false);
			ArowObject[4].SetActive(false);
			ArowObject[5].SetActive(false);
			ArowObject[6].SetActive(false);
			ArowObject[7].SetActive(false);
			ArowObject[8].SetActive(false);
			ArowObject[9].SetActive(false);
			ArowObject[10].SetActive(false);
			ArowObject[11].SetActive(false);
			ArowObject[12].SetActive(false);
			ArowObject[13].SetActive(false);
		}
		else if(selectcar == 1)
		{
			// Each vehicle branch repeats this pattern with its own scene name and arrow index.
			PLAYER = GameObject.Find("FIRE_TRUCK_1");

			ArowObject[0].SetActive(false);
			ArowObject[1].SetActive(true);
			ArowObject[2].SetActive(false);
			ArowObject[3].SetActive(false);
			ArowObject[4].SetActive(false);
			ArowObject[5].SetActive(false);
			ArowObject[6].SetActive(false);
			ArowObject[7].SetActive(false);
			ArowObject[8].SetActive(false);
			ArowObject[9].SetActive(false);
			ArowObject[10].SetActive(false);
			ArowObject[11].SetActive(false);
			ArowObject[12].SetActive(false);
			ArowObject[13].SetActive(false);
		}
		else if(selectcar == 2)
		{
			PLAYER = GameObject.Find("Car_Yellow_1");

			ArowObject[0].SetActive(false);
			ArowObject[1].SetActive(false);
			ArowObject[2].SetActive(true);
			ArowObject[3].SetActive(false);
			ArowObject[4].SetActive(false);
			ArowObject[5].SetActive(false);
			ArowObject[6].SetActive(false);
			ArowObject[7].SetActive(false);
			ArowObject[8].SetActive(false);
			ArowObject[9].SetActive(false);
			ArowObject[10].SetActive(false);
			ArowObject[11].SetActive(false);
			ArowObject[12].SetActive(false);
			ArowObject[13].SetActive(false);
		}
		else if(selectcar == 3)
		{
			PLAYER = GameObject.Find("AMBULANCE_1");

			ArowObject[0].SetActive(false);
			ArowObject[1].SetActive(false);
			ArowObject[2].SetActive(false);
			ArowObject[3].SetActive(true);
			ArowObject[4].SetActive(false);
			ArowObject[5].SetActive(false);
			ArowObject[6].SetActive(false);
			ArowObject[7].SetActive(false);
			ArowObject[8].SetActive(false);
			ArowObject[9].SetActive(false);
			ArowObject[10].SetActive(false);
			ArowObject[11].SetActive(false);
			ArowObject[12].SetActive(false);
			ArowObject[13].SetActive(false);
		}
		else if(selectcar == 4)
		{
			PLAYER = GameObject.Find("POLICE_CAR_1");

			ArowObject[0].SetActive(false);
			ArowObject[1].SetActive(false);
			ArowObject[2].SetActive(false);
			ArowObject[3].SetActive(false);
			ArowObject[4].SetActive(true);
			ArowObject[5].SetActive(false);
			ArowObject[6].SetActive(false);
			ArowObject[7].SetActive(false);
			ArowObject[8].SetActive(false);
			ArowObject[9].SetActive(false);
			ArowObject[10].SetActive(false);
			ArowObject[11].SetActive(false);
			ArowObject[12].SetActive(false);
			ArowObject[13].SetActive(false);
		}
		else if(selectcar == 5)
		{
			PLAYER = GameObject.Find("Taxi_1");

			ArowObject[0].SetActive(false);
			ArowObject[1].SetActive(false);
			ArowObject[2].SetActive(false);
			ArowObject[3].SetActive(false);
			ArowObject[4].SetActive(false);
			ArowObject[5].SetActive(true);
			ArowObject[6].SetActive(false);
			ArowObject[7].SetActive(false);
			ArowObject[8].SetActive(false);
			ArowObject[9].SetActive(false);
			ArowObject[10].SetActive(false);
			ArowObject[11].SetActive(false);
			ArowObject[12].SetActive(false);
			ArowObject[13].SetActive(false);
		}
		else if(selectcar == 6)
		{
			PLAYER = GameObject.Find("Car_Blue_1");

			ArowObject[0].SetActive(false);
			ArowObject[1].SetActive(false);
			ArowObject[2].SetActive(false);
			ArowObject[3].SetActive(false);
			ArowObject[4].SetActive(false);
			ArowObject[5].SetActive(false);
			ArowObject[6].SetActive(true);
			ArowObject[7].SetActive(false);
			ArowObject[8].SetActive(false);
			ArowObject[9].SetActive(false);
			ArowObject[10].SetActive(false);
			ArowObject[11].SetActive(false);
			ArowObject[12].SetActive(false);
			ArowObject[13].SetActive(false);
		}
		else if(selectcar == 7)
		{
			PLAYER = GameObject.Find("Car_Green_1");

			ArowObject[0].SetActive(false);
			ArowObject[1].SetActive(false);
			ArowObject[2].SetActive(false);
			ArowObject[3].SetActive(false);
			ArowObject[4].SetActive(false);
			ArowObject[5].SetActive(false);
			ArowObject[6].SetActive(false);
			ArowObject[7].SetActive(true);
			ArowObject[8].SetActive(false);
			ArowObject[9].SetActive(false);
			ArowObject[10].SetActive(false);
			ArowObject[11].SetActive(false);
			ArowObject[12].SetActive(false);
			ArowObject[13].SetActive(false);
		}
		else if(selectcar == 8)
		{
			PLAYER = GameObject.Find("SchoolBus_1");

			ArowObject[0].SetActive(false);
			ArowObject[1].SetActive(false);
			ArowObject[2].SetActive(false);
			ArowObject[3].SetActive(false);
			ArowObject[4].SetActive(false);
			ArowObject[5].SetActive(false);
			ArowObject[6].SetActive(false);
			ArowObject[7].SetActive(false);
			ArowObject[8].SetActive(true);
			ArowObject[9].SetActive(false);
			ArowObject[10].SetActive(false);
			ArowObject[11].SetActive(false);
			ArowObject[12].SetActive(false);
			ArowObject[13].SetActive(false);
		}
		else if(selectcar == 9)
		{
			PLAYER = GameObject.Find("Tank");

			ArowObject[0].SetActive(false);
			ArowObject[1].SetActive(false);
			ArowObject[2].SetActive(false);
			ArowObject[3].SetActive(false);
			ArowObject[4].SetActive(false);
			ArowObject[5].SetActive(false);
			ArowObject[6].SetActive(false);
			ArowObject[7].SetActive(false);
			ArowObject[8].SetActive(false);
			ArowObject[9].SetActive(true);
			ArowObject[10].SetActive(false);
			ArowObject[11].SetActive(false);
			ArowObject[12].SetActive(false);
			ArowObject[13].SetActive(false);
		}
		else if(selectcar == 10)
		{
			// This is the same Bike object that Update steers for index 10.
			PLAYER = GameObject.Find("Bike");

			ArowObject[0].SetActive(false);
			ArowObject[1].SetActive(false);
			ArowObject[2].SetActive(false);
			ArowObject[3].SetActive(false);
			ArowObject[4].SetActive(false);
			ArowObject[5].SetActive(false);
			ArowObject[6].SetActive(false);
			ArowObject[7].SetActive(false);
			ArowObject[8].SetActive(false);
			ArowObject[9].SetActive(false);
			ArowObject[10].SetActive(true);
			ArowObject[11].SetActive(false);
			ArowObject[12].SetActive(false);
			ArowObject[13].SetActive(false);
		}
		else if(selectcar == 11)
		{
			PLAYER = GameObject.Find("Spot_Bike_1");

			ArowObject[0].SetActive(false);
			ArowObject[1].SetActive(false);
			ArowObject[2].SetActive(false);
			ArowObject[3].SetActive(false);
			ArowObject[4].SetActive(false);
			ArowObject[5].SetActive(false);
			ArowObject[6].SetActive(false);
			ArowObject[7].SetActive(false);
			ArowObject[8].SetActive(false);
			ArowObject[9].SetActive(false);
			ArowObject[10].SetActive(false);
			ArowObject[11].SetActive(true);
			ArowObject[12].SetActive(false);
			ArowObject[13].SetActive(false);
		}
		else if(selectcar == 12)
		{
			PLAYER = GameObject.Find("FlyingGreenCar_4");

			ArowObject[0].SetActive(false);
			ArowObject[1].SetActive(false);
			ArowObject[2].SetActive(false);
			ArowObject[3].SetActive(false);
			ArowObject[4].SetActive(false);
			ArowObject[5].SetActive(false);
			ArowObject[6].SetActive(false);
			ArowObject[7].SetActive(false);
			ArowObject[8].SetActive(false);
			ArowObject[9].SetActive(false);
			ArowObject[10].SetActive(false);
			ArowObject[11].SetActive(false);
			ArowObject[12].SetActive(true);
			ArowObject[13].SetActive(false);
		}
		else if(selectcar == 13)
		{
			PLAYER = GameObject.Find("FlyingAmericanCar_4");

			ArowObject[0].SetActive(false);
			ArowObject[1].SetActive(false);
			ArowObject[2].SetActive(false);
			ArowObject[3].SetActive(false);
			ArowObject[4].SetActive(false);
			ArowObject[5].SetActive(false);
			ArowObject[6].SetActive(false);
			ArowObject[7].SetActive(false);
			ArowObject[8].SetActive(false);
			ArowObject[9].SetActive(false);
			ArowObject[10].SetActive(false);
			ArowObject[11].SetActive(false);
			ArowObject[12].SetActive(false);
			ArowObject[13].SetActive(true);
		}
		
	}
	
	
	
	
	/// <summary>
	/// Press handlers set one direction and clear the other, so the latest press wins.
	/// </summary>
	public void LeftDriveDown()
	{
		IsLeft = true;
		IsRight = false;
	}
	/// <summary>
	/// Either release clears both flags, so Update resets the steer to 0.
	/// </summary>
	public void LeftDriveUp()
	{
		IsLeft = false;
		IsRight = false;
	}
	
	public void RightDriveDown()
	{
		IsLeft = false;
		IsRight = true;
	}
	public void RightDriveUp()
	{
		IsLeft = false;
		IsRight = false;
	}
}
