/*
 * Controls a police officer in melee with the player. First contact shows the health canvas, turns
 * off the shootTrigger collider and starts punching if Wander is present and health is above 0.
 * While contact lasts the officer stops walking and faces the player. On separation shooting,
 * walking and the trigger return and punching stops. Health is kept within 0–100 and shown on a
 * scrollbar as a fraction. InAirAnim spins and lifts the object for half a second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PoliceFightControl : MonoBehaviour {
	string policename;
	public float policehealth;
	public Scrollbar policehealthbar;
	public Canvas policecanvas;
	bool CarInAir=false;

	void Start () {
		policecanvas.enabled=false;
	}

	void Update () {
		if(CarInAir)
		{
			// The spin and the 0.1 rise are applied per frame, so the total lift depends on frame
			// rate.
			transform.Rotate(2,2,2);
			transform.position = new Vector3(transform.position.x,transform.position.y+0.1f,transform.position.z);
		}
	
	}

	public void InAirAnim()
	{
		CarInAir=true;
		StartCoroutine(CarInAirAnimStop());

	}
	IEnumerator CarInAirAnimStop() {
		yield return new WaitForSeconds(0.5f);
		CarInAir=false;
		// Afterwards the rotation is reset to identity, with the height gained kept.
		transform.rotation = Quaternion.Euler(0,0,0);
	}



	public void OnCollisionEnter(Collision col) {
		if(col.gameObject.tag=="Player")
		{	
			policecanvas.enabled=true;
			// The path is parent/self/shootTrigger, so the officer must have a parent and a child
			// with that name.
			policename =transform.parent.gameObject.name+"/"+gameObject.name+"/shootTrigger";
			GameObject cr = GameObject.Find(policename);
			cr.GetComponent<Collider>().enabled=false;
			Wander we = GetComponent<Wander>();
			if(we && policehealth > 0)
			{
				// It is started by name so that StopCoroutine("PunchAnim") in OnCollisionExit and
				// stoppunching can stop it.
				StartCoroutine("PunchAnim");
			}
		}
	}
	

	public void OnCollisionStay(Collision col) {
		if(col.gameObject.tag=="Player")
		{	

			policecanvas.enabled=true;
			Wander we = GetComponent<Wander>();
			if(we)
			{
				GetComponent<Animation>().Stop("walk");
				GetComponent<Animation>().Stop("shooting");
				we.enabled=false;
				policename =transform.parent.gameObject.name+"/"+gameObject.name+"/shootTrigger";
				GameObject cr = GameObject.Find(policename);
				cr.GetComponent<Collider>().enabled=false;

				Vector3 tempP = col.transform.position;
				tempP.y = transform.position.y;
				// The target's height is replaced with the officer's own, so LookAt turns only
				// around the vertical axis.
				transform.LookAt(tempP);
				

			}

		}
	}


	public void OnCollisionExit(Collision col) {

		// This runs for any collider leaving, not only the player, and copies that collider's yaw.
		transform.rotation = Quaternion.Euler(0,col.transform.eulerAngles.y,0);
		
		if(col.gameObject.tag=="Player")
		{
			policecanvas.enabled=false;

			Wander we = GetComponent<Wander>();
			if(we)
			{
				policename =transform.parent.gameObject.name+"/"+gameObject.name+"/shootTrigger";
				GameObject cr = GameObject.Find(policename);
				cr.GetComponent<Collider>().enabled=true;

				
				// Playing shooting and then walk switches to walk, because Play stops the other
				// clips on the same layer.
				StopCoroutine("PunchAnim");
				GetComponent<Animation>().Play("shooting");
				GetComponent<Animation>().Play("walk");
				we.enabled=true;
			}
		}
	}

	IEnumerator PunchAnim() {

		while(true)
		{		
			GetComponent<Animation>().Play("cross_punch");
			yield return new WaitForSeconds(1);


		}
	}

	public void PoliceTakeDamage(float amount){
		policehealth -= amount;
		// The bar size is health divided by 100, so 60 health shows 0.6.
		policehealthbar.size = policehealth/100;
		if(policehealth< 0)
		{
			policehealth = 0;
		}
		else if (policehealth > 100)
		{
			policehealth = 100;
		}

	}

	public void stoppunching(){
		StopCoroutine("PunchAnim");
		
	} 
	

}
