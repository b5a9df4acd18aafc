/*
 * Plays this object's punch-received clip when a police collider enters.
 */
using UnityEngine;

public class PlayerFootDamage : MonoBehaviour {

	public void OnTriggerEnter (Collider col) {
	    if(col.gameObject.tag == "police")
	    {
	        GetComponent<Animation>().Play("receive_punch");
		}

	}

}
