/*
 * On trigger contact with a collider tagged Player, plays that player's receive_punch animation
 * and takes 1 health from MainPlayer's PlayerDamage. When that health is at or below zero, loads
 * the Main scene.
 */
using UnityEngine;
using System.Collections;

public class GirlHandControl : MonoBehaviour {
	private GameObject TempPlayer;
	public void OnTriggerEnter (Collider col)
	{
		GameObject mainPlayerGameObject = GameObject.Find("MainPlayer");
		PlayerDamage Pdamage = mainPlayerGameObject.GetComponent<PlayerDamage> ();
		if (col.gameObject.tag == "Player") {
			TempPlayer = col.gameObject;
			col.GetComponent<Animation> ().Play ("receive_punch");		
			Pdamage.TakeDamage (1.0f);		
		}	
		// This check runs on every trigger entry, not only on Player hits.
		if (Pdamage.health <= 0) {		
			Application.LoadLevel("Main");
		}
	}
	IEnumerator FallingAnim()
	{		
		TempPlayer.GetComponent<Animation> ().Play ("death");		
		yield return new WaitForSeconds(2);
		TempPlayer.GetComponent<Animation> ().Play ("getting_up");
		
	}	
	IEnumerator PlayerDie()
	{
		TempPlayer.GetComponent<Animation> ().Play ("death");		

		yield return new WaitForSeconds(2.5f);
	}	
}
