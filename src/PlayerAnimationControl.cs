/*
 * Handles the player's melee and movement buttons and the pause, retry and home menu actions. Each
 * move is guarded by a static flag, and a coroutine clears that flag after a fixed time. Kicks and
 * punches turn on the limb colliders only for the attack window; Start turns them off first. Jump
 * and roll also push the character forward in Update while their flag is set.
 * CNAbstractController.touch1 decides whether a move ends in "run" or "idle_2".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PlayerAnimationControl : MonoBehaviour {
	/// <summary>
	/// Only indexes 0 and 1 of each array are ever picked.
	/// </summary>
	public string[] kickanimations,punchKicks;
	public GameObject pistol,shotgun,ak47,machinegun,RPG;
	/// <summary>
	/// Static flags are shared by all instances; Start resets all four for a new scene.
	/// </summary>
	public static bool kick1 = false,punch1 = false, jump1 = false,rolling1 = false;
	public Canvas PauseCanvas,levelcmpltcanvas;
	/// <summary>
	/// Shows the "Total_Money" value read from PlayerPrefs.
	/// </summary>
	public Text Paisa;
	void Start()
	{
		PauseCanvas.enabled = false;
		levelcmpltcanvas.enabled = false;
		kick1 = false;
		punch1 = false;
		jump1 = false;
		rolling1 = false;
		Paisa.text=""+PlayerPrefs.GetInt("Total_Money");
		// These bones' colliders are the hit boxes for kicks and punches; they stay off until
		// IdleMe or IdleMe1 turns them on.
		var findleg = GameObject.Find("MainPlayer/Bind_Hips/Bind_RightUpLeg/Bind_RightLeg/Bind_RightFoot");
		findleg.GetComponent<Collider>().enabled =false;
		var findlhand = GameObject.Find("MainPlayer/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_LeftShoulder/Bind_LeftArm/Bind_LeftForeArm/Bind_LeftHand");
		findlhand.GetComponent<Collider>().enabled =false;	
		var findrhand = GameObject.Find("MainPlayer/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand");
		findrhand.GetComponent<Collider>().enabled =false;
		var sound = GameObject.Find("ForSound");
		BGSound bs=sound.GetComponent<BGSound>();
		bs.StartBKStop();
		bs.PlayareaPlay();
		
	}
	/// <summary>
	/// Plays the button click sound only if a "ForSound" object exists in the scene.
	/// </summary>
	public void FindSoundObj()
	{
		var sound = GameObject.Find("ForSound");
		if(sound)
		{
			BGSound bs=sound.GetComponent<BGSound>();
			
			bs.BTEffect();
		}
		
	}

	public void KickBT ()
	{
		// Kick and punch are allowed only while touch1 is false, so they cannot start while it is
		// set.
		if(kick1 == false&&CNAbstractController.touch1 ==false)
		{
			pistol.SetActive(false);
			shotgun.SetActive(false);
			ak47.SetActive(false);
			machinegun.SetActive(false);
			RPG.SetActive(false);
			kick1 = true;
			// Random.Range(0,2) with integers returns 0 or 1, so one of the first two kick
			// animations is chosen.
			string animation = kickanimations[Random.Range(0,2)];
			GetComponent<Animation>().CrossFade(""+animation);
			StartCoroutine("IdleMe");		
		}
	}
	public void PunchBT ()
	{
		if(punch1 == false&&CNAbstractController.touch1 ==false)
		{
		
			pistol.SetActive(false);
			shotgun.SetActive(false);
			ak47.SetActive(false);
			machinegun.SetActive(false);
			RPG.SetActive(false);
			punch1 = true;
			string animation1 = punchKicks[Random.Range(0,2)];
			GetComponent<Animation>().CrossFade(""+animation1);
			StartCoroutine("IdleMe1");		
		}
	}
	/// <summary>
	/// The right-foot collider is live for 2 s; kick1 stays true for the same time, which also
	/// blocks new kicks.
	/// </summary>
	IEnumerator IdleMe ()
	{
		
		var findOut = GameObject.Find("MainPlayer/Bind_Hips/Bind_RightUpLeg/Bind_RightLeg/Bind_RightFoot");
		findOut.GetComponent<Collider>().enabled =true;
		yield return new WaitForSeconds(2.0f);
		findOut.GetComponent<Collider>().enabled =false;
		
		kick1 = false;
		
	}
	/// <summary>
	/// Punches arm both hands for 1 s, half as long as a kick.
	/// </summary>
	IEnumerator IdleMe1 ()
	{
		var findlhand = GameObject.Find("MainPlayer/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_LeftShoulder/Bind_LeftArm/Bind_LeftForeArm/Bind_LeftHand");
		findlhand.GetComponent<Collider>().enabled =true;	
		var findrhand = GameObject.Find("MainPlayer/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand");
		findrhand.GetComponent<Collider>().enabled =true;
		yield return new WaitForSeconds(1.0f);
		findlhand.GetComponent<Collider>().enabled =false;
		findrhand.GetComponent<Collider>().enabled =false;
		punch1 = false;
	}
	/// <summary>
	/// Used when the jump starts with touch1 set: clears rolling1 at once, and after 0.8 s goes
	/// back to "run" and clears jump1. jumpwait1 does the same but waits 1.0 s and ends on
	/// "idle_2".
	/// </summary>
	IEnumerator jumpwait ()
	{
		rolling1 = false;
		yield return new WaitForSeconds (0.8f);
		GetComponent<Animation>().Play("run");
		jump1 = false;
	}
	IEnumerator jumpwait1 ()
	{
		rolling1 = false;
		yield return new WaitForSeconds (1.0f);
		GetComponent<Animation>().Play("idle_2");
		jump1 = false;
	}
	/// <summary>
	/// The roll coroutines clear jump1 straight away, so a roll stops any jump drift in Update; a
	/// jump's coroutine likewise clears rolling1.
	/// </summary>
	IEnumerator rollingwait ()
	{
		jump1 = false;
		yield return new WaitForSeconds (2.0f);
		GetComponent<Animation>().Play("idle_2");
		rolling1 = false;
	
	}
	IEnumerator rollingwait1 ()
	{
		jump1 = false;
		yield return new WaitForSeconds (1.8f);
		GetComponent<Animation>().Play("run");
		rolling1 = false;
		
	}

	public void JumpBT ()
	{
		// Both branches do the same thing and differ only in which coroutine ends the jump.
		if(jump1 == false&& CNAbstractController.touch1 ==true)
		{
		
			pistol.SetActive(false);
			shotgun.SetActive(false);
			ak47.SetActive(false);
			machinegun.SetActive(false);
			RPG.SetActive(false);

			jump1 = true;
			GetComponent<Animation> ().Play ("jump");
			StartCoroutine("jumpwait");
		}
		else if(jump1 == false)
		{
			pistol.SetActive(false);
			shotgun.SetActive(false);
			ak47.SetActive(false);
			machinegun.SetActive(false);
			RPG.SetActive(false);


			jump1 = true;
			GetComponent<Animation> ().Play ("jump");
			StartCoroutine("jumpwait1");
		}
	}
	void Update ()
	{
		// Jump takes precedence: 1 unit per second forward, against 0.3 for a roll, scaled by
		// deltaTime. A 0.8 s jump covers about 0.8 units.
		if(jump1 == true)
		{
			transform.Translate(Vector3.forward*Time.deltaTime*1);
		}
		else if(rolling1 == true)
		{
			transform.Translate(Vector3.forward*Time.deltaTime*0.3f);
		}
			
	}

	public void RollingBT()
	{
		if(rolling1 ==false&& CNAbstractController.touch1 ==true)
		{
		
			pistol.SetActive(false);
			shotgun.SetActive(false);
			ak47.SetActive(false);
			machinegun.SetActive(false);
			RPG.SetActive(false);
			rolling1 = true;
			GetComponent<Animation> ().Play ("rolling");
			// A roll that starts with touch1 set returns to "run" after 1.8 s; otherwise it
			// returns to "idle_2" after 2.0 s.
			StartCoroutine("rollingwait1");
		}
		else if(rolling1 ==false)
		{
			pistol.SetActive(false);
			shotgun.SetActive(false);
			ak47.SetActive(false);
			machinegun.SetActive(false);
			RPG.SetActive(false);
			rolling1 = true;
			GetComponent<Animation> ().Play ("rolling");
			StartCoroutine("rollingwait");
		}
	}
	
	public void HomeBT()
	{
		FindSoundObj();
		// timeScale carries over into the next scene, so it is set back to 1 before loading;
		// PauseBT sets it to 0.
		Time.timeScale = 1.0f;
		var Findobj = GameObject.Find ("Ads");
		GoogleMobileAdsDemoScript gg = Findobj.GetComponent<GoogleMobileAdsDemoScript> ();
		// The interstitial is requested before the "Splash" scene load.
		gg.ShowIntersialGoogle ();	
		Application.LoadLevel("Splash");
		PauseCanvas.enabled = false;
		levelcmpltcanvas.enabled = false;
	}
	public void RetryBT()
	{
		FindSoundObj();
		Time.timeScale = 1.0f;
		Application.LoadLevel("Main");
		PauseCanvas.enabled = false;
	}
	public void PlayBT()
	{
		FindSoundObj();
		Time.timeScale = 1.0f;
		PauseCanvas.enabled = false;
	}
	public void PauseBT()
	{
		FindSoundObj();
		// With timeScale at 0, WaitForSeconds in the coroutines above does not advance, so lock
		// flags stay set until play resumes.
		Time.timeScale = 0;
		PauseCanvas.enabled = true;
	}
	public void MissionBT()
	{
		FindSoundObj();
		
	}
}
