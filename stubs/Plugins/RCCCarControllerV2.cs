// Stand-in for the outside car-physics controller on the flying cars (a plug-in outside this
// project). It keeps the two flags the scripts set; there is no physics.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {

	public bool isCarStart;
	public bool isSteeringUnable;
}
