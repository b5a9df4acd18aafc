/*
 * Moves the object forward at speed while its yaw drifts. Every directionChangeInterval seconds a
 * new heading is picked within maxHeadingChange of the last one, and Update eases toward it.
 */
using System.Collections;
using UnityEngine;


public class WanderGirl : MonoBehaviour {
    public float speed = 0.5f;
    public float directionChangeInterval = 1f;
    public float maxHeadingChange = 30f;	
	private	float heading;
	private Vector3 targetRotation;
	
	void Awake ()
	{
		heading = Random.Range(0, 360);
		transform.eulerAngles = new Vector3(0, heading, 0);
		StartCoroutine(NewHeading());
	}

	void Update ()
	{
		// directionChangeInterval also scales the easing rate, so longer intervals turn faster.
		transform.eulerAngles = Vector3.Slerp(transform.eulerAngles, targetRotation, Time.deltaTime * directionChangeInterval);
        transform.Translate(Vector3.forward * speed * Time.deltaTime);
	}

	IEnumerator NewHeading ()
	{
		while (true) {
			NewHeadingRoutine();
			yield return new WaitForSeconds(directionChangeInterval);
		}
	}

	void NewHeadingRoutine ()
	{
		// Clamping to 0 to 360 stops headings from wrapping: at a heading of 10 with a change of
		// 30, the range is 0 to 40.
		var floor = Mathf.Clamp(heading - maxHeadingChange, 0f, 360f);
		var ceil  = Mathf.Clamp(heading + maxHeadingChange, 0f, 360f);
		heading = Random.Range(floor, ceil);
		targetRotation = new Vector3(0, heading, 0);
	}	
}
