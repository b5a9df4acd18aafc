/*
 * A trigger around a police officer that fires at the player, or at an ENEMY-tagged object while
 * MapHandle.MeDrive is set. While the target stays inside, the gun is shown, wandering stops and
 * the officer faces the target on the horizontal plane. Shots come at most once per 1.2 s. When
 * the target leaves, the gun is hidden and walking resumes.
 */
using UnityEngine;
using System.Collections;

public class PoliceShoot: MonoBehaviour {

	public GameObject player;
	public GameObject police;
	public GameObject gun;
	public Animation policeshooting;
	public GameObject bullet;
	public Transform  bulletPOS;
	/// <summary>
	/// 0 means ready to fire and 1 means cooling down. GoBullet sets it.
	/// </summary>
	int FireTime;

	
	void Start () {
		gun.SetActive(false);
	}

	
	public void OnTriggerStay(Collider col) {

		if(col.gameObject.tag=="Player" || (col.gameObject.tag=="ENEMY" && MapHandle.MeDrive))
		{	
			gun.SetActive(true);
			Wander we = police.GetComponent<Wander>();
			we.enabled=false;

			Vector3 tempP = col.gameObject.transform.position;
			tempP.y = transform.position.y;
			police.transform.LookAt(tempP);
			
			
			// StartCoroutine runs GoBullet up to its first yield right away, so FireTime is
			// already 1 before the next OnTriggerStay.
			if(FireTime == 0)
			{
				StartCoroutine("GoBullet");

				policeshooting.GetComponent<Animation>().Play("shooting");
			}
		}

	}
	

	
	public void OnTriggerExit(Collider col) {

		// This runs for any collider leaving, and sets the officer to this trigger's yaw with no
		// tilt.
		police.transform.rotation = Quaternion.Euler(0,transform.eulerAngles.y,0);
		
		if(col.gameObject.tag=="Player" || (col.gameObject.tag=="ENEMY" && MapHandle.MeDrive))
		{
			gun.SetActive(false);
			Wander we = police.GetComponent<Wander>();
			policeshooting.GetComponent<Animation>().Stop("shooting");
			policeshooting.GetComponent<Animation>().Play("walk");
			we.enabled=true;
		}
	}

	
	IEnumerator GoBullet() {

		// The bullet and the pistol sound come at once; the 1.2 second wait is the cooldown.
		GameObject bbb = Instantiate(bullet,bulletPOS.transform.position, bulletPOS.transform.rotation) as GameObject;
		// A force of 0.5 along the bullet's forward axis, applied once.
		bbb.GetComponent<Rigidbody>().AddForce (bbb.transform.forward*0.5f);
		FireTime=1;
		GameObject temPC = GameObject.Find("ForSound");
		BGSound com = temPC.GetComponent<BGSound>();
		com.PistolPlay();
		yield return new WaitForSeconds(1.2f);
		FireTime=0;
	}
	

}
