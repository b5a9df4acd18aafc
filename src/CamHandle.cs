/*
 * Keeps a third-person camera trailing a chosen scene object. Start zeroes both vehicle keys in
 * PlayerPrefs and calls ChangeCar. ChangeCar reads VICECITY_ChoosedVehicle and sets the shared
 * fields: target, follow distance, height, look mode, and which of the two cameras is enabled.
 * Each LateUpdate uses those fields to ease this object's yaw and height toward the target and aim
 * at it.
 */
using UnityEngine;

public class CamHandle : MonoBehaviour
{
	public Camera PlayerCam;
	public Camera NormalCam;
	public float distance = 6.4f;
	public float height = 1.4f;
	/// <summary>
	/// Smoothing rates are scaled by Time.deltaTime; at 60 fps, rotation closes 3/60 = 5% of the
	/// remaining gap per frame and height about 3.3%.
	/// </summary>
	float rotationDamping = 3.0f;
	float heightDamping = 2.0f;
	private Transform	car;
	/// <summary>
	/// True aims at the target's pivot; false (set only for index 10) aims 0.32 units above it.
	/// </summary>
	private bool		checklook;
	/// <summary>
	/// Degrees added to the target's yaw when choosing the trailing direction.
	/// </summary>
	private int			angleOffset;

	void Start ()
	{
		// Both keys are reset before ChangeCar reads one, so play always starts on MainPlayer with
		// the inspector distance and height.
		PlayerPrefs.SetInt ("VICECITY_CurentVehicle", 0);
		PlayerPrefs.SetInt ("VICECITY_ChoosedVehicle", 0);
		ChangeCar();
	}

	void FixedUpdate ()
	{


	}

	void LateUpdate ()
	{
		// There is nothing to follow until ChangeCar has found a target.
		if (!car)
			return;

		float wantedRotationAngle = car.eulerAngles.y+angleOffset;
		float wantedHeight = car.position.y + height;

		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;

		// LerpAngle goes the short way around the 0/360 wrap, so a yaw of 350 easing toward 10
		// passes through 360 rather than 180.
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);

		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);

		// Position is rebuilt from the target each frame: step distance units back along the
		// smoothed yaw only, then replace y with the smoothed height, so target pitch and roll
		// never tilt the camera; yaw 0 with distance 1.4 sits 1.4 units toward -z.
		transform.position = car.position;
		transform.position -= currentRotation * Vector3.forward * distance;

		transform.position = new Vector3 (transform.position.x, currentHeight, transform.position.z);

		if (checklook)
			transform.LookAt (car);
		else {
			Vector3 pos = new Vector3 (car.transform.position.x, car.transform.position.y + 0.32f, car.transform.position.z);
			transform.LookAt (pos);
		}
	}

	/// <summary>
	/// Reads the chosen index 0 to 13; other values leave target and settings unchanged. Index 0
	/// keeps the last distance and height, and 12 and 13 keep the last angleOffset.
	/// </summary>
	public void ChangeCar ()
	{
		// A missing key reads as 0, which selects MainPlayer.
		int selectcar = PlayerPrefs.GetInt ("VICECITY_ChoosedVehicle");
		if (selectcar == 0) {
			checklook = true;
			// A leading slash makes Find search root objects only; if none has this name, Find
			// returns null and the .transform access throws.
			car = transform.Find ("/MainPlayer").transform;
			// Index 0 uses PlayerCam; every other index disables it and enables NormalCam.
			PlayerCam.enabled = true;
			NormalCam.enabled = false;
			angleOffset = 0;
		} else if (selectcar == 1) {
			checklook = true;
			car = transform.Find ("/FIRE_TRUCK_1").transform;
			distance = 1.4f;
			height = 0.65f;
			PlayerCam.enabled = false;
			NormalCam.enabled = true;
			angleOffset = 0;
		} else if (selectcar == 2) {
			checklook = true;
			car = transform.Find ("/Car_Yellow_1").transform;
			distance = 1.4f;
			height = 0.65f;
			PlayerCam.enabled = false;
			NormalCam.enabled = true;
			angleOffset = 0;
		} else if (selectcar == 3) {
			checklook = true;
			car = transform.Find ("/AMBULANCE_1").transform;
			distance = 1.4f;
			height = 0.65f;
			PlayerCam.enabled = false;
			NormalCam.enabled = true;
			angleOffset = 0;
		} else if (selectcar == 4) {
			checklook = true;
			car = transform.Find ("/POLICE_CAR_1").transform;
			distance = 1.4f;
			height = 0.65f;
			PlayerCam.enabled = false;
			NormalCam.enabled = true;
			angleOffset = 0;
		} else if (selectcar == 5) {
			checklook = true;
			car = transform.Find ("/Taxi_1").transform;
			distance = 1.4f;
			height = 0.65f;
			PlayerCam.enabled = false;
			NormalCam.enabled = true;
			angleOffset = 0;
		} else if (selectcar == 6) {
			checklook = true;
			car = transform.Find ("/Car_Blue_1").transform;
			distance = 1.4f;
			height = 0.65f;
			PlayerCam.enabled = false;
			NormalCam.enabled = true;
			angleOffset = 0;
		} else if (selectcar == 7) {
			checklook = true;
			car = transform.Find ("/Car_Green_1").transform;
			distance = 1.4f;
			height = 0.65f;
			PlayerCam.enabled = false;
			NormalCam.enabled = true;
			angleOffset = 0;
		} else if (selectcar == 8) {
			checklook = true;
			car = transform.Find ("/SchoolBus_1").transform;
			distance = 1.4f;
			height = 0.65f;
			PlayerCam.enabled = false;
			NormalCam.enabled = true;
			angleOffset = 0;
		} else if (selectcar == 9) {
			checklook = true;
			car = transform.Find ("/Tank").transform;
			distance = 1.4f;
			height = 0.65f;
			PlayerCam.enabled = false;
			NormalCam.enabled = true;
			angleOffset = 0;
		} else if (selectcar == 10) {
			checklook = false;
			// Indices 10 to 13 also reset NormalCam to an identity rotation.
			NormalCam.transform.rotation = Quaternion.Euler (0,0, 0);
			car = transform.Find ("/Bike").transform;
			distance = 0.7f;
			height = 0.45f;
			PlayerCam.enabled = false;
			NormalCam.enabled = true;
			angleOffset = 0;
		} else if (selectcar == 11) {
			checklook = true;
			NormalCam.transform.rotation = Quaternion.Euler (0,0, 0);
			car = transform.Find ("/Spot_Bike_1").transform;
			distance = 0.9f;
			height = 0.35f;
			PlayerCam.enabled = false;
			NormalCam.enabled = true;
			angleOffset = 0;
		} else if (selectcar == 12) {
			checklook = true;
			NormalCam.transform.rotation = Quaternion.Euler (0,0, 0);
			car = transform.Find ("/FlyingGreenCar_4").transform;
			distance = 1.4f;
			height = 0.65f;
			PlayerCam.enabled = false;
			NormalCam.enabled = true;
		} else if (selectcar == 13) {
			checklook = true;
			NormalCam.transform.rotation = Quaternion.Euler (0,0, 0);
			car = transform.Find ("/FlyingAmericanCar_4").transform;
			distance = 1.4f;
			height = 0.65f;
			PlayerCam.enabled = false;
			NormalCam.enabled = true;
		}
	}

}
