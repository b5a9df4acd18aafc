/*
 * Runs a character's fight with the player. OnTriggerEnter rolls ratio, and a roll of 8 or 9
 * starts a looping punch coroutine. OnTriggerStay then takes one of two branches: it turns on the
 * right-hand bone's collider, faces the player and stops wandering, or it turns that collider off
 * and restarts the run coroutine. OnTriggerExit stops the punching, and if the punch branch ran
 * (check), it returns the character to walking. The hand collider is reached by a hierarchy path
 * built once in Start.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GreenMaleFightControl : MonoBehaviour {
	public int ratio;
	
	public float MaleHealth;
	bool check;
	public Scrollbar maleHealthBar;
	public Canvas maleHealthcanvas;
	string MyName;
	public bool IsFight = true;
//-----------------------------
	void Start ()
	{
		maleHealthcanvas.enabled = false;
		// Path from the parent's name down the rig to the right hand, so the bone names must match
		// the hierarchy exactly.
		MyName = transform.parent.gameObject.name+"/"+gameObject.name+"/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand";
		GameObject GO = GameObject.Find(MyName);
		// The hand collider stays off until a punch roll, so it only touches things in the punch
		// branch.
		GO.GetComponent<Collider>().enabled = false;
	}
	
	
	public void OnTriggerEnter(Collider col)
	{
        if(col.gameObject.tag == "Player")//Player
		{
			// The int overload excludes the upper bound, so ratio runs 1-9: DelayPunch starts on 9
			// and DelayPunch1 on 8.
			ratio = Random.Range(1,10);	
			if(ratio == 9)
			{
				StartCoroutine("DelayPunch");
			}
			else if(ratio == 8)
			{
				StartCoroutine("DelayPunch1");
			}
		}
	}
	public void OnTriggerStay(Collider col)
	{
        if (col.gameObject.tag == "Player")//Player
		{
			maleHealthcanvas.enabled = true;
			GameObject GO = GameObject.Find(MyName);
			if(ratio >= 8)
			{
				check = true;
				if(check)
				{
					// Stops a run in progress so the character stands and faces the player
					// instead.
					StopCoroutine("resetanim");
					GO.GetComponent<Collider>().enabled = true;
					WanderMale wg = GetComponent<WanderMale>();
					if(wg)
					{
						Vector3 targetPosition = col.transform.position;
                        targetPosition.y = transform.position.y;		//the object always rotates in y direction
						transform.LookAt (targetPosition);	
						// Wandering stays off until OnTriggerExit turns it back on.
						wg.enabled = false;
					}
				}	
			}
			else if(ratio <= 7)
			{
				GO.GetComponent<Collider>().enabled = false;
				// Restarted on every stay frame, so the 20-second run counts from the last one.
				StopCoroutine("resetanim");
				StartCoroutine("resetanim");
				check = false;
			}
		}
	}
	public void OnTriggerExit(Collider col)
	{
        if (col.gameObject.tag == "Player")//Player
		{
			// Stopping by name only halts coroutines started by name, which is how both of these
			// were started.
			StopCoroutine("DelayPunch");
			StopCoroutine("DelayPunch1");
			maleHealthcanvas.enabled = false;
			GameObject GO = GameObject.Find(MyName);
			GO.GetComponent<Collider>().enabled = false;
			// check is true only when the last stay frame took the punch branch, so a run in
			// progress isn't cut back to walking.
			if(check)
			{
                WanderMale wg = GetComponent<WanderMale>();
				if(wg)
				{
					wg.enabled = true;
					wg.speed = 0.3f;
					GetComponent<Animation>().Play("walk");
					GetComponent<Animation>().Stop("punching");	
				}
			}	
		}
	}
	
	IEnumerator  ActiveMe()
	{
		IsFight = false;
		yield return new WaitForSeconds(3);
		IsFight = true;
		
	}
	public void ActiveCall()
	{
		StartCoroutine("ActiveMe");
	}
		
	IEnumerator resetanim()
	{
        WanderMale wg1 = GetComponent<WanderMale>();
		wg1.enabled = true;
		wg1.speed = 1;
		GetComponent<Animation>().Stop("walk");
		GetComponent<Animation>().Play("run");

		// Runs at speed 1 for 20 seconds, then returns to a 0.3 walk.
		yield return new WaitForSeconds(20);
		wg1.enabled = true;
		wg1.speed = 0.3f;
		GetComponent<Animation>().Play("walk");
		GetComponent<Animation>().Stop("run");
	}
	
	IEnumerator DelayPunch()
	{
		// Loops until OnTriggerExit stops it, replaying the punch every 3 seconds; DelayPunch1
		// does the same every 0.2 seconds.
		while(true)
		{
			yield return new WaitForSeconds(3);
			GetComponent<Animation>().Play("punching");
			GetComponent<Animation>().Stop("walk");
		}
	}
	
	
	IEnumerator DelayPunch1()
	{
		while(true)
		{
			yield return new WaitForSeconds(0.2f);
			GetComponent<Animation>().Play("punching");
			GetComponent<Animation>().Stop("walk");
		}
	}
	
	public void  MaleTakeDamage ( float amount  ){
		MaleHealth -= amount;
		// Health is on a 0-100 scale and the bar shows health/100, so 70 gives 0.7; the bar is set
		// from the value before it is clamped to 0..100.
		maleHealthBar.size = MaleHealth / 100;
		if(MaleHealth < 0)
			MaleHealth = 0;
		else if ( MaleHealth > 100 )
			MaleHealth = 100;	
	}
}
