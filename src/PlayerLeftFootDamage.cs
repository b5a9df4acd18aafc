/*
 * Handles the player's foot trigger striking people. Male, pizza and girl characters take 20
 * damage per hit and police take 8. Every hit plays receive_punch and a hit sound, and a health of
 * 3 or below after the hit plays death, adds one to GameHandle.KILL_TARGET and spawns money. Start
 * hides each tagged character's overhead canvas, and each hit shows the victim's canvas and starts
 * a timer that hides all canvases of that tag five seconds later. Survivors switch to running for
 * 20 seconds through a coroutine run on their own walker component. Dead bodies are parked at
 * health 4, so the > 4 entry tests ignore them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PlayerLeftFootDamage : MonoBehaviour {
	/// <summary>
	/// Scratch strings for building scene paths. Every use assigns one before calling Find, so no
	/// value is carried from one call to the next.
	/// </summary>
	string MyName;
	string girlname;
	string policename;
	string malecanvas;
	string pizzacanvas;
	string girlcanvas;
	/// <summary>
	/// Prefab spawned 0.1 units above a victim's position when that victim dies.
	/// </summary>
	public GameObject money;
	GameObject tempgirl;
	GameObject tempmale;
	GameObject temppizza;

	/// <summary>
	/// Each male, pizza and girl must have a child named canvas at /MaleCharacter/&lt;name&gt;
	/// (males and pizzas) or /GirlCharacter/&lt;name&gt; (girls). Find returns null for a missing
	/// path, and the GetComponent call that follows then fails.
	/// </summary>
	void Start(){
		foreach(GameObject goe in GameObject.FindGameObjectsWithTag("male"))
		{
			
			malecanvas = "/MaleCharacter/"+goe.name+"/canvas";
			GameObject canvasg1 = GameObject.Find(malecanvas);
			Canvas cvv = canvasg1.GetComponent<Canvas>();
			cvv.enabled=false;
		}
		foreach(GameObject goe in GameObject.FindGameObjectsWithTag("pizza"))
		{
			
			pizzacanvas = "/MaleCharacter/"+goe.name+"/canvas";
			GameObject canvasg1 = GameObject.Find(pizzacanvas);
			Canvas cvv = canvasg1.GetComponent<Canvas>();
			cvv.enabled=false;
		}
		foreach(GameObject goe in GameObject.FindGameObjectsWithTag("girl"))
		{
			
			girlcanvas = "/GirlCharacter/"+goe.name+"/canvas";
			GameObject canvasg1 = GameObject.Find(girlcanvas);
			Canvas cvv = canvasg1.GetComponent<Canvas>();
			cvv.enabled=false;
		}
	}


	/// <summary>
	/// Only the first branch whose tag matches runs. The health guard reads the component on the
	/// collider's own object, while damage goes to the object found by path, so the two must be the
	/// same object.
	/// </summary>
	public void OnTriggerEnter(Collider col){
		// A body that a kill left at 4 health takes no more hits: its kill is counted already.
		if(col.gameObject.tag == "male" && col.GetComponent<MaleFightControl>().MaleHealth > 4){
			tempmale = col.gameObject;
			MyName = "MaleCharacter/"+col.gameObject.name;
			GameObject male = GameObject.Find(MyName);
			MaleFightControl pc = male.GetComponent<MaleFightControl>();
			
			malecanvas = "/MaleCharacter/"+col.gameObject.name+"/canvas";
			GameObject canvasg = GameObject.Find(malecanvas);
			Canvas cv = canvasg.GetComponent<Canvas>();
			// The canvas shows here, and DisableCanas hides every male canvas five seconds later,
			// including any canvas shown by another hit during that wait.
			cv.enabled=true;
			StartCoroutine(DisableCanas(col.gameObject));


			col.GetComponent<Animation>().CrossFade("receive_punch");
			// The fatal test below reads MaleHealth after this call, so it sees the reduced value.
			pc.MaleTakeDamage(20);
			GameObject bso = GameObject.Find("ForSound");
			BGSound see = bso.GetComponent<BGSound>();
			see.ManHitPlay();
		
			
			// Runs on the victim's walker with its own target, so a fatal hit stops this victim's
			// runs only, not an earlier victim's.
			male.GetComponent<WanderMale>().StartCoroutine(maleanim(col.gameObject));
			// StopAllCoroutines is needed because disabling the walker does not stop its
			// coroutines. It also cancels the maleanim started just above, so a dying male never
			// switches to run.
			if(pc.MaleHealth<=3){
				male.GetComponent<WanderMale>().StopAllCoroutines();
				col.GetComponent<Animation>().Play("death");
				// Health 4 sits between the fatal threshold of 3 and the > 4 entry guard, so the
				// body is neither killed again nor counted twice.
				pc.MaleHealth=4;
				male.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
				male.GetComponent<Rigidbody>().useGravity = false;
				WanderMale wd = male.GetComponent<WanderMale>();
				wd.enabled=false;
				Destroy(male.GetComponent<CapsuleCollider>());
				GameHandle.KILL_TARGET +=1;
				Vector3 moneyvec = new Vector3(col.gameObject.transform.position.x,col.gameObject.transform.position.y+0.1f,col.gameObject.transform.position.z);
				Instantiate(money,moneyvec,Quaternion.identity);
				// The body stays for 3 seconds, frozen, without gravity and without its capsule
				// collider, before it is removed.
				Destroy(col.gameObject,3f);
			}			
			
		}
		else if(col.gameObject.tag == "pizza" && col.GetComponent<MaleFightControl>().MaleHealth > 4){
			// pizzaanim is handed its own target, so a second pizza kicked within its delay does
			// not replace it.
			temppizza = col.gameObject;
			// Pizza characters sit under the MaleCharacter root and use MaleFightControl and
			// WanderMale, like males do.
			MyName = "MaleCharacter/"+col.gameObject.name;
			GameObject pizza = GameObject.Find(MyName);
			MaleFightControl pc = pizza.GetComponent<MaleFightControl>();
			
			col.GetComponent<Animation>().CrossFade("receive_punch");
			pc.MaleTakeDamage(20);
		
			
			pizzacanvas = "/MaleCharacter/"+col.gameObject.name+"/canvas";
			GameObject canvasg = GameObject.Find(pizzacanvas);
			Canvas cv = canvasg.GetComponent<Canvas>();
			cv.enabled=true;
			StartCoroutine(disablepizzacanvas(col.gameObject));
			GameObject bso = GameObject.Find("ForSound");
			BGSound see = bso.GetComponent<BGSound>();
			see.ManHitPlay();

			pizza.GetComponent<WanderMale>().StartCoroutine(pizzaanim(col.gameObject));
			// The death sequence matches the male branch, except that the kill is counted before
			// the capsule collider is removed.
			if(pc.MaleHealth<=3){
				pizza.GetComponent<WanderMale>().StopAllCoroutines();
				col.GetComponent<Animation>().Play("death");
				pc.MaleHealth=4;
				pizza.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
				pizza.GetComponent<Rigidbody>().useGravity = false;
				WanderMale wd = pizza.GetComponent<WanderMale>();
				wd.enabled=false;
				GameHandle.KILL_TARGET +=1;
				Destroy(pizza.GetComponent<CapsuleCollider>());
				Vector3 moneyvec = new Vector3(col.gameObject.transform.position.x,col.gameObject.transform.position.y+0.1f,col.gameObject.transform.position.z);
				Instantiate(money,moneyvec,Quaternion.identity);
				Destroy(col.gameObject,3f);
			}			
			
		}
		else if(col.gameObject.tag == "girl" && col.GetComponent<GirlFightControl>().GirlHealth > 4){
			// girlanim is handed its own girl, so a later girl hit does not redirect it.
			tempgirl=col.gameObject;
			// Girls use the GirlCharacter root, GirlFightControl, WanderGirl and the girl hit
			// sound, and otherwise match the male branch.
			girlname = "GirlCharacter/"+col.gameObject.name;
			GameObject girl = GameObject.Find(girlname);
			GirlFightControl pp = girl.GetComponent<GirlFightControl>();


			col.GetComponent<Animation>().CrossFade("receive_punch");
			pp.girlTakeDamage(20);
			
			girlcanvas = "/GirlCharacter/"+col.gameObject.name+"/canvas";
			GameObject canvasg2 = GameObject.Find(girlcanvas);
			Canvas cv1 = canvasg2.GetComponent<Canvas>();
			cv1.enabled=true;
			StartCoroutine(disablegirlcanvas(col.gameObject));
			GameObject bso = GameObject.Find("ForSound");
			BGSound see = bso.GetComponent<BGSound>();
			see.GirlHitPlay();


			girl.GetComponent<WanderGirl>().StartCoroutine(girlanim(col.gameObject));
			if(pp.GirlHealth<=3){
				girl.GetComponent<WanderGirl>().StopAllCoroutines();
				col.GetComponent<Animation>().Play("death");
				pp.GirlHealth=4;
				girl.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
				girl.GetComponent<Rigidbody>().useGravity = false;
				WanderGirl wd1 = girl.GetComponent<WanderGirl>();
				wd1.enabled=false;
				Destroy(girl.GetComponent<CapsuleCollider>());
				GameHandle.KILL_TARGET +=1;
				Vector3 moneyvec = new Vector3(col.gameObject.transform.position.x,col.gameObject.transform.position.y+0.1f,col.gameObject.transform.position.z);
				Instantiate(money,moneyvec,Quaternion.identity);
				Destroy(col.gameObject,3f);
			}			
			
		}
		else if(col.gameObject.tag == "police"){
			// Police have no health guard at entry and are found under the police root.
			policename = "police/"+col.gameObject.name;
			GameObject police = GameObject.Find(policename);
			PoliceFightControl ww = police.GetComponent<PoliceFightControl>();
			
			col.GetComponent<Animation>().Play("receive_punch");



			GameObject bso = GameObject.Find("ForSound");
			BGSound see = bso.GetComponent<BGSound>();
			see.ManHitPlay();
			// PoliceTakeDamage clamps health to 0–100. From 12 health one hit leaves 4, which
			// survives, while from 11 it leaves 3, which is fatal.
			ww.PoliceTakeDamage(8);
			if(ww.policehealth<=3){

				// Ends the looping PunchAnim on the officer before death plays. Stop clears any
				// running clip first.
				ww.stoppunching();
				ww.policehealth = 4;
				col.GetComponent<Animation>().Stop();
				col.GetComponent<Animation>().Play("death");
				col.gameObject.GetComponent<Rigidbody>().useGravity=false;
				Vector3 moneyvec = new Vector3(col.gameObject.transform.position.x,col.gameObject.transform.position.y+0.1f,col.gameObject.transform.position.z);
				Instantiate(money,moneyvec,Quaternion.identity);
				police.GetComponent<Collider>().enabled=false;
				police.GetComponent<CapsuleCollider>().enabled=false;
				GameHandle.KILL_TARGET +=1;
				// Destroy with no delay removes the object at the end of this frame.
				Destroy(col.gameObject);
			}			

		}
	}
	/// <summary>
	/// Because it runs on the victim's own WanderGirl, a death's StopAllCoroutines or the victim's
	/// destruction ends it. After 0.5 s the girl runs at speed 0.9, and after 20 more seconds she
	/// walks at 0.4. Each surviving hit starts another copy, and whichever copy finishes first
	/// restores walking.
	/// </summary>
	IEnumerator girlanim(GameObject tempgirl) {
		yield return new WaitForSeconds(0.5f);
		girlname = "GirlCharacter/"+tempgirl.name;
		GameObject girl = GameObject.Find(girlname);
		WanderGirl waa = girl.GetComponent<WanderGirl>();
		tempgirl.GetComponent<Animation>().Stop("walk");
		tempgirl.GetComponent<Animation>().CrossFade("run");
		waa.speed = 0.9f;
		yield return new WaitForSeconds(20);		
		waa.speed = 0.4f;
		tempgirl.GetComponent<Animation>().CrossFade("walk");
		tempgirl.GetComponent<Animation>().Stop("run");
		
	}
	
	/// <summary>
	/// Same timing as girlanim, using WanderMale under the MaleCharacter root. The parameter hides
	/// the tempmale field.
	/// </summary>
	IEnumerator maleanim(GameObject tempmale) {
		yield return new WaitForSeconds(0.5f);
		MyName = "MaleCharacter/"+tempmale.name;
		GameObject male = GameObject.Find(MyName);
		WanderMale waa = male.GetComponent<WanderMale>();
		tempmale.GetComponent<Animation>().Stop("walk");
		tempmale.GetComponent<Animation>().CrossFade("run");
		waa.speed=0.9f;
		yield return new WaitForSeconds(20);
		waa.speed=0.4f;
		tempmale.GetComponent<Animation>().CrossFade("walk");
		tempmale.GetComponent<Animation>().Stop("run");
		
	}
	
	/// <summary>
	/// Same as maleanim for pizza characters, which share the MaleCharacter root.
	/// </summary>
	IEnumerator pizzaanim(GameObject temppizza) {
		yield return new WaitForSeconds(0.5f);
		MyName = "MaleCharacter/"+temppizza.name;
		GameObject pizza = GameObject.Find(MyName);
		WanderMale waa = pizza.GetComponent<WanderMale>();
		temppizza.GetComponent<Animation>().Stop("walk");
		temppizza.GetComponent<Animation>().CrossFade("run");
		waa.speed=0.9f;
		yield return new WaitForSeconds(20);
		waa.speed=0.4f;
		temppizza.GetComponent<Animation>().CrossFade("walk");
		temppizza.GetComponent<Animation>().Stop("run");
	
	}
	
	/// <summary>
	/// After 5 s hides the canvas of every male-tagged object that still exists, not only the one
	/// for tempG.
	/// </summary>
	IEnumerator DisableCanas(GameObject tempG){
		yield return new WaitForSeconds(5);

		foreach(GameObject goe in GameObject.FindGameObjectsWithTag("male"))
		{
			
			malecanvas = "/MaleCharacter/"+goe.name+"/canvas";
			GameObject canvasg1 = GameObject.Find(malecanvas);
			Canvas cvv = canvasg1.GetComponent<Canvas>();
			cvv.enabled=false;
			
		}
	}
	
	/// <summary>
	/// After 5 s hides every pizza canvas.
	/// </summary>
	IEnumerator disablepizzacanvas(GameObject tempP){
		yield return new WaitForSeconds(5);
		foreach(GameObject goe in GameObject.FindGameObjectsWithTag("pizza"))
		{
			
			pizzacanvas = "/MaleCharacter/"+goe.name+"/canvas";
			GameObject canvasg1 = GameObject.Find(pizzacanvas);
			Canvas cvv = canvasg1.GetComponent<Canvas>();
			cvv.enabled=false;
			
		}
	}
	/// <summary>
	/// After 5 s hides every girl canvas.
	/// </summary>
	IEnumerator disablegirlcanvas(GameObject tempgirl){
		yield return new WaitForSeconds(5);
		foreach(GameObject goe in GameObject.FindGameObjectsWithTag("girl"))
		{
			
			girlcanvas = "/GirlCharacter/"+goe.name+"/canvas";
			GameObject canvasg1 = GameObject.Find(girlcanvas);
			Canvas cvv = canvasg1.GetComponent<Canvas>();
			cvv.enabled=false;
			
		}
	}


}
