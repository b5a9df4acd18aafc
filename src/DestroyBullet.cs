/*
 * Handles a bullet's hits on tagged characters. Start hides the overhead canvas of each active
 * object tagged male, pizza or girl, and Update schedules the bullet's own removal.
 * OnCollisionEnter picks a branch by the struck object's tag. It shows that victim's canvas,
 * applies damage through its fight-control component and plays a hit sound. On a kill it bumps the
 * static kill count, stops the victim, drops money and removes the body. Coroutines started on the
 * victim switch it to running for a while and hide the canvases again after 5 s.
 */
using UnityEngine;
using System.Collections;

public class DestroyBullet : MonoBehaviour {
/// <summary>
/// The path strings are fields, so each coroutine that rebuilds a path overwrites the same string
/// that OnCollisionEnter used.
/// </summary>
string girlname;
	string MyName;
	string policename;
	string malecanvas;
	string pizzacanvas;
	string girlcanvas;
	/// <summary>
	/// These hold the last victim of each kind. Each is set just before its run coroutine starts,
	/// and that coroutine reads it again after its wait.
	/// </summary>
	GameObject tempgirl;
	GameObject tempmale;
	GameObject temppizza;

	
	/// <summary>
	/// Prefab dropped just above a body when a hit kills it.
	/// </summary>
	public GameObject money;

