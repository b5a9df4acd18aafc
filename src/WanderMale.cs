/*
 * Moves a character in a slow random wander on the ground plane. Awake picks a random facing and
 * starts NewHeading. Every directionChangeInterval seconds, NewHeading picks a new target heading
 * near the current one, while Update turns toward it and walks forward.
 */
using UnityEngine;
using System.Collections;

public class WanderMale : MonoBehaviour {
	
	public float speed = 0.3f;
	/// <summary>
	/// Serves two roles: the seconds between heading changes, and the turn-rate factor in Update.
	/// </summary>
	public float directionChangeInterval =1;
	public float maxHeadingChange = 30;
	
	float heading;
	Vector3 targetRotation;
	
	void Awake()
	{
		heading = Random.Range(0,360);
		transform.eulerAngles = new Vector3(0,heading,0);
		
		StartCoroutine(NewHeading());
	}
	
	void Update()
	{
		// Turning uses Slerp over the Euler angle vectors, with t =
		// deltaTime*directionChangeInterval.
		transform.eulerAngles = Vector3.Slerp(transform.eulerAngles,targetRotation,Time.deltaTime*directionChangeInterval);
		transform.Translate(Vector3.forward*speed*Time.deltaTime);
	}
	
	IEnumerator NewHeading()
	{
		while(true)
		{
			NewHeadingRoutine();
			// Disabling the component stops Update but not this coroutine, so the heading keeps
			// changing and the character turns toward the newest target once enabled again.
			yield return new WaitForSeconds(directionChangeInterval);
		}
	}
	
	void NewHeadingRoutine()
	{
		// The window is clamped to 0..360, not wrapped. Example: heading 10 with a 30 change gives
		// floor = clamp(-20) = 0 and ceil = 40, so the next heading falls in 0..40.
		var floor = Mathf.Clamp(heading - maxHeadingChange , 0, 360);
		var ceil  = Mathf.Clamp(heading + maxHeadingChange , 0, 360);
		heading = Random.Range(floor, ceil);
		targetRotation = new Vector3( 0 , heading , 0);
	}
}
