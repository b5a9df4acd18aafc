/*
 * A punch trigger: when a Player-tagged collider enters, it plays receive_punch and deals 4 damage
 * through the PlayerDamage on MainPlayer. After that, on every entry whatever the tag,
 * MainPlayer's health is checked against bands. Near the halfway mark it forces a fall and get-up,
 * and at 7 or below it runs a two-step game-over driven by forgameovercanvas1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GivePunchDamage : MonoBehaviour {

	GameObject tempplayer;
	public void OnTriggerEnter (Collider col) {
		GameObject don = GameObject.Find("MainPlayer");
		PlayerDamage dd = don.GetComponent<PlayerDamage>();

		if(col.gameObject.tag == "Player")
		{
			tempplayer = col.gameObject;
			col.GetComponent<Animation>().Play("receive_punch");
			dd.TakeDamage(4);
		}
		// Hitting the 48–52 band and then forcing health to 47 plays the fall only once. For
		// example, 54 minus 4 gives 50, which is in the band, so health becomes 47 and the next
		// hit lands below the band.
		if(dd.health <= 52 && dd.health >= 48)
		{
			dd.health = 47;
			StartCoroutine("playerfall_gettingupanim");
		}
		else if(dd.health <= 7)
		{
			// The first low-health pass pauses time, locks the pause button, sets health to 0 and
			// shows the health canvas. A later pass, with the flag at 1, swaps in the loss canvas
			// and calls EnableGameOverCanvas.
			if(dd.forgameovercanvas1 == 0)
			{
				dd.forgameovercanvas1= 1;
				dd.health=0;
				Time.timeScale = 0;
				dd.pauseBT.GetComponent<Button>().interactable = false;
				dd.HealthCanvas.enabled=true;
				dd.YouLossCanvas.enabled=false;
			}
			else if (dd.forgameovercanvas1 == 1)
			{
				dd.YouLossCanvas.enabled=true;
				dd.HealthCanvas.enabled=false;
				dd.EnableGameOverCanvas();
				Time.timeScale = 0;
			}
		}		
		else if(dd.health <= 0)
		{
		  dd.EnableGameOverCanvas();
		}
	}

	
	/// <summary>
	/// Plays on the last Player object that entered, stored in tempplayer. WaitForSeconds runs on
	/// scaled time, so the getting_up crossfade waits while Time.timeScale is 0.
	/// </summary>
	IEnumerator playerfall_gettingupanim() {
		tempplayer.GetComponent<Animation>().CrossFade("fall");
		yield return new WaitForSeconds(2);
		tempplayer.GetComponent<Animation>().CrossFade("getting_up");
		
	}

}
