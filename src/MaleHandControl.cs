/*
 * Applies an enemy hand's hits to the player. Each trigger contact from the Player tag rolls 1-9:
 * a roll of 1-8 plays a hit reaction for 1 damage, and a 9 knocks the player down for 5 damage.
 * The knock-down runs a coroutine that locks movement and controls for 5.5 seconds. After any
 * contact, player health at 0 or below reloads the Main scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MaleHandControl : MonoBehaviour {
int check;
GameObject TempPlayer;
	string pizaavalo;	
	public Button kickBT;
	public Button PunchBT;
	public Button jumpBT;
	public Button DownBT;
	public GameObject joystick;

	public void OnTriggerEnter(Collider col)
	{
		GameObject Target = GameObject.Find("MainPlayer");
		PlayerDamage tempCS  = Target.GetComponent<PlayerDamage>();
		
		pizaavalo = transform.parent.gameObject.name+"/"+gameObject.name;
		GameObject pizzaTarget = GameObject.Find(pizaavalo);
		pizzaMaleFightControl psCs = pizzaTarget.GetComponent<pizzaMaleFightControl>();
		
        if(col.gameObject.tag == "Player")//Player
		{
			TempPlayer = col.gameObject;
			
			check = Random.Range(1,10);
			if(check < 9)
			{
				TempPlayer.GetComponent<Animation>().Stop();
                col.GetComponent<Animation>().Play("receive_punch");
                tempCS.TakeDamage(1);
			}
            else if (check >= 9)
			{
				// Snaps the player to a fixed height and nudges it 0.075 along z before the fall.
				TempPlayer.transform.position = new Vector3(TempPlayer.transform.position.x,-6.8303f,TempPlayer.transform.position.z + 0.075f);
				FallingAnim1();
				tempCS.TakeDamage(5);
			}
		}
		if(tempCS.health <= 0)
		{
			Application.LoadLevel("Main");
		}
	}


	
   IEnumerator FallingAnim()
	{
		GameObject TP = GameObject.Find("MainPlayer");
        TP.GetComponent<Collider>().enabled = false;
        TP.GetComponent<Rigidbody>().useGravity = false;
        // Collider, gravity and controller are switched off so the player stays in place while the
        // fall plays; the same three are restored at the end.
        TP.GetComponent<CharacterController>().enabled = false;
        kickBT.GetComponent<Button>()    .interactable = false;
        PunchBT.GetComponent<Button>()   .interactable = false;
        jumpBT.GetComponent<Button>()    .interactable = false;
        DownBT.GetComponent<Button>()    .interactable = false;

        joystick.SetActive( false );
        TempPlayer.GetComponent<Animation>().Play("fall");
		yield return new WaitForSeconds(2.5f);
		TempPlayer.GetComponent<Animation>().Play("getting_up");
		// 2.5 s of fall plus 3 s of getting up pass before the controls return.
		yield return new WaitForSeconds(3f);                
		TP.GetComponent<Collider>().enabled = true;
        TP.GetComponent<CharacterController>().enabled = true;
        TP.GetComponent<Rigidbody>().useGravity = true;
        joystick.SetActive( true );
        kickBT.GetComponent<Button>()    .interactable = true;
        PunchBT.GetComponent<Button>()   .interactable = true;
        jumpBT.GetComponent<Button>()    .interactable = true;
        DownBT.GetComponent<Button>()    .interactable = true;
	}
	
	public void FallingAnim1()
	{
		StartCoroutine("FallingAnim");
	}
}
