using UnityEngine;

/// <summary>
/// Flying car: PlaneTakeClick switches it between the road and the air. Taking off turns gravity
/// off and raises it by FlyHeight; the next click lowers it by that height and turns gravity on.
/// </summary>
public class DriveMe : MonoBehaviour {

	public float FlyHeight = 5f;
	public bool IsFlying;

	public void PlaneTakeClick ()
	{
		IsFlying = !IsFlying;
		GetComponent<Rigidbody>().useGravity = !IsFlying;
		transform.position = transform.position + Vector3.up * (IsFlying ? FlyHeight : -FlyHeight);
	}
}
