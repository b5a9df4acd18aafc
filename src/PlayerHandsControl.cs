/*
 * Handles the player's hand trigger hitting tagged characters. A male, pizza or girl hit finds the
 * character by name under its parent object, applies damage, shows its health canvas for five
 * seconds and makes it run for twenty; police hits only take damage. When health falls to 3 or
 * less the character plays its death clip, is frozen, loses its wandering and collider, adds one
 * to GameHandle.KILL_TARGET and drops a money copy before being destroyed. The string fields are
 * scratch paths rebuilt on each lookup and shared by all handlers and coroutines.
 */
using UnityEngine;
using System.Collections;

public class PlayerHandsControl : MonoBehaviour
{

    string MyName;
    string girlname, policename, malecanvas, pizzacanvas, girlcanvas;
    /// <summary>
    /// Prefab spawned 0.1 units above each killed character.
    /// </summary>
    public GameObject money;
    GameObject tempgirl, tempmale, temppizza;


    // Use this for initialization
    void Start()
    {
        // Each male, pizza or girl character needs a child named canvas under a root object
        // (MaleCharacter for male and pizza, GirlCharacter for girl), or Find returns null and
        // Start throws; all those canvases start hidden.
        GameObject[] males = GameObject.FindGameObjectsWithTag("male");
        foreach (GameObject male in males)
        {
            malecanvas = "/MaleCharacter/" + male.name + "/canvas";
            GameObject mgo = GameObject.Find(malecanvas);
            Canvas cvv = mgo.GetComponent<Canvas>();
            cvv.enabled = false;
        }

        GameObject[] pizzas = GameObject.FindGameObjectsWithTag("pizza");
        foreach (GameObject pizza in pizzas)
        {
            pizzacanvas = "/MaleCharacter/" + pizza.name + "/canvas";
            GameObject mgo = GameObject.Find(pizzacanvas);
            Canvas cvv = mgo.GetComponent<Canvas>();
            cvv.enabled = false;
        }
        GameObject[] girls = GameObject.FindGameObjectsWithTag("girl");
        foreach (GameObject girl in girls)
        {
            girlcanvas = "/GirlCharacter/" + girl.name + "/canvas";
            GameObject mgo = GameObject.Find(girlcanvas);
            Canvas cvv = mgo.GetComponent<Canvas>();
            cvv.enabled = false;
        }
    }

