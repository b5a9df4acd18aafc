/*
 * Handles a character being hit by the player's car. Each counted hit plays a sound, shows the
 * character's canvas, takes 10 health and starts a knock-down-then-flee coroutine. The hit that
 * reaches 0 plays death, freezes the body, counts a kill, drops money and destroys the object 3
 * seconds later. InAirAnim makes the object spin and rise through Update for half a second.
 * Canvases are looked up by path under MaleCharacter and hidden in bulk at start and 5 seconds
 * after each hit.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MaleFightControl : MonoBehaviour {
	public int ratio;
	public float MaleHealth;
	bool check;
	public Scrollbar maleHealthBar;
	public Canvas maleHealthcanvas;
	public GameObject money;
	string male;
	string MyName;
	bool CarInAir;
	public bool IsFight = true;
//-----------------------------------
	void Start (){

		// Every instance hides the canvas of every male-tagged object, not only its own.
		foreach (GameObject go in GameObject.FindGameObjectsWithTag ("male"))
		{
			male = "/MaleCharacter/"+go.name+"/canvas";
			GameObject GO = GameObject.Find(male);
			Canvas temp = GO.GetComponent<Canvas>();
			temp.enabled = false;
		}
	}
	void Update()
	{
		if(CarInAir)
		{
			// This runs per frame, so the result depends on frame rate: at 60 fps the 0.5 s flight
			// is about 30 frames, roughly 3 units up.
			transform.Rotate(2f,2f,2f);
			transform.position = new Vector3(transform.position.x,transform.position.y+0.1f,transform.position.z); 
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
		// Rotation is reset, but the height gained is kept.
		transform.rotation = Quaternion.Euler(0,0,0); 
	}
	
	public void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "PlayerCar")
		{
			// Hits count only while the player is driving, and not on a body that a kill left at 4
			// health or less.
			if(MapHandle.MeDrive && MaleHealth > 4)
			{
				GameObject Target = GameObject.Find("ForSound");
				BGSound tempCS = Target.GetComponent<BGSound>();
				tempCS.ManHitPlay();
				// Restarted on each hit, so the run lasts its full time from the latest one.
				StopCoroutine("maleDeath");
				StartCoroutine("maleDeath");
				male = "/MaleCharacter/"+gameObject.name+"/canvas";
				GameObject GO = GameObject.Find(male);
				Canvas temp = GO.GetComponent<Canvas>();
				temp.enabled = true;
				
				// 10 per hit, so from 100 health the tenth hit kills.
				MaleTakeDamage(10);
				StartCoroutine(DisableCanas(col.gameObject));
				if(MaleHealth <= 0)
				{
					StopCoroutine("maleDeath");
					GetComponent<Animation>().Play("death");
                    GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
                    GetComponent<Rigidbody>().useGravity = false;
					WanderMale wg  = GetComponent<WanderMale>();
					wg.enabled = false;
					// Removing the capsule collider stops further car hits during the 3 seconds
					// before destruction.
					Destroy(GetComponent<CapsuleCollider>());
					
					GameHandle.KILL_TARGET ++;
					
					Vector3 currentPosition = new Vector3(transform.position.x,transform.position.y+0.1f,transform.position.z); 
					Instantiate(money, currentPosition, Quaternion.identity);
					
					Destroy(gameObject,3);
				}
			}
		}
	}
	IEnumerator maleDeath()
	{
		GetComponent<Animation>().CrossFade("death");
		
		yield return new WaitForSeconds(2.5f);
		// Looks itself up by name under MaleCharacter, so the object must sit directly under that
		// root.
		string MyName = "MaleCharacter/"+gameObject.name;
		GameObject go = GameObject.Find(MyName);
        WanderMale wg1 = go.GetComponent<WanderMale>();
		GetComponent<Animation>().Stop("walk");
		GetComponent<Animation>().CrossFade("run");
		wg1.speed = 0.9f;
		yield return new WaitForSeconds(20);
		wg1.speed = 0.4f;
		GetComponent<Animation>().CrossFade("walk");
		GetComponent<Animation>().Stop("run");
	}
	IEnumerator DisableCanas(GameObject tempG)
	{
		yield return new WaitForSeconds(5);
		// Hides every male canvas 5 seconds after each hit, so a canvas shown by a later hit can
		// be hidden early by an earlier hit's timer.
		foreach (GameObject gg in GameObject.FindGameObjectsWithTag ("male"))
		{
			male = "/MaleCharacter/"+gg.name+"/canvas";
			GameObject mgo = GameObject.Find(male);
			Canvas cvv = mgo.GetComponent<Canvas>();
			cvv.enabled = false;
			
		}
	}
	public void  MaleTakeDamage ( float amount  ){
		MaleHealth -= amount;
		maleHealthBar.size = MaleHealth / 100;
		if(MaleHealth < 0)
			MaleHealth = 0;
		else if ( MaleHealth > 100 )
			MaleHealth = 100;	
	}
}
