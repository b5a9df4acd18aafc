using UnityEngine;

/// <summary>
/// The helicopter. check counts rocket hits, shared by every rocket.
/// </summary>
public class Helicopter : MonoBehaviour {

	public static int check;
}
