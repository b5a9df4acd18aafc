using UnityEngine;

/// <summary>
/// The bike also turns about its up axis by UserSteer degrees a second while it moves.
/// </summary>
public class BikeDrive : VehicleDrive {

	public float UserSteer;

	protected override void Update ()
	{
		base.Update();
		if (IsDriveUser && Speed != 0f)
			transform.Rotate(0, UserSteer * Time.deltaTime, 0);
	}
}
