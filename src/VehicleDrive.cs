using UnityEngine;

/// <summary>
/// Shared driving for the vehicle scripts. While IsDriveUser is set the vehicle moves along its own
/// forward axis: the accelerator raises its speed toward TopSpeed in the direction of GearMode
/// (1 forward, -1 reverse), the brake brings it to rest, and with neither it coasts at the speed it
/// has. ResetMe puts it back where it stood when the scene started.
/// </summary>
public class VehicleDrive : MonoBehaviour {

	public bool IsAccelator;
	public bool IsBreak;
	public bool IsDriveUser;
	public bool IsRunnable;
	public int GearMode = 1;
	public float TopSpeed = 10f;
	public float Acceleration = 4f;
	public float BrakePower = 8f;
	public float Speed;

	Vector3 startPosition;
	Quaternion startRotation;

	void Awake ()
	{
		startPosition = transform.position;
		startRotation = transform.rotation;
	}

	protected virtual void Update ()
	{
		if (!IsDriveUser)
			return;
		if (IsAccelator)
			Speed = Mathf.MoveTowards(Speed, TopSpeed * GearMode, Acceleration * Time.deltaTime);
		else if (IsBreak)
			Speed = Mathf.MoveTowards(Speed, 0f, BrakePower * Time.deltaTime);
		transform.Translate(Vector3.forward * Speed * Time.deltaTime);
	}

	public void ResetMe ()
	{
		transform.position = startPosition;
		transform.rotation = startRotation;
		Speed = 0f;
		IsAccelator = false;
		IsBreak = false;
	}
}