	// Use this for initialization
	void Start () {
	
		GameObject[] males;
		// FindGameObjectsWithTag returns only active objects, so an object that is inactive now
		// keeps its canvas as it is.
		males=GameObject.FindGameObjectsWithTag("male");
		
		foreach(GameObject male in males)
		{
			// For a male named M1 this builds /MaleCharacter/M1/canvas. The leading slash makes
			// Find start at a root object, so each tagged male must be a direct child of the
			// MaleCharacter root and own a child named canvas. Otherwise mgo is null and
			// GetComponent throws.
			malecanvas="/MaleCharacter/"+male.name+"/canvas";
		
			GameObject mgo=GameObject.Find(malecanvas);
		
	
		Canvas cvv=mgo.GetComponent<Canvas>();
			cvv.enabled=false;
		}
		
		GameObject[] pizzas;
		pizzas=GameObject.FindGameObjectsWithTag("pizza");
		
		foreach(GameObject pizza in pizzas)
		{
			// Pizza objects are looked up under the MaleCharacter root too, as in the pizza hit
			// branch.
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
	// A delayed Destroy cannot be called off. The first frame's call therefore ends the bullet 5 s
	// later, and the calls on later frames only schedule later times.
	Destroy (gameObject,5.0f);
	}
	
	  /// <summary>
	  /// Tags are tested in order. A girl, male or pizza at 4 health or less matches no branch, so
	  /// the bullet flies on. A tag not listed leaves the bullet to its 5 s timer.
	  /// </summary>
	  public void OnCollisionEnter(Collision col)
    {
        // A body that a kill left at 4 health takes no more hits: its kill is counted already.
        if(col.gameObject.tag == "girl" && col.gameObject.GetComponent<GirlFightControl>().GirlHealth > 4.0f)
        {
        tempgirl=col.gameObject;
                      // The run and the canvas timer below run on the girl, not on this bullet, so
                      // they outlive the bullet; her death stops the run.
                      col.gameObject.GetComponent<WanderGirl>().StartCoroutine(girlrun());
            // go2 is found by a relative path, so it is an object named like the victim under a
            // GirlCharacter object. Damage and the canvas timer go to go2's components, while the
            // run and death animation go to col.gameObject.
            girlname="GirlCharacter/"+col.gameObject.name;
            GameObject go2 = GameObject.Find(girlname);
			
			
			girlcanvas="/GirlCharacter/"+col.gameObject.name+"/canvas";
		
			GameObject mgo=GameObject.Find(girlcanvas);
		
			Canvas cvv=mgo.GetComponent<Canvas>();
			cvv.enabled=true;
			// After 5 s this timer hides the canvas of each active girl, not only the one shown
			// here.
			go2.GetComponent<GirlFightControl>().StartCoroutine(disablegirlcanvas(col.gameObject));
			
			GirlFightControl gfg  = go2.GetComponent<GirlFightControl>();
			// The death check below reads GirlHealth after this damage, so it sees this hit's
			// result.
			gfg.girlTakeDamage(5.0f);
			GameObject bg=GameObject.Find("ForSound");
			BGSound bgg =bg.GetComponent<BGSound>();
			bgg.GirlHitPlay();
			
			Destroy(gameObject,.5f);
			
			// Death threshold is 3 health or less. Health is then set to 4, the mark of a killed
			// body that the check above passes over, so no later hit counts the kill twice.
			if(gfg.GirlHealth <= 3.0f)
			{
			GameHandle.KILL_TARGET++;
			StopCoroutine("girlanim");
			go2.GetComponent<WanderGirl>().StopAllCoroutines();
				gfg.GirlHealth = 4.0f;
				
				col.gameObject.GetComponent<Animation>().CrossFade("death");
				
				
				
				
				col.gameObject.GetComponent<Animation>().CrossFade("death");
					
					    // Freezing the body and turning off gravity hold it in place once its
					    // capsule collider is removed 1 s later. Without them it would fall with
					    // no collider under it.
					    go2.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
						go2.GetComponent<Rigidbody>().useGravity=false;
						WanderGirl ww =go2.GetComponent<WanderGirl>();


			ww.enabled=false;
							Destroy(go2.GetComponent<CapsuleCollider>(),1.0f);
			// Money spawns 0.1 above the body. A body at (2, 0, 5) gives (2, 0.1, 5).
			Vector3 moneyvec=new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y + 0.1f, col.gameObject.transform.position.z);
			Instantiate(money, moneyvec, Quaternion.identity);
		// The body stays 3 s, so the death animation plays before removal.
		Destroy(col.gameObject, 3.0f);
				
				
			}


        }
        else if(col.gameObject.tag == "male" && col.gameObject.GetComponent<MaleFightControl>().MaleHealth > 4.0f)
        {
        tempmale=col.gameObject;
        col.gameObject.GetComponent<WanderMale>().StartCoroutine(malerun());
        MyName="MaleCharacter/"+col.gameObject.name;
        // Same lookup as the girl branch, but under the MaleCharacter root and with the male
        // components.
        GameObject go2 = GameObject.Find(MyName);
			
			malecanvas="/MaleCharacter/"+col.gameObject.name+"/canvas";
		
			GameObject mgo=GameObject.Find(malecanvas);
		
	
		Canvas cvv=mgo.GetComponent<Canvas>();
			cvv.enabled=true;
			// DisableCanas covers only male-tagged canvases. Pizza canvases have their own timer.
			go2.GetComponent<MaleFightControl>().StartCoroutine(DisableCanas(col.gameObject));
			
			
			
			MaleFightControl gfg  = go2.GetComponent<MaleFightControl>();
			gfg.MaleTakeDamage(5.0f);
			
			GameObject bg=GameObject.Find("ForSound");
			BGSound bgg =bg.GetComponent<BGSound>();
			bgg.ManHitPlay();
			
			// Male and pizza hits destroy the bullet after 0.1 s, but girl hits wait 0.5 s. The
			// run and canvas coroutines run on the victim, so they go on after that.
			Destroy(gameObject,.1f);
			
			if(gfg.MaleHealth <= 3.0f)
			{
			GameHandle.KILL_TARGET++;
			go2.GetComponent<WanderMale>().StopAllCoroutines();
				gfg.MaleHealth = 4.0f;
				
				// Stop ends every clip before the death cross-fade, so death fades in from no
				// playing clip. The girl and pizza branches skip this step.
				col.gameObject.GetComponent<Animation>().Stop();
				col.gameObject.GetComponent<Animation>().CrossFade("death");
				
					
					    go2.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
						go2.GetComponent<Rigidbody>().useGravity=false;
						WanderMale ww =go2.GetComponent<WanderMale>();


			ww.enabled=false;
							Destroy(go2.GetComponent<CapsuleCollider>(),1.0f);
			Vector3 moneyvec=new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y + 0.1f, col.gameObject.transform.position.z);
			Instantiate(money, moneyvec, Quaternion.identity);
		Destroy(col.gameObject, 3.0f);
		
			}


        }
       else if(col.gameObject.tag == "pizza" && col.gameObject.GetComponent<MaleFightControl>().MaleHealth > 4.0f)
        {
        // Pizza-tagged objects use the male components and the MaleCharacter root. They keep their
        // own temppizza field and canvas timer, so a pizza hit leaves tempmale alone.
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
			gfg.MaleTakeDamage(5.0f);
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
				
					
					    go2.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
						go2.GetComponent<Rigidbody>().useGravity=false;
						WanderMale ww =go2.GetComponent<WanderMale>();


			ww.enabled=false;
							Destroy(go2.GetComponent<CapsuleCollider>(),1.0f);
			Vector3 moneyvec=new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y + 0.1f, col.gameObject.transform.position.z);
			Instantiate(money, moneyvec, Quaternion.identity);
		Destroy(col.gameObject, 3.0f);
		
			}


        }
         else if(col.gameObject.tag == "police")
        {
        
        // Police have no 4-health guard and take 3 damage per bullet. They are looked up under the
        // police root.
        policename="police/"+col.gameObject.name;
        GameObject go2 = GameObject.Find(policename);
			PoliceFightControl gfg  = go2.GetComponent<PoliceFightControl>();
			
			gfg.PoliceTakeDamage(3.0f);
			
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
					
					
							// Destroy takes effect after the current frame's updates, so the
							// position read next and the collider calls below still reach the live
							// object.
							Destroy(col.gameObject);
			Vector3 moneyvec=new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y + 0.1f, col.gameObject.transform.position.z);
			Instantiate(money, moneyvec, Quaternion.identity);
			 go2.GetComponent<Collider>().enabled = false;
            go2.GetComponent<CapsuleCollider>().enabled = false;
				
			}


        }
		else if(col.gameObject.tag == "building" || col.gameObject.tag == "road" || col.gameObject.tag == "ENEMY")
		{
			// Scenery and ENEMY tags remove the bullet at once, with no damage.
			Destroy (gameObject);
		}
        
    }
  
  /// <summary>
  /// Waits 5 s, then hides the canvas of each active male. A canvas shown by a later hit is hidden
  /// at that moment too.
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
  /// Waits 5 s, then hides the canvas of each active pizza object, found under the MaleCharacter
  /// root.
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
   /// Waits 5 s, then hides the canvas of each active girl, whichever hit showed it.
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
  /// Uses the target from the latest girl hit. Another hit before this runs can switch tempgirl;
  /// it runs on the girl, so the walk reset comes 20 s later.
  /// </summary>
  IEnumerator girlrun()
{
girlname="GirlCharacter/"+tempgirl.name;
        GameObject go2 = GameObject.Find(girlname);
       WanderGirl wg= go2.GetComponent<WanderGirl>();
	 tempgirl.GetComponent <Animation> ().CrossFade ("run");
	 wg.speed=0.9f;
	 yield return new WaitForSeconds(20.0f);
        	tempgirl.GetComponent <Animation> ().CrossFade ("walk");
	 wg.speed=0.4f;
}  

