/*
 * Reacts when an ENEMY-tagged object hits a police officer while MapHandle.MeDrive is set. It
 * plays the hit sound, crossfades to death and back to walk after 2.5 s, shows the officer's
 * canvas for 5 s and deals 8 damage through the PoliceFightControl found at /police/<name>. Start
 * hides every police canvas.
 */
using UnityEngine;
using System.Collections;


public class police_carhealth : MonoBehaviour {
	string policecanvas;
	string policename;

	void Start () {
		foreach(GameObject goe in GameObject.FindGameObjectsWithTag("police"))
		{
			
			// Each police-tagged object needs a child named policecanvas under /police/<name>.
			policecanvas = "/police/"+goe.name+"/policecanvas";
			GameObject canvasg1 = GameObject.Find(policecanvas);
			Canvas cvv = canvasg1.GetComponent<Canvas>();
			cvv.enabled=false;
			
		}
	}

	public void OnCollisionEnter(Collision col) {
		if(col.gameObject.tag == "ENEMY" && MapHandle.MeDrive)
		{

			GameObject bso = GameObject.Find("ForSound");
			BGSound see = bso.GetComponent<BGSound>();
			see.ManHitPlay();

			// Started by name, and each hit starts another copy, so a second hit within 2.5 s
			// crossfades to death again.
			StartCoroutine("policeDeathAnim");

			policecanvas = "/police/"+gameObject.name+"/policecanvas";
			GameObject canvasg = GameObject.Find(policecanvas);
			Canvas cv = canvasg.GetComponent<Canvas>();
			cv.enabled=true;
			StartCoroutine(disablepolicecanvas(this.gameObject));

			policename = "/police/"+gameObject.name;

			GameObject police = GameObject.Find(policename);
			PoliceFightControl ww = police.GetComponent<PoliceFightControl>();
			// Only damage is applied here, clamped to 0–100 by PoliceTakeDamage. Nothing in this
			// class reacts to health reaching 0.
			ww.PoliceTakeDamage(8);
		}
	}


	IEnumerator policeDeathAnim() {

		
		GetComponent<Animation>().CrossFade("death");
		yield return new WaitForSeconds(2.5f);
		GetComponent<Animation>().CrossFade("walk");
		
	}
	
	IEnumerator disablepolicecanvas(GameObject g){
		yield return new WaitForSeconds(5);
		// After 5 s hides the canvas of every police officer, not only the one passed in as g.
		foreach(GameObject gg3 in GameObject.FindGameObjectsWithTag("police"))
		{
			
			policecanvas = "/police/"+gg3.name+"/policecanvas";
			GameObject mgo2 = GameObject.Find(policecanvas);
			Canvas cvv = mgo2.GetComponent<Canvas>();
			cvv.enabled=false;
			
		}
	}
}
