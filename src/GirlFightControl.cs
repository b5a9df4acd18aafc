/*
 * Handles a wandering character that is hit by the player car. Start hides the canvas of every
 * character tagged girl. Each qualifying collision plays a hit sound, shows this character's
 * canvas for five seconds, takes 10 health and restarts girlDeath, which makes WanderGirl run and
 * then walk again. At zero health the character plays death, freezes its body, stops wandering,
 * counts a kill, drops money and is destroyed three seconds later. InAirAnim separately spins and
 * lifts the object for half a second.
 */
using UnityEngine;
using System.Collections;

public class GirlFightControl : MonoBehaviour {
	public float GirlHealth;
	public UnityEngine.UI.Scrollbar girlhealthbar;
	public Canvas girlcanvas;
	/// <summary>
	/// While this is true, Update spins and lifts the object. InAirAnim sets it, and a coroutine
	/// clears it 0.5 s later.
	/// </summary>
	private bool CarInAir = false;
	public GameObject money;
	private string girl;
	void Start()
	{
		GameObject[] girls = GameObject.FindGameObjectsWithTag("girl");
		foreach (GameObject gg in girls)
		{
			// The lookup uses an absolute path, so each girl must sit under a root named
			// GirlCharacter and have a child called canvas.
			girl = "/GirlCharacter/" + gg.name + "/canvas";
			GameObject mgo = GameObject.Find(girl);
			Canvas cv = mgo.GetComponent<Canvas>();
			cv.enabled = false;			
		}
	}
	void Update()
	{
		if (CarInAir)
		{
			transform.Rotate(2,2,2);

			// The object rises 0.1 units per frame, so the height it gains depends on the frame
			// rate.
			this.transform.position = new Vector3(transform.position.x,transform.position.y+0.1f,transform.position.z);


		}
	}
	public void InAirAnim()
	{
		CarInAir = true;
		StartCoroutine(CarInAirAnimStop());
	}
	IEnumerator CarInAirAnimStop()
	{
		yield return new WaitForSeconds(0.5f);
		CarInAir = false;
		this.transform.rotation = Quaternion.Euler(0f, 0f, 0f);


	}
	public void OnCollisionEnter(Collision col)
	{		
		// Hits count only from the PlayerCar while MapHandle.MeDrive is set, and not on a body
		// that a kill left at 4 health or less.
		if (col.gameObject.tag == "PlayerCar"&&MapHandle.MeDrive&&GirlHealth > 4)
		{			
			
			GameObject BGSoundGameObject = GameObject.Find("ForSound");
			BGSound BG = BGSoundGameObject.GetComponent<BGSound>();
			BG.GirlHitPlay();
			// Restarted on each hit, so the run lasts its full time from the latest one.
			StopCoroutine("girlDeath");
			// Starting it by string name is what lets StopCoroutine find it by that name.
			StartCoroutine("girlDeath");
			girl = "/GirlCharacter/"+this.gameObject.name+"/canvas";
			GameObject mgo = GameObject.Find(girl);
			Canvas cv = mgo.GetComponent<Canvas>();
			cv.enabled = true;
			StartCoroutine(disablegirlcanvas(gameObject));
			// From 100 health, the tenth hit brings health to 0 and takes the death branch.
			girlTakeDamage(10);
			if(GirlHealth <= 0)
			{		
				
				// This keeps girlDeath from cross-fading run or walk over the death animation.
				StopCoroutine("girlDeath");			
				GetComponent<Animation> ().Play("death");
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
				GetComponent<Rigidbody>().useGravity = false;
				WanderGirl wg = GetComponent<WanderGirl>();
				wg.enabled = false;
				Destroy(GetComponent<CapsuleCollider>());
				GameHandle.KILL_TARGET++;
				Vector3 moneyvec = new Vector3 (this.transform.position.x, this.transform.position.y + 0.1f, this.transform.position.z); 
				Instantiate(money, moneyvec, Quaternion.identity);
				Destroy(this.gameObject,3.0f);
				
			}
		}
	}	
	
	IEnumerator girlDeath()
	{
		GetComponent<Animation> ().CrossFade("death");

		yield return new WaitForSeconds(2.5f);
		string girlname =  "GirlCharacter/"+this.gameObject.name;
		
		GameObject go= GameObject.Find(girlname);
		WanderGirl wg = go.GetComponent<WanderGirl>();

		
		GetComponent<Animation>().Stop("walk");		
		GetComponent<Animation>().CrossFade("run");	
		wg.speed = 0.8f;
		
		yield return new WaitForSeconds(20);
		

		wg.speed = 0.4f;		
		GetComponent<Animation>().CrossFade("walk");	
		GetComponent<Animation>().Stop("run");	
		
		
	}
	IEnumerator disablegirlcanvas(GameObject g)
	{		
		yield return new WaitForSeconds(5);


		GameObject[] girls = GameObject.FindGameObjectsWithTag("girl");
		foreach (GameObject gg in girls)
		{			
			girl = "/GirlCharacter/"+gg.name+"/canvas";
			GameObject mgo = GameObject.Find(girl);
			Canvas cv = mgo.GetComponent<Canvas>();
			cv.enabled = false;			
		}
		
		
	}
	public void girlTakeDamage(float amount)
	{
		GirlHealth-=amount;
		// The bar takes a fraction from 0 to 1, so 70 health shows as 0.7.
		girlhealthbar.size=GirlHealth/100.0f;
		if(GirlHealth<0)
		{
			GirlHealth = 0.0f;
		}
		else if(GirlHealth>100)
		{
			GirlHealth = 100;
		}
	}
}