/// <summary>
/// Runs on the victim's WanderMale, so the kill branch's StopAllCoroutines on go2's WanderMale ends
/// this run when go2 is the victim.
/// </summary>
IEnumerator malerun()
{
MyName="MaleCharacter/"+tempmale.name;
        GameObject go2 = GameObject.Find(MyName);
       WanderMale wm= go2.GetComponent<WanderMale>();
	 tempmale.GetComponent <Animation> ().CrossFade ("run");
	 wm.speed=0.9f;
	 yield return new WaitForSeconds(20.0f);
        	tempmale.GetComponent <Animation> ().CrossFade ("walk");
	 wm.speed=0.4f;
} 
/// <summary>
/// Reads temppizza, which only pizza hits set, so a pizza's run stays apart from a male's even
/// though both drive WanderMale.
/// </summary>
IEnumerator pizzarun()
{
MyName="MaleCharacter/"+temppizza.name;
        GameObject go2 = GameObject.Find(MyName);
       WanderMale wm= go2.GetComponent<WanderMale>();
	 temppizza.GetComponent <Animation> ().CrossFade ("run");
	 wm.speed=0.9f;
	 yield return new WaitForSeconds(20.0f);
        	temppizza.GetComponent <Animation> ().CrossFade ("walk");
	 wm.speed=0.4f;
} 


}
