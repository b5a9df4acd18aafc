/*
 * Runs one wandering enemy's reaction to the player. Entering the trigger rolls ratio and may
 * start a punch loop. While the player stays, ratio 1 to 5 makes the enemy stop, face the player
 * and arm its left hand. Higher values make it disarm and run via resetanim. Leaving stops
 * punching, hides the health bar and, after a fight, resumes wandering. MaleTakeDamage lowers
 * MaleHealth and updates a 0..1 health bar.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class pizzaMaleFightControl : MonoBehaviour {

	public int ratio;
	public float MaleHealth;
	/// <summary>
	/// True after a fight frame and false after a flee frame; OnTriggerExit uses it to decide
	/// whether to restore wandering.
	/// </summary>
	bool check;
	public Scrollbar maleHealthBar;
	public Canvas maleHealthcanvas;
	public string random;
	public string[] fightanimation;
	string MyName;
	/// <summary>
	/// Cleared for 3 s by ActiveMe.
	/// </summary>
	public  bool IsFight = true;

	void Start()
	{
		maleHealthcanvas.enabled = false;
		// Full hierarchy path to this enemy's left hand bone, built once and then used by
		// GameObject.Find in the trigger handlers.
		MyName = transform.parent.gameObject.name+"/" + this.gameObject.name+"/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_LeftShoulder/Bind_LeftArm/Bind_LeftForeArm/Bind_LeftHand";
		var BxColliderfalse = GameObject.Find(MyName);
		// The hand stays harmless until OnTriggerStay arms it in the fight branch.
		BxColliderfalse.GetComponent<Collider>().enabled =false;
					
	}

	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			// Int range excludes 10, so ratio is 1..9. Any value up to 8 starts DelayPunch, so the
			// 6-7 branch below is never reached; on 6 to 8 the stay handler stops it as the
			// character flees.
			ratio = Random.Range(1,10);		
			if( ratio <= 8 )
			{
				StartCoroutine("DelayPunch");
				
			}
			else if( ratio <= 7 && ratio >= 6)
			{
				StartCoroutine("DelayPunch1");
				
			}	
		}
	}

	
	

	public void OnTriggerStay(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			maleHealthcanvas.enabled = true;
			var findout = GameObject.Find(MyName);			
			// ratio 1-5 means fight: face the player and arm the hand. 6 and above means flee:
			// no punching, and the 20-second run restarts on every stay frame.
			if(ratio <= 5 )
			{
				check = true;
				if(check == true)
				{
					// Stops any earlier run so the enemy does not keep running while it fights.
					StopCoroutine("resetanim");
					findout.GetComponent<Collider>().enabled =true;
					
				
					var wander = GetComponent<WanderMale>();
					if(wander)
					{
						Vector3 lookAtPos = col.transform.position;
						lookAtPos.y = transform.position.y;
						// The target's y is set to the enemy's own height, so LookAt only turns it
						// about the vertical axis.
						transform.LookAt(lookAtPos);
						wander.enabled = false;
					}
				}

			}
			else if( ratio >= 6 )
			{
				findout.GetComponent<Collider>().enabled =false;
				stoppizzapunching();
				StopCoroutine("resetanim");
				StartCoroutine("resetanim");
								
				check = false;



			}


		}
	}
	
	/// <summary>
	/// Both punch loops end here, whichever one was started.
	/// </summary>
	public void OnTriggerExit(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			StopCoroutine("DelayPunch");
			StopCoroutine("DelayPunch1");
			maleHealthcanvas.enabled = false;
			var findout = GameObject.Find(MyName);
			findout.GetComponent<Collider>().enabled =false;
			if(check == true)
			{	
			
				var wander = GetComponent<WanderMale>();
				
				if(wander)
					
				{
				
					// Needed only after fighting: stay had disabled WanderMale, while the flee
					// path leaves it enabled through resetanim.
					wander.enabled = true;
					wander.speed= 0.3f;
					GetComponent<Animation>().Play("walk");

					GetComponent<Animation>().Stop("punching");
				}
				
			}
		}
	}

	IEnumerator ActiveMe()
	{
		IsFight = false;
		yield return new WaitForSeconds(3.0f);
		IsFight = true;
	}

	public void ActiveCall()
	{
			StartCoroutine("ActiveMe");
	
	}

	/// <summary>
	/// Runs at speed 1.5 with the "run" animation. Because stay restarts this coroutine every
	/// frame, the 20 s count only starts once the player leaves. It then goes back to speed 0.3 and
	/// walking.
	/// </summary>
	IEnumerator resetanim()
	{
		
		var wander = GetComponent<WanderMale>();
		wander.enabled = true;
		wander.speed= 1.5f;
		GetComponent<Animation>().Stop("walk");
		GetComponent<Animation>().Play("run");
		yield return new WaitForSeconds(20.0f);
		wander.enabled = true;
		wander.speed= 0.3f;
		GetComponent<Animation>().Play("walk");
		GetComponent<Animation>().Stop("run");
		
	}

	/// <summary>
	/// The first punch comes 3 s after entry, then one every 3 s, each chosen from fightanimation
	/// index 0 or 1.
	/// </summary>
	IEnumerator DelayPunch()
	{
		while(true)
		{
			yield return new WaitForSeconds(3.0f);
			random = fightanimation[Random.Range(0,2)];
			GetComponent<Animation>().Play(""+random);
			GetComponent<Animation>().Stop("walk");
		}
	}
	IEnumerator DelayPunch1()
	{
		while(true)

		{
			yield return new WaitForSeconds(0.4f);
			random = fightanimation[Random.Range(0,2)];
			GetComponent<Animation>().Play(""+random);
			GetComponent<Animation>().Stop("walk");
		}
	}
	
	public void MaleTakeDamage(float amount)
	{
		MaleHealth -= amount;
		// The bar is set before clamping, so it gets the unclamped value. Example: MaleHealth 10
		// and amount 15 gives size -0.05, then MaleHealth becomes 0.
		maleHealthBar.size = MaleHealth/100;
		if(MaleHealth < 0.0f)
		{
			MaleHealth = 0.0f;
		}
		else if (MaleHealth > 100.0f)
		{
			MaleHealth = 100.0f;
		}
	}
	public void stoppizzapunching()
	{
		StopCoroutine("DelayPunch");
		StopCoroutine("DelayPunch1");		
	}
}
