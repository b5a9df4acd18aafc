/*
 * Handles an enemy's hand trigger hitting the player. Each contact with the "Player" tag rolls 1
 * to 9. A roll of 1 to 8 plays a hit reaction and deals 5 damage. A roll of 9 knocks the player
 * down for 10 damage. During the knockdown, FallingAnim turns off the player's physics, collision
 * and controls for about 5.5 seconds. After any trigger contact, health at or below 0 reloads the
 * "Main" scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PizzaMaleHandControl : MonoBehaviour {
	/// <summary>
	/// Last hit roll; the integer Random.Range excludes 10, so the value is 1..9.
	/// </summary>
	int check;
	GameObject TempPlayer;
	public  Button kickBT, PunchBT,jumpBT,DownBT;
	public GameObject joystick;
	string pizaavalo;
	
	public void OnTriggerEnter(Collider col)
	{
		var findchareter = GameObject.Find("MainPlayer");
		var DownLoad = findchareter.GetComponent<PlayerDamage>();

		// Builds the hierarchy path "parent/self" so GameObject.Find can resolve this object by
		// name.
		pizaavalo = transform.parent.gameObject.name+"/" + this.gameObject.name;
		var knokFlase = GameObject.Find(pizaavalo);
		pizzaMaleFightControl pk = knokFlase.GetComponent<pizzaMaleFightControl>();	

		if (col.gameObject.tag == "Player") 
		{
			TempPlayer = col.gameObject;
			check = Random.Range(1,10);
			// Eight of the nine rolls (1..8) give the light hit, about 89%.
			if(check < 9 )
			{
				TempPlayer.GetComponent<Animation>().Stop();
				col.GetComponent<Animation>().Play("receive_punch");		
				DownLoad.TakeDamage(5);
			}
			else if(check >= 9 )
			{
				// Puts the player at a fixed height and 0.075 units further along z before the
				// fall animation plays.
				TempPlayer.transform.position = new Vector3(TempPlayer.transform.position.x,-6.8303f,TempPlayer.transform.position.z+0.075f);
				FallingAnim1();
				DownLoad.TakeDamage(10);
			}	

			
		}
		// Checked for any collider that enters, not only the player, so health is tested after
		// each hit is applied.
		if (DownLoad.health <= 0.0f )
		{
			Application.LoadLevel("Main");
		}
	}

	/// <summary>
	/// Disables the collider, gravity, CharacterController, the four buttons and the joystick. It
	/// then waits 2.5 s for the fall and 3.0 s for getting up, and finally turns them all back on
	/// in the same order.
	/// </summary>
	IEnumerator FallingAnim(){

		var findchareter = GameObject.Find("MainPlayer");
		findchareter.GetComponent<Collider>().enabled =false;
		findchareter.GetComponent<Rigidbody> ().useGravity = false;
		findchareter.GetComponent<CharacterController>().enabled = false;
		kickBT.GetComponent<Button> ().interactable = false;
		PunchBT.GetComponent<Button> ().interactable = false;
		jumpBT.GetComponent<Button> ().interactable = false;
		DownBT.GetComponent<Button> ().interactable = false;
		
		joystick.SetActive (false);
		TempPlayer.GetComponent<Animation>().Play("fall");
		yield return new WaitForSeconds(2.5f);
		TempPlayer.GetComponent<Animation>().Play("getting_up");
		yield return new WaitForSeconds(3.0f);
		findchareter.GetComponent<Collider>().enabled =true;
		findchareter.GetComponent<CharacterController>().enabled = true;
		findchareter.GetComponent<Rigidbody> ().useGravity = true;
		joystick.SetActive (true);
		kickBT.GetComponent<Button> ().interactable = true;
		PunchBT.GetComponent<Button> ().interactable = true;
		jumpBT.GetComponent<Button> ().interactable = true;
		DownBT.GetComponent<Button> ().interactable = true;

	}

	public void FallingAnim1()

	{
		StartCoroutine("FallingAnim");
	}
}
