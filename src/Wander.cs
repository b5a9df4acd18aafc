/*
 * Moves the object forward at a fixed 0.5 units per second while easing its yaw toward a random
 * heading. A new heading is picked every directionChangeInterval seconds, within maxHeadingChange
 * of the previous one.
 */
using System.Collections;
using UnityEngine;


public class Wander : MonoBehaviour
{

	private float heading;
	private Vector3 targetRotation;
	public float speed = 5.0f;
	public float directionChangeInterval = 1;
	public float maxHeadingChange = 30;

	void Awake () {
		heading = Random.Range(0, 360);
		transform.eulerAngles = new Vector3(0, heading, 0);
		StartCoroutine(NewHeading());
	}

	void Update () {
		// directionChangeInterval also sets how fast the rotation eases toward the target.
		transform.eulerAngles = Vector3.Slerp(transform.eulerAngles, targetRotation, Time.deltaTime * directionChangeInterval);
		transform.Translate(Vector3.forward * 0.5f * Time.deltaTime);
	}

	IEnumerator NewHeading () {
		while (true) {
			NewHeadingRoutine();
			yield return new WaitForSeconds(directionChangeInterval);
		}
	}

	void NewHeadingRoutine () {
		// Both bounds are clamped to 0–360. With heading 10 and a change of 30 the range is 0 to
		// 40, not −20 to 40.
		var floor = Mathf.Clamp(heading - maxHeadingChange, 0, 360);
		var ceil  = Mathf.Clamp(heading + maxHeadingChange, 0, 360);
		heading = Random.Range(floor, ceil);
		targetRotation = new Vector3(0, heading, 0);
	}

}
