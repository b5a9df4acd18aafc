using UnityEngine;

/// <summary>
/// The helicopter. check counts rocket hits, shared by every rocket; it starts at 0 when the helicopter wakes.
/// </summary>
public class Helicopter : MonoBehaviour {

	public static int check;

	void Awake()
	{
		check = 0;
	}
}
