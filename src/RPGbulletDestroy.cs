/*
 * Drives a rocket's hits on tagged characters and helicopters. Start hides the overhead canvas of
 * each active male, pizza and girl, and Update schedules the rocket's removal. OnCollisionEnter
 * branches on the struck object's tag. It shows the victim's canvas, applies heavy damage and an
 * in-air animation through the fight-control component and plays a sound. On a kill it bumps the
 * static kill count, drops money and removes the body after 5 s. OnTriggerEnter counts helicopter
 * hits in a static counter and swaps the helicopter for a wreck and an explosion on the second
 * hit.
 */
using UnityEngine;
using System.Collections;

public class RPGbulletDestroy : MonoBehaviour {
	string girlname;
	string MyName;
	string policename;
	string malecanvas;
	string pizzacanvas;
	string girlcanvas;
	/// <summary>
	/// The last victim of each kind, set before its run coroutine starts. That coroutine reads it
	/// again after its 25 s wait.
	/// </summary>
	GameObject tempgirl;
	GameObject tempmale;
	GameObject temppizza;

	/// <summary>
	/// Spawned with the wreck where a helicopter goes down.
	/// </summary>
	public GameObject explosion;
	/// <summary>
	/// Dropped 0.1 above each killed body.
	/// </summary>
	public GameObject money;
	public GameObject crashedhelicopter;