    public void OnTriggerEnter(Collider col)
    {
        // A body that a kill left at 4 health takes no more hits: its kill is counted already.
        if (col.gameObject.tag == "male" && col.GetComponent<MaleFightControl>().MaleHealth > 4)
        {
            // maleanim is handed its own target, so a second hit before its delay cannot switch it.
            tempmale = col.gameObject;
            // Without a leading slash this path matches any MaleCharacter object holding a child
            // of that name; with duplicate names Find returns the first match, which need not be
            // col itself.
            MyName = "MaleCharacter/" + col.gameObject.name;
            GameObject malename = GameObject.Find(MyName);
             
            MaleFightControl MF = malename.GetComponent<MaleFightControl>();
            malecanvas = "/MaleCharacter/" + col.gameObject.name + "/canvas";
            GameObject mgo = GameObject.Find(malecanvas);
            Canvas cvv = mgo.GetComponent<Canvas>();
            cvv.enabled = true;

            // Restarted on each hit, so the canvases hide five seconds after the latest one; the
            // coroutine hides every male canvas, not just this one.
            StopCoroutine("DisableCanas");
            StartCoroutine("DisableCanas", col.gameObject);
            
            // The punch clip plays on the collider's object while damage goes to the found
            // object's MaleFightControl, so both must be the same character.
            col.GetComponent<Animation>().CrossFade("receive_punch");
            MF.MaleTakeDamage(10);
            GameObject GO = GameObject.Find("ForSound");
            BGSound BG = GO.GetComponent<BGSound>();
            BG.ManHitPlay();

            // Runs on the character's walker, so a kill stops this character's runs only.
            malename.GetComponent<WanderMale>().StartCoroutine(maleanim(col.gameObject));
            // Checked right after MaleTakeDamage(10), so the hit that leaves health at 3 or less
            // is the killing one.
            if (MF.MaleHealth <= 3)
            {
                // Disabling WanderMale below would not stop its coroutines, so a pending maleanim
                // is cancelled first; otherwise it would later crossfade walk or run over the
                // death clip.
                malename.GetComponent<WanderMale>().StopAllCoroutines();
                malename.GetComponent<Animation>().Play("death");
                MF.MaleHealth = 4;
                // Freezing the body and turning off gravity keeps the corpse in place once its
                // capsule collider is removed.
                malename.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation;
                malename.GetComponent<Rigidbody>().useGravity = false;
                WanderMale wanderm = malename.GetComponent<WanderMale>();
                wanderm.enabled = false;
                Destroy(malename.GetComponent<CapsuleCollider>());
                GameHandle.KILL_TARGET++;
                Vector3 pos = new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y + 0.1f, col.gameObject.transform.position.z);
                Instantiate(money, pos, Quaternion.identity);
                // The two-second delay leaves time for the death clip.
                Destroy(col.gameObject, 2);
            }
        }
        else if (col.gameObject.tag == "pizza" && col.GetComponent<MaleFightControl>().MaleHealth > 4)
        {
            // Pizza characters share the male setup: they sit under MaleCharacter and use
            // MaleFightControl and WanderMale, but have their own canvas timer and run coroutine.
            temppizza = col.gameObject;
            MyName = "MaleCharacter/" + col.gameObject.name;
            GameObject malename = GameObject.Find(MyName);
            MaleFightControl MF = malename.GetComponent<MaleFightControl>();

            col.GetComponent<Animation>().CrossFade("receive_punch");
            MF.MaleTakeDamage(10);
            pizzacanvas = "/MaleCharacter/" + col.gameObject.name + "/canvas";
            GameObject mgo = GameObject.Find(pizzacanvas);
            Canvas cvv = mgo.GetComponent<Canvas>();
            cvv.enabled = true;
            // Restarting by name stops only the pending pizza timer, so the male and girl canvas
            // timers carry on.
            StopCoroutine("disablepizzacanvas");
            StartCoroutine("disablepizzacanvas", col.gameObject);
            GameObject GO = GameObject.Find("ForSound");
            BGSound BG = GO.GetComponent<BGSound>();
            BG.ManHitPlay();
            malename.GetComponent<WanderMale>().StartCoroutine(pizzaanim(col.gameObject));
            // Same kill path as the male branch, with the same two-second removal.
            if (MF.MaleHealth <= 3)
            {
                malename.GetComponent<WanderMale>().StopAllCoroutines();
                malename.GetComponent<Animation>().Play("death");
                MF.MaleHealth = 4;
                malename.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation;
                malename.GetComponent<Rigidbody>().useGravity = false;
                WanderMale wanderm = malename.GetComponent<WanderMale>();
                wanderm.enabled = false;
                Destroy(malename.GetComponent<CapsuleCollider>());
                GameHandle.KILL_TARGET++;
                Vector3 pos = new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y + 0.1f, col.gameObject.transform.position.z);
                Instantiate(money, pos, Quaternion.identity);
                Destroy(col.gameObject, 2);
            }
        }
        else if (col.gameObject.tag == "girl" && col.GetComponent<GirlFightControl>().GirlHealth > 4)
        {
            tempgirl = col.gameObject;
            girlname = "GirlCharacter/" + col.gameObject.name;
            // Girls live under GirlCharacter and use GirlFightControl and WanderGirl; the hit
            // sound is the girl variant.
            GameObject malename = GameObject.Find(girlname);
            GirlFightControl MF = malename.GetComponent<GirlFightControl>();
            if (MF.GirlHealth >0f){
                col.GetComponent<Animation>().CrossFade("receive_punch");
                MF.girlTakeDamage(10);
                girlcanvas = "/GirlCharacter/" + col.gameObject.name + "/canvas";
                GameObject mgo = GameObject.Find(girlcanvas);
                Canvas cvv = mgo.GetComponent<Canvas>();
                cvv.enabled = true;
                StopCoroutine("disablegirlcanvas");
                StartCoroutine("disablegirlcanvas", col.gameObject);
                GameObject GO = GameObject.Find("ForSound");
                BGSound BG = GO.GetComponent<BGSound>();
                BG.GirlHitPlay();

                malename.GetComponent<WanderGirl>().StartCoroutine(girlanim(col.gameObject));
            }
            // After girlTakeDamage, health of 3 or less takes the same kill path as for males.
            if (MF.GirlHealth <= 3)
            {
                malename.GetComponent<WanderGirl>().StopAllCoroutines();
                malename.GetComponent<Animation>().Play("death");
                MF.GirlHealth = 4;
                malename.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation;
                malename.GetComponent<Rigidbody>().useGravity = false;
                WanderGirl wanderm = malename.GetComponent<WanderGirl>();
                wanderm.enabled = false;
                Destroy(malename.GetComponent<CapsuleCollider>());
                GameHandle.KILL_TARGET++;
                Vector3 pos = new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y + 0.1f, col.gameObject.transform.position.z);
                Instantiate(money, pos, Quaternion.identity);
                Destroy(col.gameObject, 2);
            }
        }
        else if (col.gameObject.tag == "police")
        {
            // Police have no 4-health guard, canvas or run coroutine; each hit calls
            // PoliceTakeDamage(5).
            policename = "police/" + col.gameObject.name;
            GameObject malename = GameObject.Find(policename);
            PoliceFightControl MF = malename.GetComponent<PoliceFightControl>();
            col.GetComponent<Animation>().Play("receive_punch");
            MF.PoliceTakeDamage(5);
            GameObject GO = GameObject.Find("ForSound");
            BGSound BG = GO.GetComponent<BGSound>();
            BG.ManHitPlay();
            // On a kill the officer stops punching, drops money and has both collider references
            // disabled, then is destroyed at the end of this frame, not after two seconds.
            if (MF.policehealth <= 3)
            {
                MF.stoppunching();
                MF.policehealth = 4;
                col.GetComponent<Animation>().Stop();
                col.GetComponent<Animation>().Play("death");
                col.gameObject.GetComponent<Rigidbody>().useGravity = false;
                Vector3 pos = new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y + 0.1f, col.gameObject.transform.position.z);
                Instantiate(money, pos, Quaternion.identity);
                malename.GetComponent<Collider>().enabled = false;
                malename.GetComponent<CapsuleCollider>().enabled = false;
                GameHandle.KILL_TARGET++;
                Destroy(col.gameObject);
           }
        }
    }

    /// <summary>
    /// Half a second after the hit the girl switches from walk to run at speed 0.8 for 20 seconds,
    /// then walks at 0.4. Each hit starts its own copy, so after repeated hits the oldest pending
    /// copy restores walking first.
    /// </summary>
    IEnumerator girlanim(GameObject tempgirl)
    {
        yield return new WaitForSeconds(0.5f);
        girlname = "GirlCharacter/" + tempgirl.name;
        GameObject go = GameObject.Find(girlname);
        WanderGirl wg1 = go.GetComponent<WanderGirl>();
        tempgirl.GetComponent<Animation>().Stop("walk");
        tempgirl.GetComponent<Animation>().CrossFade("run");
        wg1.speed = 0.8f;
        yield return new WaitForSeconds(20);
        wg1.speed = 0.4f;
        tempgirl.GetComponent<Animation>().CrossFade("walk");
        tempgirl.GetComponent<Animation>().Stop("run");

    }
    /// <summary>
    /// Same flow as girlanim with run speed 0.9; the walker is fetched again after the delay
    /// through the shared MyName field.
    /// </summary>
    IEnumerator maleanim(GameObject tempmale)
    {
        yield return new WaitForSeconds(0.5f);
        MyName = "MaleCharacter/" + tempmale.name;
        GameObject go = GameObject.Find(MyName);
        WanderMale wg1 = go.GetComponent<WanderMale>();
        tempmale.GetComponent<Animation>().Stop("walk");
        tempmale.GetComponent<Animation>().CrossFade("run");
        wg1.speed = 0.9f;
        yield return new WaitForSeconds(20);
        wg1.speed = 0.4f;
        tempmale.GetComponent<Animation>().CrossFade("walk");
        tempmale.GetComponent<Animation>().Stop("run");
    }
    /// <summary>
    /// Same as maleanim, kept separate for pizza characters.
    /// </summary>
    IEnumerator pizzaanim(GameObject temppizza)
    {

        yield return new WaitForSeconds(0.5f);
        MyName = "MaleCharacter/" + temppizza.name;
        GameObject go = GameObject.Find(MyName);
        WanderMale wg1 = go.GetComponent<WanderMale>();
        temppizza.GetComponent<Animation>().Stop("walk");
        temppizza.GetComponent<Animation>().CrossFade("run");
        wg1.speed = 0.9f;
        yield return new WaitForSeconds(20);
        wg1.speed = 0.4f;
        temppizza.GetComponent<Animation>().CrossFade("walk");
        temppizza.GetComponent<Animation>().Stop("run");
    }
    /// <summary>
    /// After five seconds hides every male canvas, found by the same path rule as in Start.
    /// </summary>
    IEnumerator DisableCanas(GameObject tempG)
    {
        yield return new WaitForSeconds(5);
        GameObject[] males = GameObject.FindGameObjectsWithTag("male");
        foreach (GameObject male in males)
        {
            malecanvas = "/MaleCharacter/" + male.name + "/canvas";
            GameObject mgo = GameObject.Find(malecanvas);
            Canvas cvv = mgo.GetComponent<Canvas>();
            cvv.enabled = false;
        }
    }
    /// <summary>
    /// Pizza counterpart: after five seconds every pizza canvas is hidden, so each new pizza hit
    /// moves the deadline for all of them.
    /// </summary>
    IEnumerator disablepizzacanvas(GameObject tempP)
    {
        yield return new WaitForSeconds(5);
        GameObject[] pizzas = GameObject.FindGameObjectsWithTag("pizza");
        foreach (GameObject pizza in pizzas)
        {
            pizzacanvas = "/MaleCharacter/" + pizza.name + "/canvas";
            GameObject mgo = GameObject.Find(pizzacanvas);
            Canvas cvv = mgo.GetComponent<Canvas>();
            cvv.enabled = false;
        }
    }
    /// <summary>
    /// Girl counterpart, hiding every girl canvas after five seconds.
    /// </summary>
    IEnumerator disablegirlcanvas(GameObject tempgirl)
    {
        yield return new WaitForSeconds(5);
        GameObject[] girls = GameObject.FindGameObjectsWithTag("girl");
        foreach (GameObject girl in girls)
        {
            girlcanvas = "/GirlCharacter/" + girl.name + "/canvas";
            GameObject mgo = GameObject.Find(girlcanvas);
            Canvas cvv = mgo.GetComponent<Canvas>();
            cvv.enabled = false;
        }
    }
}
