// Stand-in for the on-screen joystick (a plug-in outside this project). touch1 is true while the
// joystick is held, which the host's "stick" command sets.
using UnityEngine;

public class CNAbstractController : MonoBehaviour {

	public static bool touch1;
}