	// Use this for initialization
	void Start () {
	
		GameObject[] males;
		males=GameObject.FindGameObjectsWithTag("male");
		
		foreach(GameObject male in males)
		{
			// Paths are absolute, so each tagged object must be a direct child of its root and own
			// a child named canvas. For a girl named G2 the path is /GirlCharacter/G2/canvas.
			malecanvas="/MaleCharacter/"+male.name+"/canvas";
		
			GameObject mgo=GameObject.Find(malecanvas);
		
	
		Canvas cvv=mgo.GetComponent<Canvas>();
			cvv.enabled=false;
		}
		
		GameObject[] pizzas;
		pizzas=GameObject.FindGameObjectsWithTag("pizza");
		
		foreach(GameObject pizza in pizzas)
		{
			// Pizza objects sit under the MaleCharacter root, as in the pizza hit branch.
			pizzacanvas="/MaleCharacter/"+pizza.name+"/canvas";
		
			GameObject mgo=GameObject.Find(pizzacanvas);
		
	
		Canvas cvv=mgo.GetComponent<Canvas>();
			cvv.enabled=false;
		}
		
		
		
		
		GameObject[] girls;
		girls=GameObject.FindGameObjectsWithTag("girl");
		
		foreach(GameObject girl in girls)
		{
			girlcanvas="/GirlCharacter/"+girl.name+"/canvas";
		
			GameObject mgo=GameObject.Find(girlcanvas);
		
	
		Canvas cvv=mgo.GetComponent<Canvas>();
			cvv.enabled=false;
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
	// The first call already ends the rocket 5 s later, because a delayed Destroy cannot be called
	// off.
	Destroy (gameObject,5.0f);
	}
	
	  /// <summary>
	  /// Branches are tested in order. A character at 4 health or less, or any unlisted tag, leaves
	  /// the rocket to its 5 s timer.
	  /// </summary>
	  public void OnCollisionEnter(Collision col)
    {
        // A body that a kill left at 4 health takes no more hits: its kill is counted already.
        if(col.gameObject.tag == "girl" && col.gameObject.GetComponent<GirlFightControl>().GirlHealth > 4.0f)
        {
        tempgirl=col.gameObject;
         // The run and the canvas timer run on the victim, not on this rocket, so they outlive it;
         // her death stops the run.
         col.gameObject.GetComponent<WanderGirl>().StartCoroutine(girlrun());
            girlname="GirlCharacter/"+col.gameObject.name;
            GameObject go2 = GameObject.Find(girlname);
			
			girlcanvas="/GirlCharacter/"+col.gameObject.name+"/canvas";
		
			GameObject mgo=GameObject.Find(girlcanvas);
		
			Canvas cvv=mgo.GetComponent<Canvas>();
			cvv.enabled=true;
			go2.GetComponent<GirlFightControl>().StartCoroutine(disablegirlcanvas(col.gameObject));
			
			GirlFightControl gfg  = go2.GetComponent<GirlFightControl>();
			// One rocket hit deals 100. InAirAnim then runs on the fight control whether or not
			// the hit kills.
			gfg.girlTakeDamage(100.0f);
			gfg.InAirAnim();
			
			GameObject bg=GameObject.Find("ForSound");
			BGSound bgg =bg.GetComponent<BGSound>();
			bgg.GirlHitPlay();
			
			// The rocket goes 0.1 s after a hit, while the coroutines on the victim keep running.
			Destroy(gameObject,.1f);
			
			if(gfg.GirlHealth <= 3.0f)
			{
			GameHandle.KILL_TARGET++;
			StopCoroutine("girlanim");
			go2.GetComponent<WanderGirl>().StopAllCoroutines();
			
				gfg.GirlHealth = 4.0f;
				
				
				// The body's rigidbody and collider are left as they are. Only its wandering is
				// turned off before the body goes 5 s later.
				col.gameObject.GetComponent<Animation>().CrossFade("death");
				
				
					
						WanderGirl ww =go2.GetComponent<WanderGirl>();


			ww.enabled=false;
			// A body at (-1, 2, 0) gives money at (-1, 2.1, 0).
			Vector3 moneyvec=new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y + 0.1f, col.gameObject.transform.position.z);
			Instantiate(money, moneyvec, Quaternion.identity);
		Destroy(col.gameObject, 5.0f);
				
				
			}


        }
        else if(col.gameObject.tag == "male" && col.gameObject.GetComponent<MaleFightControl>().MaleHealth > 4.0f)
        {
        	
      	tempmale=col.gameObject;
        col.gameObject.GetComponent<WanderMale>().StartCoroutine(malerun());
        MyName="MaleCharacter/"+col.gameObject.name;
        GameObject go2 = GameObject.Find(MyName);
			
			malecanvas="/MaleCharacter/"+col.gameObject.name+"/canvas";
		
			GameObject mgo=GameObject.Find(malecanvas);
		
	
		Canvas cvv=mgo.GetComponent<Canvas>();
			cvv.enabled=true;
			// DisableCanas hides the canvas of each active male after 5 s, not only this one.
			go2.GetComponent<MaleFightControl>().StartCoroutine(DisableCanas(col.gameObject));
			
			
			
			MaleFightControl gfg  = go2.GetComponent<MaleFightControl>();
			gfg.MaleTakeDamage(100.0f);
			gfg.InAirAnim();
			
			GameObject bg=GameObject.Find("ForSound");
			BGSound bgg =bg.GetComponent<BGSound>();
			bgg.ManHitPlay();
			
			Destroy(gameObject,.1f);
			
			if(gfg.MaleHealth <= 3.0f)
			{
			GameHandle.KILL_TARGET++;
			go2.GetComponent<WanderMale>().StopAllCoroutines();
				gfg.MaleHealth = 4.0f;
				
				
				// Stop ends every clip before the cross-fade, so death fades in from no playing
				// clip.
				col.gameObject.GetComponent<Animation>().Stop();
				col.gameObject.GetComponent<Animation>().CrossFade("death");
				
				
				
					WanderMale ww =go2.GetComponent<WanderMale>();


			ww.enabled=false;
			Vector3 moneyvec=new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y + 0.1f, col.gameObject.transform.position.z);
			Instantiate(money, moneyvec, Quaternion.identity);
		Destroy(col.gameObject, 5.0f);
			}
			
			


        }
       else if(col.gameObject.tag == "pizza" && col.gameObject.GetComponent<MaleFightControl>().MaleHealth > 4.0f)
        {
        // Pizza objects use WanderMale and MaleFightControl but their own temppizza field, so a
        // pizza hit leaves tempmale alone.
        temppizza=col.gameObject;
         col.gameObject.GetComponent<WanderMale>().StartCoroutine(pizzarun());
        MyName="MaleCharacter/"+col.gameObject.name;
        GameObject go2 = GameObject.Find(MyName);
			
			pizzacanvas="/MaleCharacter/"+col.gameObject.name+"/canvas";
		
			GameObject mgo=GameObject.Find(pizzacanvas);
		
	
		Canvas cvv=mgo.GetComponent<Canvas>();
			cvv.enabled=true;
			go2.GetComponent<MaleFightControl>().StartCoroutine(disablepizzacanvas(col.gameObject));
			
			
			
			MaleFightControl gfg  = go2.GetComponent<MaleFightControl>();
			gfg.MaleTakeDamage(100.0f);
			gfg.InAirAnim();
			
			GameObject bg=GameObject.Find("ForSound");
			BGSound bgg =bg.GetComponent<BGSound>();
			bgg.ManHitPlay();
			
			Destroy(gameObject,.1f);
			
			if(gfg.MaleHealth <= 3.0f)
			{
			GameHandle.KILL_TARGET++;
			go2.GetComponent<WanderMale>().StopAllCoroutines();
				gfg.MaleHealth = 4.0f;
				
				col.gameObject.GetComponent<Animation>().CrossFade("death");
				
				
				
					WanderMale ww =go2.GetComponent<WanderMale>();


			ww.enabled=false;
			Vector3 moneyvec=new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y + 0.1f, col.gameObject.transform.position.z);
			Instantiate(money, moneyvec, Quaternion.identity);
		Destroy(col.gameObject, 5.0f);
			}
			
			


        }
         else if(col.gameObject.tag == "police")
        {
        // Police take 50 per rocket and have no 4-health guard.
        policename="police/"+col.gameObject.name;
        GameObject go2 = GameObject.Find(policename);
			PoliceFightControl gfg  = go2.GetComponent<PoliceFightControl>();
			
			gfg.PoliceTakeDamage(50.0f);
			GameObject bg=GameObject.Find("ForSound");
			BGSound bgg =bg.GetComponent<BGSound>();
			bgg.ManHitPlay();
			
			
		
			
			Destroy(gameObject,.1f);
			
			if(gfg.policehealth <= 3.0f)
			{
			
			GameHandle.KILL_TARGET++;
			gfg.stoppunching();
				gfg.policehealth = 4.0f;
				
				col.gameObject.GetComponent<Animation>().Stop();
				col.gameObject.GetComponent<Animation>().Play("death");
                col.gameObject.GetComponent<Rigidbody>().useGravity = false;
				
				      // InAirAnim runs again on the dead police after the death clip starts.
				      gfg.InAirAnim();
				
							Destroy(col.gameObject, 5.0f);
			Vector3 moneyvec=new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y + 0.1f, col.gameObject.transform.position.z);
			Instantiate(money, moneyvec, Quaternion.identity);
			 // Police have no health guard. Disabling the collider that GetComponent finds is what
			 // stops later rockets from colliding with the body through it during its 5 s.
			 go2.GetComponent<Collider>().enabled = false;
				
			}


        }

		else if(col.gameObject.tag == "building" || col.gameObject.tag == "road" || col.gameObject.tag == "ENEMY")
		{
			// Scenery and ENEMY tags remove the rocket at once, with no damage.
			Destroy (gameObject);
		}
        
    }
	
	/// <summary>
	/// Helicopter.check is one static count shared by all rockets, not kept per helicopter. The
	/// first hit takes it from 0 to 1 with no effect. The second takes it to 2, which downs the
	/// helicopter and resets the count to 0.
	/// </summary>
	public void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "helicopter")
		{
		Helicopter.check=Helicopter.check+1;
		if(Helicopter.check==2)
		{
		// col.transform is still read after Destroy. This works because destruction waits until
		// the end of the frame. The rocket itself is not removed here.
		Instantiate(crashedhelicopter, col.transform.position, Quaternion.identity);
		Destroy(col.gameObject);
		Instantiate(explosion, col.transform.position, Quaternion.identity);
		
		GameObject bg=GameObject.Find("ForSound");
		BGSound bgg =bg.GetComponent<BGSound>();
		bgg.HelicopterBlastPlay();
		Helicopter.check=0;
		}
			
		}
	}
	
	
  /// <summary>
  /// Waits 5 s, then hides the canvas of each active male, including ones shown by later hits.
  /// </summary>
  IEnumerator DisableCanas(GameObject tempG)
  {
  	yield return new WaitForSeconds(5.0f);
  	
  		GameObject[] males;
		males=GameObject.FindGameObjectsWithTag("male");
		
		foreach(GameObject male in males)
		{
			malecanvas="/MaleCharacter/"+male.name+"/canvas";
		
			GameObject mgo=GameObject.Find(malecanvas);
		
	
		Canvas cvv=mgo.GetComponent<Canvas>();
			cvv.enabled=false;
		}
  }
  
  /// <summary>
  /// Waits 5 s, then hides the canvas of each active pizza object under the MaleCharacter root.
  /// </summary>
  IEnumerator disablepizzacanvas(GameObject  tempP)
  {
  	yield return new WaitForSeconds(5.0f);
  	GameObject[] pizzas;
		pizzas=GameObject.FindGameObjectsWithTag("pizza");
		
		foreach(GameObject pizza in pizzas)
		{
			pizzacanvas="/MaleCharacter/"+pizza.name+"/canvas";
		
			GameObject mgo=GameObject.Find(pizzacanvas);
		
	
		Canvas cvv=mgo.GetComponent<Canvas>();
			cvv.enabled=false;
		}
  }
  
  /// <summary>
  /// Waits 5 s, then hides the canvas of each active girl.
  /// </summary>
  IEnumerator disablegirlcanvas(GameObject tempgirl)
  {
  	yield return new WaitForSeconds(5.0f);
  	GameObject[] girls;
		girls=GameObject.FindGameObjectsWithTag("girl");
		
		foreach(GameObject girl in girls)
		{
			girlcanvas="/GirlCharacter/"+girl.name+"/canvas";
		
			GameObject mgo=GameObject.Find(girlcanvas);
		
	
		Canvas cvv=mgo.GetComponent<Canvas>();
			cvv.enabled=false;
		}
  }
  
  /// <summary>
  /// Reads tempgirl before and after the 25 s wait. If this rocket hits a newer girl in between,
  /// the walk reset goes to her.
  /// </summary>
  IEnumerator girlrun()
{
girlname="GirlCharacter/"+tempgirl.name;
        GameObject go2 = GameObject.Find(girlname);
       WanderGirl wg= go2.GetComponent<WanderGirl>();
	 tempgirl.GetComponent <Animation> ().CrossFade ("run");
	 wg.speed=0.9f;
	 yield return new WaitForSeconds(25.0f);
        	tempgirl.GetComponent <Animation> ().CrossFade ("walk");
	 wg.speed=0.4f;
}  

/// <summary>
/// Started on the victim's WanderMale, so StopAllCoroutines on go2's WanderMale in the kill branch
/// ends it when go2 is the victim.
/// </summary>
IEnumerator malerun()
{
MyName="MaleCharacter/"+tempmale.name;
        GameObject go2 = GameObject.Find(MyName);
       WanderMale wm= go2.GetComponent<WanderMale>();
	 tempmale.GetComponent <Animation> ().CrossFade ("run");
	 wm.speed=0.9f;
	 yield return new WaitForSeconds(25.0f);
        	tempmale.GetComponent <Animation> ().CrossFade ("walk");
	 wm.speed=0.4f;
} 
/// <summary>
/// Works on temppizza, which only pizza hits set, so it stays apart from a male's run.
/// </summary>
IEnumerator pizzarun()
{
MyName="MaleCharacter/"+temppizza.name;
        GameObject go2 = GameObject.Find(MyName);
       WanderMale wm= go2.GetComponent<WanderMale>();
	 temppizza.GetComponent <Animation> ().CrossFade ("run");
	 wm.speed=0.9f;
	 yield return new WaitForSeconds(25.0f);
        	temppizza.GetComponent <Animation> ().CrossFade ("walk");
	 wm.speed=0.4f;
} 


}
