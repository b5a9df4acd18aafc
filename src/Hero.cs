/*
 * Controls a player character that walks on foot and can get into and out of a set of scene
 * vehicles, switching the on-screen controls and the active controller each time. On foot, Update
 * turns and moves the character from the arrow keys and rotates it from touch drags. Trigger
 * contacts store the vehicle the character stands beside under the PlayerPrefs key
 * VICECITY_CurentVehicle. CarTakeClick copies that id to VICECITY_ChoosedVehicle, hides the
 * character and hands control to the vehicle. The accelerate, brake and gear handlers then act on
 * the vehicle that VICECITY_ChoosedVehicle names, finding it by object name, and HeroTakeClick
 * puts the character beside that vehicle, schedules its reset and sets both keys back to 0.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Every handler shares these vehicle ids: 1 FIRE_TRUCK_1, 2 Car_Yellow_1, 3 AMBULANCE_1, 4
/// POLICE_CAR_1, 5 Taxi_1, 6 Car_Blue_1, 7 Car_Green_1, 8 SchoolBus_1, 9 Tank, 10 Bike, 11
/// Spot_Bike_1, 12 FlyingGreenCar_4, 13 FlyingAmericanCar_4, with 0 meaning on foot.
/// GameObject.Find returns only active objects, so each vehicle must be active and carry exactly
/// its name when a handler looks it up.
/// </summary>
public class Hero : MonoBehaviour {

    /// <summary>
    /// OnTriggerEnter shows this button when a listed vehicle is in reach, and OnTriggerExit,
    /// CarTakeClick and HeroTakeClick hide it again.
    /// </summary>
    public UnityEngine.UI.RawImage BT_Car_Drive;
    /// <summary>
    /// Shown only while driving: CarTakeClick enables it and HeroTakeClick hides it.
    /// </summary>
    public UnityEngine.UI.RawImage BT_Hero_Run;
    /// <summary>
    /// Shown only while driving, in the same pattern as BT_Hero_Run.
    /// </summary>
    public UnityEngine.UI.RawImage BT_Car_Break;
    /// <summary>
    /// CarTakeClick enables it on every entry and HeroTakeClick hides it.
    /// </summary>
    public UnityEngine.UI.RawImage accelrate;
	/// <summary>
	/// CarTakeClick enables it for driven ids 1 to 11 but not for 12 or 13, and HeroTakeClick hides
	/// it.
	/// </summary>
	public UnityEngine.UI.RawImage SteerWheel;

	/// <summary>
	/// On-foot action buttons: CarTakeClick hides them and HeroTakeClick shows them, while Start
	/// leaves them in the state the scene gives them.
	/// </summary>
	public UnityEngine.UI.RawImage jump,down,kick,punch;
	public UnityEngine.UI.RawImage fireBT;
	/// <summary>
	/// Only a CarTakeClick with id 10 shows the left and right buttons, and HeroTakeClick hides
	/// them again.
	/// </summary>
	public UnityEngine.UI.RawImage leftBT;
	public UnityEngine.UI.RawImage RightBT;
	/// <summary>
	/// Shown only while driving id 12 or 13.
	/// </summary>
	public UnityEngine.UI.RawImage FlyingBT;

	/// <summary>
	/// Active on foot and hidden while driving.
	/// </summary>
	public GameObject Joystick;
	/// <summary>
	/// CarTakeClick and HeroTakeClick first switch off both rider figures. After that, BikeHero
	/// turns on only for id 10 and SpotBikehero only for id 11.
	/// </summary>
	public GameObject BikeHero;
	public GameObject changeGun;
	public GameObject SpotBikehero;

	/// <summary>
	/// Screen zones rebuilt on every Update from the current screen size. A first touch that moves
	/// inside one of them does not rotate the character.
	/// </summary>
	private Rect myRect,myRect1;

	private Event e,e1;

    /// <summary>
    /// The up key, or RunClickDown while on foot, sets this flag, and while it is true Update moves
    /// the character forward.
    /// </summary>
    private bool RunMe = false;

    /// <summary>
    /// ChangeGear toggles this flag, and only RunClickDown reads it when it sets GearMode, so a
    /// gear change reaches the vehicle at the next accelerator press.
    /// </summary>
    private bool IsReverse;

    /// <summary>
    /// Gates all of Update. It is false from CarTakeClick until a HeroTakeClick that finds a driven
    /// vehicle.
    /// </summary>
    private bool IsHero = true;

    /// <summary>
    /// Forward speed in world units per second along the local forward axis, so 1.0 moves one unit
    /// for each second of running.
    /// </summary>
    private float RunSpeed = 1.0f;

    private float fp;
    private float lp;
    private float DragDistanse;
    private bool LeftTurn = false;
    private bool RightTurn = false;
    /// <summary>
    /// speed is the yaw factor and speed1 the pitch factor, each in degrees per pixel of drag
    /// scaled by frame time; Update holds a worked example.
    /// </summary>
    private float speed = 30.0f;
    private float speed1 = 25.0f;
	/// <summary>
	/// This pair makes the Spot_Bike_1 animations alternate. BreakOn sets animcheck and plays
	/// TurnBack only while animcheck1 is set. RunClickDown plays TurnForward only while animcheck
	/// is set, then sets animcheck1 again. From the start values, the first accelerate plays
	/// nothing, the first brake plays TurnBack, further brakes play nothing, and the next
	/// accelerate plays TurnForward.
	/// </summary>
	bool animcheck=false;
	bool animcheck1 = true;



	/// <summary>
	/// Puts the scene into on-foot mode: vehicle buttons, flying button, steering wheel and both
	/// rider figures hidden, and forward gear set.
	/// </summary>
	void Start () 
	{
		RunMe = false;
        IsHero = true;
		FlyingBT.enabled = false;
		BikeHero.SetActive(false);
		SpotBikehero.SetActive(false);
        BT_Car_Drive.enabled = false;
        BT_Hero_Run.enabled = false;
        BT_Car_Break.enabled = false;
        accelrate.enabled = false;
		leftBT.enabled = false;
		RightBT.enabled = false;
		SteerWheel.enabled = false;

		IsReverse = false;
		
	}
	

	void Update () 
	{
        // Runs only on foot; while driving, speed and steering come from the vehicle handlers
        // further down.
        if(IsHero)
        {

            // Left and right exclude each other: pressing one clears the other, and releasing
            // either clears both. So holding left, then pressing and releasing right, leaves the
            // character not turning even though left is still held.
            if (Input.GetKeyDown("left"))
            {
                LeftTurn = true;
                RightTurn = false;

            }
            if (Input.GetKeyUp("left"))
            {
                LeftTurn = false;
                RightTurn = false;

            }
            if (Input.GetKeyDown("right"))
            {
                LeftTurn = false;
                RightTurn = true;

            }
            if (Input.GetKeyUp("right"))
            {
                LeftTurn = false;
                RightTurn = false;

            }

			// The up key sets and clears the same RunMe flag that RunClickDown and RunClickUp use
			// for id 0, so the key and the button can each stop a run the other started.
			if (Input.GetKeyDown("up"))
			{
				RunMe = true;
			}
			if (Input.GetKeyUp("up"))
			{
				RunMe = false;
			}


            // Event.current holds an event only inside OnGUI, so it is null here; the drag below is
            // tested by the touch's own position instead.
            e = Event.current;
			e1 = Event.current;

			// The zone sizes change at a screen height of 720 pixels. On a 1280x720 screen, myRect
			// is (1080, 520, 200, 200), the bottom-right 200-pixel square once y counts from the
			// top. myRect1 is (0, 220, 500, 500), a 500-pixel square in the bottom-left corner.
			if(Screen.height>=720)
			{
				myRect= new Rect(Screen.width - 200, Screen.height - 200, 200, 200);
				myRect1= new Rect(0, Screen.height - 500, 500, 500);
			}
			else
			{
				// Below 720 pixels the zones shrink to 300x250 at the bottom left and 142x136 at
				// the bottom right. On a 1280x600 screen, myRect is (1138, 464, 142, 136).
				myRect1= new Rect(0, Screen.height - 250, 300, 250);
				myRect= new Rect(Screen.width - 142, Screen.height - 136, 142, 136);
			}
			
            // Here only the first touch can rotate the character, and only while it moves outside
            // both zones. The test uses the touch's current point on each frame, so a drag that
            // starts inside a zone begins turning the character as soon as it leaves.
            if (Input.touchCount>0)
            {

                if (Input.GetTouch(0).phase == TouchPhase.Moved)
               {
					// Touch positions count from the bottom left; the rects count from the top left.
					Vector2 touchAt = new Vector2(Input.GetTouch(0).position.x, Screen.height - Input.GetTouch(0).position.y);
					// Example on a 1280x720 screen: a touch at (1200, 50) flips to (1200, 670),
					// which is inside myRect, so it is ignored. A touch at (640, 400) flips to
					// (640, 320), which is outside both zones, so it turns the character.
					if (!myRect.Contains(touchAt) && (!myRect1.Contains(touchAt)))
					{

	                    Touch t1 = Input.GetTouch(0);
	                   
						if(PlayerPrefs.GetInt("level") == 0)
						{
						}
	                    

	                    // The drag is scaled by frame time and then by the speed factors. A move
	                    // of 10 pixels right and 4 up in a 0.02-second frame gives (0.2, 0.08).
	                    // Rotate then turns -2 degrees about local x (0.08 times 25) and 6 degrees
	                    // about local y (0.2 times 30).
	                    Vector2 deltaPosition = Input.GetTouch(0).deltaPosition;
	                    deltaPosition.y = deltaPosition.y * Time.deltaTime;
	                    deltaPosition.x = deltaPosition.x * Time.deltaTime;

	                    // Rotate works in local space, so the pitch is applied about the
	                    // character's current x axis, which earlier yaw has already turned.
	                    transform.Rotate(-deltaPosition.y * speed1, deltaPosition.x * speed, 0);
	                    float zrotate = transform.rotation.z;
	                    if (zrotate >= 0.0f)
	                    {
	                        zrotate = 0.0f;
	                    }

					}


                }
                
            }

            // A second finger rotates the character with the same formula while the first finger
            // is held still or moving. This path has no zone test, so a first finger held inside a
            // zone still lets a second finger turn the character. If both fingers move outside the
            // zones in one frame, both rotations are applied.
            if(Input.touchCount > 1)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Stationary || Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    if (Input.GetTouch(1).phase == TouchPhase.Moved)
                    {
                        Touch t1 = Input.GetTouch(1);

                        Vector2 deltaPosition = Input.GetTouch(1).deltaPosition;
                        deltaPosition.y = deltaPosition.y * Time.deltaTime;
                        deltaPosition.x = deltaPosition.x * Time.deltaTime;

                        transform.Rotate(-deltaPosition.y * speed1, deltaPosition.x * speed, 0);
                        float zrotate = transform.rotation.z;
                        if (zrotate >= 0.0f)
                        {
                            zrotate = 0.0f;
                        }

                    }
                }
            }

          

            foreach (Touch t in Input.touches)
            {
				

            }
            

            
            // Each turn is one degree per frame about local y with no frame-time scaling, so the
            // turn rate follows the frame rate: 60 degrees per second at 60 frames per second.
            if (LeftTurn)
            {
                transform.Rotate(0, -1, 0);

            }
            if (RightTurn)
            {
                transform.Rotate(0, 1, 0);

            }
            if (RunMe)
            {
                // Moves along the character's local forward axis. At RunSpeed 1 and 0.02 seconds
                // per frame, that is 0.02 units per frame.
                transform.Translate(Vector3.forward * RunSpeed * Time.deltaTime);               

            }
        }
    }

    void OnCollisionEnter(Collision collision)
    {

        
    }
    /// <summary>
    /// Maps the entering collider's parent name to a vehicle id, stores it as the vehicle in reach
    /// and shows the drive button; unlisted names change nothing. Each entering collider needs a
    /// parent transform, because the code reads the parent's name without a check. The id is only a
    /// candidate until CarTakeClick copies it, and when two vehicles overlap, the last one entered
    /// wins.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.transform.parent.name == "FIRE_TRUCK_1")
        {
            BT_Car_Drive.enabled = true;
            // Each branch below writes the id the other handlers test for that same vehicle name.
            PlayerPrefs.SetInt("VICECITY_CurentVehicle", 1);
            

        }
        else if (other.transform.parent.name == "Car_Yellow_1")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("VICECITY_CurentVehicle", 2);
            

        }
        else if (other.transform.parent.name == "AMBULANCE_1")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("VICECITY_CurentVehicle", 3);
            

        }
        else if (other.transform.parent.name == "POLICE_CAR_1")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("VICECITY_CurentVehicle", 4);


        }
        else if (other.transform.parent.name == "Taxi_1")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("VICECITY_CurentVehicle", 5);
            

        }
        else if (other.transform.parent.name == "Car_Blue_1")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("VICECITY_CurentVehicle", 6);


        }
        else if (other.transform.parent.name == "Car_Green_1")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("VICECITY_CurentVehicle", 7);
            

        }
        else if (other.transform.parent.name == "SchoolBus_1")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("VICECITY_CurentVehicle", 8);
            

        }
        else if (other.transform.parent.name == "Tank")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("VICECITY_CurentVehicle", 9);
            

        }
        else if (other.transform.parent.name == "Bike")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("VICECITY_CurentVehicle", 10);
            

        }
        else if (other.transform.parent.name == "Spot_Bike_1")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("VICECITY_CurentVehicle", 11);
            

        }
        else if (other.transform.parent.name == "FlyingGreenCar_4")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("VICECITY_CurentVehicle", 12);
            

        }
        else if (other.transform.parent.name == "FlyingAmericanCar_4")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("VICECITY_CurentVehicle", 13);
            

        }
           

    }

    /// <summary>
    /// A listed vehicle name falls through to the shared reset below, and an unlisted one returns
    /// at once. The reset hides the drive button and sets the in-reach id back to the driven id,
    /// which is 0 on foot. So leaving one vehicle clears the candidate even if another vehicle's
    /// trigger still overlaps the character.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
            if (other.transform.parent.name == "FIRE_TRUCK_1")
            {

            }
            else if (other.transform.parent.name == "Car_Yellow_1")
            {

            }
            else if (other.transform.parent.name == "AMBULANCE_1")
            {

            }
            else if (other.transform.parent.name == "POLICE_CAR_1")
            {

            }
            else if (other.transform.parent.name == "Taxi_1")
            {

            }
            else if (other.transform.parent.name == "Car_Blue_1")
            {

            }
            else if (other.transform.parent.name == "Car_Green_1")
            {

            }
            else if (other.transform.parent.name == "SchoolBus_1")
            {

            }
            else if (other.transform.parent.name == "Tank")
            {

            }
            else if (other.transform.parent.name == "Bike")
            {

            }
            else if (other.transform.parent.name == "Spot_Bike_1")
            {

            }
            else if (other.transform.parent.name == "FlyingGreenCar_4")
            {

            }
            else if (other.transform.parent.name == "FlyingAmericanCar_4")
            {

            }
            else
            {
                return;
            }

            BT_Car_Drive.enabled = false;
            int curentcar = PlayerPrefs.GetInt("VICECITY_ChoosedVehicle");
            PlayerPrefs.SetInt("VICECITY_CurentVehicle", curentcar);

    }

    /// <summary>
    /// Acts on the driven id. With 0 it starts the on-foot run. With ids 1 to 11 it presses the
    /// accelerator, releases the brake and starts an engine sound through the BGSound on the
    /// ForSound object. Ids 1, 3, 8 and 9 get the truck sound, ids 2, 4 to 7 and 11 the car sound,
    /// and id 10 the bike sound.
    /// </summary>
    public void RunClickDown()
    {
        int currectcarid = PlayerPrefs.GetInt("VICECITY_ChoosedVehicle");
        if(currectcarid == 0)
        {
            RunMe = true;
        }
        else if (currectcarid == 1)
        {
            // Ids 1, 9, 10 and 11 set no GearMode, so ChangeGear has no effect on them; only ids 2
            // to 8 read IsReverse.
            GameObject ourcar = GameObject.Find("FIRE_TRUCK_1");
            FireTruck mycar = ourcar.GetComponent<FireTruck>();
            mycar.IsAccelator = true;
            mycar.IsBreak = false;

            // The sound object is looked up by name again on every press, so it must be active
            // under the name ForSound.
            GameObject bgsound = GameObject.Find("ForSound");
            BGSound soundme = bgsound.GetComponent<BGSound>();
            soundme.TruckEnginePlay();
        }
        else if (currectcarid == 2)
        {
            GameObject ourcar = GameObject.Find("Car_Yellow_1");
            CarYellow mycar = ourcar.GetComponent<CarYellow>();
            mycar.IsAccelator = true;
            mycar.IsBreak = false;
            // GearMode is written from IsReverse on every press: -1 after an odd number of
            // ChangeGear calls since the last CarTakeClick, otherwise 1.
            if (IsReverse)
            {
                mycar.GearMode = -1;
            }
            else
            {
                mycar.GearMode = 1;
            }


            GameObject bgsound = GameObject.Find("ForSound");
            BGSound soundme = bgsound.GetComponent<BGSound>();
            soundme.CarEnginePlay();
        }
        else if (currectcarid == 3)
        {
            GameObject ourcar = GameObject.Find("AMBULANCE_1");
            AmbulanceCar mycar = ourcar.GetComponent<AmbulanceCar>();
            mycar.IsAccelator = true;
            mycar.IsBreak = false;
            if (IsReverse)
            {
                mycar.GearMode = -1;
            }
            else
            {
                mycar.GearMode = 1;
            }


            GameObject bgsound = GameObject.Find("ForSound");
            BGSound soundme = bgsound.GetComponent<BGSound>();
            soundme.TruckEnginePlay();
        }
        else if (currectcarid == 4)
        {
            GameObject ourcar = GameObject.Find("POLICE_CAR_1");
            PoliceCar mycar = ourcar.GetComponent<PoliceCar>();
            mycar.IsAccelator = true;
            mycar.IsBreak = false;
            if (IsReverse)
            {
                mycar.GearMode = -1;
            }
            else
            {
                mycar.GearMode = 1;
            }


            GameObject bgsound = GameObject.Find("ForSound");
            BGSound soundme = bgsound.GetComponent<BGSound>();
            soundme.CarEnginePlay();
        }
        else if (currectcarid == 5)
        {
            GameObject ourcar = GameObject.Find("Taxi_1");
            Taxi mycar = ourcar.GetComponent<Taxi>();
            mycar.IsAccelator = true;
            mycar.IsBreak = false;
            if (IsReverse)
            {
                mycar.GearMode = -1;
            }
            else
            {
                mycar.GearMode = 1;
            }


            GameObject bgsound = GameObject.Find("ForSound");
            BGSound soundme = bgsound.GetComponent<BGSound>();
            soundme.CarEnginePlay();
        }
        else if (currectcarid == 6)
        {
            GameObject ourcar = GameObject.Find("Car_Blue_1");
            CarBlue mycar = ourcar.GetComponent<CarBlue>();
            mycar.IsAccelator = true;
            mycar.IsBreak = false;
            if (IsReverse)
            {
                mycar.GearMode = -1;
            }
            else
            {
                mycar.GearMode = 1;
            }


            GameObject bgsound = GameObject.Find("ForSound");
            BGSound soundme = bgsound.GetComponent<BGSound>();
            soundme.CarEnginePlay();
        }
        else if (currectcarid == 7)
        {
            GameObject ourcar = GameObject.Find("Car_Green_1");
            CarGreen mycar = ourcar.GetComponent<CarGreen>();
            mycar.IsAccelator = true;
            mycar.IsBreak = false;
            if (IsReverse)
            {
                mycar.GearMode = -1;
            }
            else
            {
                mycar.GearMode = 1;
            }


            GameObject bgsound = GameObject.Find("ForSound");
            BGSound soundme = bgsound.GetComponent<BGSound>();
            soundme.CarEnginePlay();
        }
        else if (currectcarid == 8)
        {
            GameObject ourcar = GameObject.Find("SchoolBus_1");
            Bus mycar = ourcar.GetComponent<Bus>();
            mycar.IsAccelator = true;
            mycar.IsBreak = false;
            if (IsReverse)
            {
                mycar.GearMode = -1;
            }
            else
            {
                mycar.GearMode = 1;
            }


            GameObject bgsound = GameObject.Find("ForSound");
            BGSound soundme = bgsound.GetComponent<BGSound>();
            soundme.TruckEnginePlay();
        }
        else if (currectcarid == 9)
        {
            GameObject ourcar = GameObject.Find("Tank");
            TankDrive mycar = ourcar.GetComponent<TankDrive>();
            mycar.IsAccelator = true;
            mycar.IsBreak = false;

            GameObject bgsound = GameObject.Find("ForSound");
            BGSound soundme = bgsound.GetComponent<BGSound>();
            soundme.TruckEnginePlay();
        }
        else if (currectcarid == 10)
        {
            GameObject ourcar = GameObject.Find("Bike");
            BikeDrive mycar = ourcar.GetComponent<BikeDrive>();
            mycar.IsAccelator = true;
            mycar.IsBreak = false;

            GameObject bgsound = GameObject.Find("ForSound");
            BGSound soundme = bgsound.GetComponent<BGSound>();
            soundme.BikeEnginePlay();
        }
        else if (currectcarid == 11)
        {
            GameObject ourcar = GameObject.Find("Spot_Bike_1");
            SpotBike mycar = ourcar.GetComponent<SpotBike>();
            mycar.IsAccelator = true;
            mycar.IsBreak = false;
			// TurnForward plays only on the first accelerate after a brake, as described at the
			// animcheck fields.
			if(animcheck)
			{
				ourcar.GetComponent<Animation>().CrossFade("TurnForward");
				animcheck = false;
			}
			animcheck1 = true;

			GameObject bgsound = GameObject.Find("ForSound");
			BGSound soundme = bgsound.GetComponent<BGSound>();
			soundme.CarEnginePlay();
        }

    }

    /// <summary>
    /// Releases only the accelerator and leaves the brake flag and GearMode as they are. The three
    /// engine sounds stop after the branch for every id, including 0, so releasing the run button
    /// on foot stops them as well.
    /// </summary>
    public void RunClickUp()
    {
        int currectcarid = PlayerPrefs.GetInt("VICECITY_ChoosedVehicle");
        if (currectcarid == 0)
        {
            RunMe = false;

        }
        else if (currectcarid == 1)
        {
            GameObject ourcar = GameObject.Find("FIRE_TRUCK_1");
            FireTruck mycar = ourcar.GetComponent<FireTruck>();

            mycar.IsAccelator = false;
        }
        else if (currectcarid == 2)
        {
            GameObject ourcar = GameObject.Find("Car_Yellow_1");
            CarYellow mycar = ourcar.GetComponent<CarYellow>();

            mycar.IsAccelator = false;
        }
        else if (currectcarid == 3)
        {
            GameObject ourcar = GameObject.Find("AMBULANCE_1");
            AmbulanceCar mycar = ourcar.GetComponent<AmbulanceCar>();

            mycar.IsAccelator = false;
        }
        else if (currectcarid == 4)
        {
            GameObject ourcar = GameObject.Find("POLICE_CAR_1");
            PoliceCar mycar = ourcar.GetComponent<PoliceCar>();

            mycar.IsAccelator = false;
        }
        else if (currectcarid == 5)
        {
            GameObject ourcar = GameObject.Find("Taxi_1");
            Taxi mycar = ourcar.GetComponent<Taxi>();

            mycar.IsAccelator = false;
        }
        else if (currectcarid == 6)
        {
            GameObject ourcar = GameObject.Find("Car_Blue_1");
            CarBlue mycar = ourcar.GetComponent<CarBlue>();

            mycar.IsAccelator = false;
        }
        else if (currectcarid == 7)
        {
            GameObject ourcar = GameObject.Find("Car_Green_1");
            CarGreen mycar = ourcar.GetComponent<CarGreen>();

            mycar.IsAccelator = false;
        }
        else if (currectcarid == 8)
        {
            GameObject ourcar = GameObject.Find("SchoolBus_1");
            Bus mycar = ourcar.GetComponent<Bus>();

            mycar.IsAccelator = false;
        }
        else if (currectcarid == 9)
        {
            GameObject ourcar = GameObject.Find("Tank");
            TankDrive mycar = ourcar.GetComponent<TankDrive>();

            mycar.IsAccelator = false;
        }
        else if (currectcarid == 10)
        {
            GameObject ourcar = GameObject.Find("Bike");
            BikeDrive mycar = ourcar.GetComponent<BikeDrive>();

            mycar.IsAccelator = false;
        }
        else if (currectcarid == 11)
        {
            GameObject ourcar = GameObject.Find("Spot_Bike_1");
            SpotBike mycar = ourcar.GetComponent<SpotBike>();

            mycar.IsAccelator = false;
        }

		GameObject bgsound1 = GameObject.Find("ForSound");
		BGSound soundme1 = bgsound1.GetComponent<BGSound>();
		soundme1.BikeEngineStop();
		soundme1.TruckEngineStop();
		soundme1.CarEngineStop();

    }

    /// <summary>
    /// Switches between forward and reverse. The new gear reaches the vehicle at the next
    /// RunClickDown, and CarTakeClick sets forward gear again on every entry.
    /// </summary>
    public void ChangeGear()
    {
        if (IsReverse)
        {
            IsReverse = false;
            
        }
        else
        {
            IsReverse = true;
        }
    }
    /// <summary>
    /// Switches from the character to the vehicle in reach: swaps the buttons, hides the character,
    /// retags the vehicle and hands it control through its own component.
    /// </summary>
    public void CarTakeClick()
    {
        // The driven id is stored first, so the camera's ChangeCar and the map's ChangePlayer
        // below run with the new id already in PlayerPrefs.
        int currectcar = PlayerPrefs.GetInt("VICECITY_CurentVehicle");
        PlayerPrefs.SetInt("VICECITY_ChoosedVehicle", currectcar);

        GameObject c = GameObject.Find("Main Camera");
        CamHandle cam = c.GetComponent<CamHandle>();
        cam.ChangeCar();

        GameObject mapcam = GameObject.Find("MapCamera");
        MapHandle map = mapcam.GetComponent<MapHandle>();
        map.ChangePlayer();

        BT_Car_Drive.enabled = false;
        BT_Hero_Run.enabled = true;
		Joystick.SetActive(false);
        accelrate.enabled = true;
        fireBT.enabled = false;

		jump.enabled = false;
		down.enabled = false;
		kick.enabled = false;
		punch.enabled = false;
		BikeHero.SetActive(false);
		SpotBikehero.SetActive(false);
		changeGun.SetActive(false);
        // Deactivating the character stops its Update, its triggers and any WaitForReset coroutine
        // still waiting, but this method still runs to its end. So a vehicle the character left
        // less than 30 seconds earlier is not reset by that earlier exit.
        this.gameObject.SetActive(false);
        IsHero = false;
        BT_Car_Break.enabled = true;
        // Every entry starts in forward gear.
        IsReverse = false;


       

        int currectcarid = PlayerPrefs.GetInt("VICECITY_ChoosedVehicle");
        // MapHandle.MeDrive is static and becomes true for any nonzero driven id.
        MapHandle.MeDrive = currectcarid != 0;
        if (currectcarid == 1)
        {
            GameObject ourcar = GameObject.Find("FIRE_TRUCK_1");
            // The PlayerCar tag marks the driven vehicle, and HeroTakeClick changes it to ENEMY on
            // exit.
            ourcar.tag = "PlayerCar";

            FireTruck mycar = ourcar.GetComponent<FireTruck>();
            mycar.IsDriveUser = true;
            // IsRunnable is cleared only for ids 1 to 8.
            mycar.IsRunnable = false;
            SteerWheel.enabled = true;
        }
        else if(currectcarid ==2)
        {
            GameObject ourcar = GameObject.Find("Car_Yellow_1");
            ourcar.tag = "PlayerCar";
            CarYellow mycar = ourcar.GetComponent<CarYellow>();
            mycar.IsDriveUser = true;
            SteerWheel.enabled = true;
            mycar.IsRunnable = false;
        }
        else if (currectcarid == 3)
        {
            GameObject ourcar = GameObject.Find("AMBULANCE_1");
            ourcar.tag = "PlayerCar";
            AmbulanceCar mycar = ourcar.GetComponent<AmbulanceCar>();
            mycar.IsDriveUser = true;
            SteerWheel.enabled = true;
            mycar.IsRunnable = false;
        }
        else if (currectcarid == 4)
        {
            GameObject ourcar = GameObject.Find("POLICE_CAR_1");
            ourcar.tag = "PlayerCar";
            PoliceCar mycar = ourcar.GetComponent<PoliceCar>();
            mycar.IsDriveUser = true;
            SteerWheel.enabled = true;
            mycar.IsRunnable = false;
        }
        else if (currectcarid == 5)
        {
            GameObject ourcar = GameObject.Find("Taxi_1");
            ourcar.tag = "PlayerCar";
            Taxi mycar = ourcar.GetComponent<Taxi>();
            mycar.IsDriveUser = true;
            SteerWheel.enabled = true;
            mycar.IsRunnable = false;
        }
        else if (currectcarid == 6)
        {
            GameObject ourcar = GameObject.Find("Car_Blue_1");
            ourcar.tag = "PlayerCar";
            CarBlue mycar = ourcar.GetComponent<CarBlue>();
            mycar.IsDriveUser = true;
            SteerWheel.enabled = true;
            mycar.IsRunnable = false;
        }
        else if (currectcarid == 7)
        {
            GameObject ourcar = GameObject.Find("Car_Green_1");
            ourcar.tag = "PlayerCar";
            CarGreen mycar = ourcar.GetComponent<CarGreen>();
            mycar.IsDriveUser = true;
            SteerWheel.enabled = true;
            mycar.IsRunnable = false;
        }
        else if (currectcarid == 8)
        {
            GameObject ourcar = GameObject.Find("SchoolBus_1");
            ourcar.tag = "PlayerCar";
            Bus mycar = ourcar.GetComponent<Bus>();
            mycar.IsDriveUser = true;
            SteerWheel.enabled = true;
            mycar.IsRunnable = false;
        }
        else if (currectcarid == 9)
        {
            GameObject ourcar = GameObject.Find("Tank");
            ourcar.tag = "PlayerCar";
            TankDrive mycar = ourcar.GetComponent<TankDrive>();
            mycar.IsDriveUser = true;
            SteerWheel.enabled = true;
        }
        else if (currectcarid == 10)
        {
            GameObject ourcar = GameObject.Find("Bike");
            ourcar.tag = "PlayerCar";
            BikeDrive mycar = ourcar.GetComponent<BikeDrive>();
            // Each bike branch shows its own rider figure, and id 10 also shows the left and right
            // buttons.
            BikeHero.SetActive(true);
			SpotBikehero.SetActive(false);
			SteerWheel.enabled = false;

			leftBT.enabled = true;
			RightBT.enabled = true;
            SteerWheel.enabled = true;
			mycar.IsDriveUser = true;
        }
        else if (currectcarid == 11)
        {
            GameObject ourcar = GameObject.Find("Spot_Bike_1");
            ourcar.tag = "PlayerCar";
            SpotBike mycar = ourcar.GetComponent<SpotBike>();
			BikeHero.SetActive(false);
			SpotBikehero.SetActive(true);
			SteerWheel.enabled = true;
            mycar.IsDriveUser = true;
        }
        else if (currectcarid == 12)
        {
			// The flying vehicles use RCCCarControllerV2, so this branch sets isCarStart and
			// isSteeringUnable instead of IsDriveUser and does not enable the steering wheel.
			FlyingBT.enabled = true;
            GameObject ourcar = GameObject.Find("FlyingGreenCar_4");
            ourcar.tag = "PlayerCar";
            RCCCarControllerV2 mycar = ourcar.GetComponent<RCCCarControllerV2>();
            mycar.isCarStart = true;
            mycar.isSteeringUnable = true;
        }
        else if (currectcarid == 13)
        {
			FlyingBT.enabled = true;
            GameObject ourcar = GameObject.Find("FlyingAmericanCar_4");
            ourcar.tag = "PlayerCar";
            RCCCarControllerV2 mycar = ourcar.GetComponent<RCCCarControllerV2>();
            mycar.isCarStart = true;
            mycar.isSteeringUnable = true;
        }
    }

    /// <summary>
    /// Switches from the driven vehicle back to the character. The on-foot controls are restored
    /// before the id is checked. So with a driven id of 0 or above 13, they change, and the method
    /// then returns without touching PlayerPrefs, the cameras or IsHero.
    /// </summary>
    public void HeroTakeClick()
    {

        int currectcarid = PlayerPrefs.GetInt("VICECITY_ChoosedVehicle");
		Joystick.SetActive(true);
        SteerWheel.enabled = false;
        accelrate.enabled = false;
		

		BikeHero.SetActive(false);
		SpotBikehero.SetActive(false);
        fireBT.enabled = true;


		jump.enabled = true;
		down.enabled = true;
		kick.enabled = true;
		punch.enabled = true;		
		leftBT.enabled = false;
		RightBT.enabled = false;
		changeGun.SetActive(true);

        if (currectcarid == 1)
        {
			BikeHero.SetActive(false);
			SpotBikehero.SetActive(false);

            GameObject ourVehicle = GameObject.Find("FIRE_TRUCK_1");
            // On exit the vehicle's tag changes from PlayerCar to ENEMY.
            ourVehicle.tag = "ENEMY";
            // The character goes to the vehicle's x, 2 units further along world z and the fixed
            // height -6.8303, facing the vehicle's rotation. A vehicle at (10, 0, 40) puts it at
            // (10, -6.8303, 42). Placing it before SetActive(true) means it is already there when
            // it becomes active.
            transform.position = new Vector3(ourVehicle.transform.position.x, -6.8303f, ourVehicle.transform.position.z + 2.0f);
            transform.rotation = ourVehicle.transform.rotation;
            this.gameObject.SetActive(true);
            // Started once the hero is active again: the engine starts no coroutine on an inactive
            // object, and this handler runs while the hero is hidden.
            StartCoroutine(WaitForReset());
            FireTruck mycar = ourVehicle.GetComponent<FireTruck>();
            mycar.IsDriveUser = false;
            MapHandle.MeDrive = false;
        }
        else if(currectcarid == 2)
        {
            GameObject ourcar = GameObject.Find("Car_Yellow_1");
            ourcar.tag = "ENEMY";
            transform.position = new Vector3(ourcar.transform.position.x, -6.8303f, ourcar.transform.position.z + 2.0f);
            transform.rotation = ourcar.transform.rotation;
            this.gameObject.SetActive(true);
            // Each vehicle id 2 to 11 has its own reset coroutine, with the same 30-second wait
            // and the same check.
            StartCoroutine(WaitForReset2());
            CarYellow mycar = ourcar.GetComponent<CarYellow>();
            mycar.IsDriveUser = false;
            MapHandle.MeDrive = false;
        }
        else if (currectcarid == 3)
        {
            GameObject ourcar = GameObject.Find("AMBULANCE_1");
            ourcar.tag = "ENEMY";
            transform.position = new Vector3(ourcar.transform.position.x, -6.8303f, ourcar.transform.position.z + 2.0f);
            transform.rotation = ourcar.transform.rotation;
            this.gameObject.SetActive(true);
            StartCoroutine(WaitForReset3());
            AmbulanceCar mycar = ourcar.GetComponent<AmbulanceCar>();
            mycar.IsDriveUser = false;
            MapHandle.MeDrive = false;
        }
        else if (currectcarid == 4)
        {
            GameObject ourcar = GameObject.Find("POLICE_CAR_1");
            ourcar.tag = "ENEMY";
            transform.position = new Vector3(ourcar.transform.position.x, -6.8303f, ourcar.transform.position.z + 2.0f);
            transform.rotation = ourcar.transform.rotation;
            this.gameObject.SetActive(true);
            StartCoroutine(WaitForReset4());
            PoliceCar mycar = ourcar.GetComponent<PoliceCar>();
            mycar.IsDriveUser = false;
            MapHandle.MeDrive = false;
        }
        else if (currectcarid == 5)
        {
            GameObject ourcar = GameObject.Find("Taxi_1");
            ourcar.tag = "ENEMY";
            transform.position = new Vector3(ourcar.transform.position.x, -6.8303f, ourcar.transform.position.z + 2.0f);
            transform.rotation = ourcar.transform.rotation;
            this.gameObject.SetActive(true);
            StartCoroutine(WaitForReset5());
            Taxi mycar = ourcar.GetComponent<Taxi>();
            mycar.IsDriveUser = false;
            MapHandle.MeDrive = false;
        }
        else if (currectcarid == 6)
        {
            GameObject ourcar = GameObject.Find("Car_Blue_1");
            ourcar.tag = "ENEMY";
            transform.position = new Vector3(ourcar.transform.position.x, -6.8303f, ourcar.transform.position.z + 2.0f);
            transform.rotation = ourcar.transform.rotation;
            this.gameObject.SetActive(true);
            StartCoroutine(WaitForReset6());
            CarBlue mycar = ourcar.GetComponent<CarBlue>();
            mycar.IsDriveUser = false;
            MapHandle.MeDrive = false;
        }
        else if (currectcarid == 7)
        {
            GameObject ourcar = GameObject.Find("Car_Green_1");
            ourcar.tag = "ENEMY";
            transform.position = new Vector3(ourcar.transform.position.x, -6.8303f, ourcar.transform.position.z + 2.0f);
            transform.rotation = ourcar.transform.rotation;
            this.gameObject.SetActive(true);
            StartCoroutine(WaitForReset7());
            CarGreen mycar = ourcar.GetComponent<CarGreen>();
            mycar.IsDriveUser = false;
            MapHandle.MeDrive = false;
        }
        else if (currectcarid == 8)
        {
            GameObject ourcar = GameObject.Find("SchoolBus_1");
            ourcar.tag = "ENEMY";
            transform.position = new Vector3(ourcar.transform.position.x, -6.8303f, ourcar.transform.position.z + 2.0f);
            transform.rotation = ourcar.transform.rotation;
            this.gameObject.SetActive(true);
            StartCoroutine(WaitForReset8());
            Bus mycar = ourcar.GetComponent<Bus>();
            mycar.IsDriveUser = false;
            MapHandle.MeDrive = false;
        }
        else if (currectcarid == 9)
        {
            GameObject ourcar = GameObject.Find("Tank");
            ourcar.tag = "ENEMY";
            transform.position = new Vector3(ourcar.transform.position.x, -6.8303f, ourcar.transform.position.z + 2.0f);
            transform.rotation = ourcar.transform.rotation;
            this.gameObject.SetActive(true);
            StartCoroutine(WaitForReset9());
            TankDrive mycar = ourcar.GetComponent<TankDrive>();
            mycar.IsDriveUser = false;
            MapHandle.MeDrive = false;
        }
        else if (currectcarid == 10)
        {
            GameObject ourcar = GameObject.Find("Bike");
            ourcar.tag = "ENEMY";
            BikeDrive mycar = ourcar.GetComponent<BikeDrive>();
            mycar.IsDriveUser = false;
            transform.position = new Vector3(ourcar.transform.position.x, -6.8303f, ourcar.transform.position.z + 2.0f);
            transform.rotation = ourcar.transform.rotation;
            this.gameObject.SetActive(true);
            StartCoroutine(WaitForReset10());
            MapHandle.MeDrive = false;
        }
        else if (currectcarid == 11)
        {
            GameObject ourcar = GameObject.Find("Spot_Bike_1");
            ourcar.tag = "ENEMY";
            SpotBike mycar = ourcar.GetComponent<SpotBike>();
            mycar.IsDriveUser = false;
            transform.position = new Vector3(ourcar.transform.position.x, -6.8303f, ourcar.transform.position.z + 2.0f);
            transform.rotation = ourcar.transform.rotation;
            this.gameObject.SetActive(true);
            StartCoroutine(WaitForReset11());
            MapHandle.MeDrive = false;
        }
        else if (currectcarid == 12)
        {
			// Clearing isCarStart and isSteeringUnable reverses what CarTakeClick set for this
			// vehicle, and FlyingBT is hidden again.
			FlyingBT.enabled = false;
            GameObject ourcar = GameObject.Find("FlyingGreenCar_4");
            RCCCarControllerV2 mycar = ourcar.GetComponent<RCCCarControllerV2>();
			ourcar.tag = "ENEMY";
            mycar.isCarStart = false;
            mycar.isSteeringUnable = false;
            transform.position = new Vector3(ourcar.transform.position.x, -6.8303f, ourcar.transform.position.z + 2.0f);
            transform.rotation = ourcar.transform.rotation;
            this.gameObject.SetActive(true);
            MapHandle.MeDrive = false;
        }
        else if (currectcarid == 13)
        {
			FlyingBT.enabled = false;
            GameObject ourcar = GameObject.Find("FlyingAmericanCar_4");
            RCCCarControllerV2 mycar = ourcar.GetComponent<RCCCarControllerV2>();
			ourcar.tag = "ENEMY";
            mycar.isCarStart = false;
            mycar.isSteeringUnable = false;
            transform.position = new Vector3(ourcar.transform.position.x, -6.8303f, ourcar.transform.position.z + 2.0f);
            transform.rotation = ourcar.transform.rotation;
            this.gameObject.SetActive(true);
            MapHandle.MeDrive = false;
        }
        else
        {
            return;
        }

        // Both keys go back to 0, so every handler that reads VICECITY_ChoosedVehicle treats the
        // player as on foot again.
        PlayerPrefs.SetInt("VICECITY_ChoosedVehicle", 0);
        PlayerPrefs.SetInt("VICECITY_CurentVehicle", 0);

        // These calls run after the keys are reset, so the camera and the map switch with the
        // on-foot id stored.
        GameObject c = GameObject.Find("Main Camera");
        CamHandle cam = c.GetComponent<CamHandle>();
        cam.ChangeCar();

        GameObject mapcam = GameObject.Find("MapCamera");
        MapHandle map = mapcam.GetComponent<MapHandle>();
        map.ChangePlayer();

        BT_Hero_Run.enabled = false;
        BT_Car_Drive.enabled = false;
        BT_Car_Break.enabled = false;
        // Turns Update's input handling back on.
        IsHero = true;
        
    }



   
    /// <summary>
    /// Presses the brake and releases the accelerator on the driven vehicle for ids 1 to 11; with
    /// id 0 nothing happens.
    /// </summary>
    public void BreakOn()
    {
        int currectcarid = PlayerPrefs.GetInt("VICECITY_ChoosedVehicle");

        if (currectcarid == 1)
        {
            GameObject ourcar = GameObject.Find("FIRE_TRUCK_1");
            FireTruck mycar = ourcar.GetComponent<FireTruck>();
            mycar.IsBreak = true;
            mycar.IsAccelator = false;
        }
        else if (currectcarid == 2)
        {
            GameObject ourcar = GameObject.Find("Car_Yellow_1");
            CarYellow mycar = ourcar.GetComponent<CarYellow>();
            mycar.IsBreak = true;
            mycar.IsAccelator = false;
        }
        else if (currectcarid == 3)
        {
            GameObject ourcar = GameObject.Find("AMBULANCE_1");
            AmbulanceCar mycar = ourcar.GetComponent<AmbulanceCar>();
            mycar.IsBreak = true;
            mycar.IsAccelator = false;
        }
        else if (currectcarid == 4)
        {
            GameObject ourcar = GameObject.Find("POLICE_CAR_1");
            PoliceCar mycar = ourcar.GetComponent<PoliceCar>();
            mycar.IsBreak = true;
            mycar.IsAccelator = false;
        }
        else if (currectcarid == 5)
        {
            GameObject ourcar = GameObject.Find("Taxi_1");
            Taxi mycar = ourcar.GetComponent<Taxi>();
            mycar.IsBreak = true;
            mycar.IsAccelator = false;
        }
        else if (currectcarid == 6)
        {
            GameObject ourcar = GameObject.Find("Car_Blue_1");
            CarBlue mycar = ourcar.GetComponent<CarBlue>();
            mycar.IsBreak = true;
            mycar.IsAccelator = false;
        }
        else if (currectcarid == 7)
        {
            GameObject ourcar = GameObject.Find("Car_Green_1");
            CarGreen mycar = ourcar.GetComponent<CarGreen>();
            mycar.IsBreak = true;
            mycar.IsAccelator = false;
        }
        else if (currectcarid == 8)
        {
            GameObject ourcar = GameObject.Find("SchoolBus_1");
            Bus mycar = ourcar.GetComponent<Bus>();
            mycar.IsBreak = true;
            mycar.IsAccelator = false;
        }
        else if (currectcarid == 9)
        {
            GameObject ourcar = GameObject.Find("Tank");
            TankDrive mycar = ourcar.GetComponent<TankDrive>();
            mycar.IsBreak = true;
            mycar.IsAccelator = false;
        }
        else if (currectcarid == 10)
        {
            GameObject ourcar = GameObject.Find("Bike");
            BikeDrive mycar = ourcar.GetComponent<BikeDrive>();
            mycar.IsBreak = true;
            mycar.IsAccelator = false;
        }
        else if (currectcarid == 11)
        {
            GameObject ourcar = GameObject.Find("Spot_Bike_1");
            SpotBike mycar = ourcar.GetComponent<SpotBike>();
            mycar.IsBreak = true;
            mycar.IsAccelator = false;
			// Sets up TurnForward for the next accelerator press and plays TurnBack once per brake
			// cycle.
			animcheck = true;
			if (animcheck1)
			{
				ourcar.GetComponent<Animation>().CrossFade("TurnBack");
				animcheck1 = false;
			}
        }

	
    }

    /// <summary>
    /// Releases only the brake. The accelerator stays off until the next RunClickDown, because
    /// BreakOn cleared it.
    /// </summary>
    public void BreakOff()
    {
        int currectcarid = PlayerPrefs.GetInt("VICECITY_ChoosedVehicle");

        if (currectcarid == 1)
        {
            GameObject ourcar = GameObject.Find("FIRE_TRUCK_1");
            FireTruck mycar = ourcar.GetComponent<FireTruck>();
            mycar.IsBreak = false;
        }
        else if (currectcarid == 2)
        {
            GameObject ourcar = GameObject.Find("Car_Yellow_1");
            CarYellow mycar = ourcar.GetComponent<CarYellow>();
            mycar.IsBreak = false;
        }
        else if (currectcarid == 3)
        {
            GameObject ourcar = GameObject.Find("AMBULANCE_1");
            AmbulanceCar mycar = ourcar.GetComponent<AmbulanceCar>();
            mycar.IsBreak = false;

        }
        else if (currectcarid == 4)
        {
            GameObject ourcar = GameObject.Find("POLICE_CAR_1");
            PoliceCar mycar = ourcar.GetComponent<PoliceCar>();
            mycar.IsBreak = false;

        }
        else if (currectcarid == 5)
        {
            GameObject ourcar = GameObject.Find("Taxi_1");
            Taxi mycar = ourcar.GetComponent<Taxi>();
            mycar.IsBreak = false;
        }
        else if (currectcarid == 6)
        {
            GameObject ourcar = GameObject.Find("Car_Blue_1");
            CarBlue mycar = ourcar.GetComponent<CarBlue>();
            mycar.IsBreak = false;
        }
        else if (currectcarid == 7)
        {
            GameObject ourcar = GameObject.Find("Car_Green_1");
            CarGreen mycar = ourcar.GetComponent<CarGreen>();
            mycar.IsBreak = false;
        }
        else if (currectcarid == 8)
        {
            GameObject ourcar = GameObject.Find("SchoolBus_1");
            Bus mycar = ourcar.GetComponent<Bus>();
            mycar.IsBreak = false;
        }
        else if (currectcarid == 9)
        {
            GameObject ourcar = GameObject.Find("Tank");
            TankDrive mycar = ourcar.GetComponent<TankDrive>();
            mycar.IsBreak = false;
        }
        else if (currectcarid == 10)
        {
            GameObject ourcar = GameObject.Find("Bike");
            BikeDrive mycar = ourcar.GetComponent<BikeDrive>();
            mycar.IsBreak = false;
        }
        else if (currectcarid == 11)
        {
            GameObject ourcar = GameObject.Find("Spot_Bike_1");
            SpotBike mycar = ourcar.GetComponent<SpotBike>();
            mycar.IsBreak = false;
        }

    }



    /// <summary>
    /// Waits a while after we leave the vehicle, then resets it
    /// unless we have got back in
    /// </summary>
    IEnumerator WaitForReset()
    {
        // WaitForSeconds counts scaled time, so setting Time.timeScale to 0 also holds this
        // countdown.
        yield return new WaitForSeconds(30);
        // The vehicle is found by name again after the wait. Of the reset coroutines, only this
        // one clears AheadPlayer, and it does so whether or not it resets the vehicle.
        GameObject fire = GameObject.Find("FIRE_TRUCK_1");
        FireTruck mycar = fire.GetComponent<FireTruck>();
        mycar.AheadPlayer = false;
        if (!mycar.IsDriveUser)
        {
            mycar.ResetMe();
        }


    }

    /// <summary>
    /// Same wait and check as WaitForReset, for Car_Yellow_1, without touching AheadPlayer.
    /// </summary>
    IEnumerator WaitForReset2()
    {
        yield return new WaitForSeconds(30);
        GameObject fire = GameObject.Find("Car_Yellow_1");
        CarYellow mycar = fire.GetComponent<CarYellow>();
        if (!mycar.IsDriveUser)
        {
            mycar.ResetMe();
        }

    }

    IEnumerator WaitForReset3()
    {
        yield return new WaitForSeconds(30);
        GameObject fire = GameObject.Find("AMBULANCE_1");
        AmbulanceCar mycar = fire.GetComponent<AmbulanceCar>();
        if (!mycar.IsDriveUser)
        {
            mycar.ResetMe();
        }


    }

    IEnumerator WaitForReset4()
    {
        yield return new WaitForSeconds(30);
        GameObject fire = GameObject.Find("POLICE_CAR_1");
        PoliceCar mycar = fire.GetComponent<PoliceCar>();
        if (!mycar.IsDriveUser)
        {
            mycar.ResetMe();
        }


    }

    IEnumerator WaitForReset5()
    {
        yield return new WaitForSeconds(30);
        GameObject fire = GameObject.Find("Taxi_1");
        Taxi mycar = fire.GetComponent<Taxi>();
        if (!mycar.IsDriveUser)
        {
            mycar.ResetMe();
        }


    }

    IEnumerator WaitForReset6()
    {
        yield return new WaitForSeconds(30);
        GameObject fire = GameObject.Find("Car_Blue_1");
        CarBlue mycar = fire.GetComponent<CarBlue>();
        if (!mycar.IsDriveUser)
        {
            mycar.ResetMe();
        }


    }

    IEnumerator WaitForReset7()
    {
        yield return new WaitForSeconds(30);
        GameObject fire = GameObject.Find("Car_Green_1");
        CarGreen mycar = fire.GetComponent<CarGreen>();
        if (!mycar.IsDriveUser)
        {
            mycar.ResetMe();
        }


    }

    IEnumerator WaitForReset8()
    {
        yield return new WaitForSeconds(30);
        GameObject fire = GameObject.Find("SchoolBus_1");
        Bus mycar = fire.GetComponent<Bus>();
        if (!mycar.IsDriveUser)
        {
            mycar.ResetMe();
        }


    }

    IEnumerator WaitForReset9()
    {
        yield return new WaitForSeconds(30);
        GameObject fire = GameObject.Find("Tank");
        TankDrive mycar = fire.GetComponent<TankDrive>();
        if (!mycar.IsDriveUser)
        {
            mycar.ResetMe();
        }


    }
    /// <summary>
    /// Bike, id 10, which HeroTakeClick starts after it has already cleared IsDriveUser.
    /// </summary>
    IEnumerator WaitForReset10()
    {
        yield return new WaitForSeconds(30);
        GameObject fire = GameObject.Find("Bike");
        BikeDrive mycar = fire.GetComponent<BikeDrive>();
        if (!mycar.IsDriveUser)
        {
            mycar.ResetMe();
        }


    }

    /// <summary>
    /// Spot_Bike_1, id 11, the last vehicle with a reset coroutine.
    /// </summary>
    IEnumerator WaitForReset11()
    {
        yield return new WaitForSeconds(30);
        GameObject fire = GameObject.Find("Spot_Bike_1");
        SpotBike mycar = fire.GetComponent<SpotBike>();
        if (!mycar.IsDriveUser)
        {
            mycar.ResetMe();
        }


    }

}
