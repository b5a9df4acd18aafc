/*
 * Runs the player's health and game-over flow. Start unpauses time, hides the lose and connection
 * canvases and puts the player at one of three spawn points. Enemy-bullet collisions feed
 * TakeDamage, and OnCollisionEnter then picks a knock-down, a game over or nothing from the new
 * health. Game over stops time, shows the lose canvas, runs the death coroutine and asks the
 * object named "Ads" for an interstitial. The other public methods are button handlers that play a
 * click sound, open the store page or offer ads, using timed coroutines to lock buttons against
 * repeat taps.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PlayerDamage : MonoBehaviour
{
    /// <summary>
    /// TakeDamage clamps this to 0..100, and healthbar.size shows it divided by 100.
    /// </summary>
    public float health;
    public Scrollbar healthbar;
    public Canvas YouLossCanvas;
    public Canvas HealthCanvas;
    public Button pauseBT;
    public Canvas Internetcanvas;
    public Button freecoinsBT;
    public Button HealthYesBT, HealthNoBT;
    public int forgameovercanvas1;

    // Use this for initialization
    void Start()
    {
        forgameovercanvas1 = 0;
        // Time.timeScale is global and survives scene loads, and game over leaves it at 0, so it
        // is set back to 1 here.
        Time.timeScale = 1;
        YouLossCanvas.enabled = false;
        Internetcanvas.enabled = false;
        // Range with int arguments excludes the max, so rnd is 0, 1 or 2, each picking one spawn
        // point at the same height.
        int rnd = UnityEngine.Random.Range (0, 3);
        if (rnd == 0) {
			transform.position = new Vector3 (-31.9f, -7.014f, 16.5f);
		} else if (rnd == 1) {
			transform.position = new Vector3 (-1.86f, -7.014f, -28.28f);
		} else {
			transform.position = new Vector3 (-34.79f, -7.014f, -22.6f);
		}

    }
    /// <summary>
    /// Plays the click effect through the BGSound on the object named "ForSound"; Find returns null
    /// if that object is missing, and the next line then throws.
    /// </summary>
    public void FindSoundObj()
    {
        GameObject GO = GameObject.Find("ForSound");
        BGSound BG = GO.GetComponent<BGSound>();
        BG.BTEffect();
    }

    public void OnCollisionEnter(Collision col)
    {
        // Only enemybullet hits cost health (4 each); the health checks below run on every
        // collision.
        if (col.gameObject.tag == "enemybullet")
        {
            TakeDamage(4);
            Destroy(col.gameObject);
        }
        // One-time knock-down: a hit taking health from 56 to 52 lands in the 48..52 band, health
        // drops to 47 so later checks skip the band, and the fall clip plays.
        if (health <= 52f && health >= 48)
        {
			health = 47f;
			StartCoroutine ("playerfall_gettingupanim");
        }
        else if (health <= 4)
        {
            // At 4 or less the game ends: time stops, pausing is blocked, and the lose canvas and
            // an interstitial appear.
            Time.timeScale = 0;
            pauseBT.GetComponent<Button>().interactable = false;
            YouLossCanvas.enabled = true;
            EnableGameOverCanvas();

            GameObject GO = GameObject.Find("Ads");
            GoogleMobileAdsDemoScript GMA = GO.GetComponent<GoogleMobileAdsDemoScript>();
            GMA.ShowIntersialGoogle();
        }
        else if (health <= 0)
        {
            EnableGameOverCanvas();
        }
    }
    IEnumerator playerfall_gettingupanim()
    {
		GetComponent<Animation>().CrossFade("fall");
		yield return new WaitForSeconds(2f);
		GetComponent<Animation>().CrossFade("getting_up");
    }
    /// <summary>
    /// Subtracts amount, sets the bar to health/100, then clamps health to 0..100; a negative
    /// amount heals.
    /// </summary>
    public void TakeDamage(float amount)
    {
        health -= amount;
        healthbar.size = health / 100;

        if (health < 0)
        {
            health = 0;
        }
        else if (health > 100)
        {
            health = 100;
        }
    }
    /// <summary>
    /// With no network reported it shows the connection canvas, otherwise it starts a video ad;
    /// either way the health-prompt buttons lock for four real seconds.
    /// </summary>
    public void FullVideo()
    {
        FindSoundObj();
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Internetcanvas.enabled = true;

        }
        else
        {
            Vungle.playAd(false, string.Empty);
        }
        StartCoroutine("enableButton");
    }
    public void RateUs()
    {
        FindSoundObj();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalnemex.grandcityauto");
        Time.timeScale = 1;
    }
    public void NoBT()
    {
        FindSoundObj();
        StartCoroutine("enableButton");
        YouLossCanvas.enabled = true;
        GameObject GO = GameObject.Find("Ads");
        GoogleMobileAdsDemoScript GMA = GO.GetComponent<GoogleMobileAdsDemoScript>();
        GMA.ShowIntersialGoogle();
    }
    /// <summary>
    /// Locks both health-prompt buttons for four seconds to block repeated taps. The seconds are
    /// real ones, as the prompt shows while time is paused.
    /// </summary>
    IEnumerator enableButton()
    {
        HealthNoBT.GetComponent<Button>().interactable = false;
        HealthYesBT.GetComponent<Button>().interactable = false;
        yield return new WaitForSecondsRealtime(4);
        HealthNoBT.GetComponent<Button>().interactable = true;
        HealthYesBT.GetComponent<Button>().interactable = true;
    }
    public void EnableGameOverCanvas()
    {
        StartCoroutine("playerDeathanim");
    }
    /// <summary>
    /// Turns off the collider and CharacterController before the death clip, then pauses time after
    /// two scaled seconds.
    /// </summary>
    IEnumerator playerDeathanim()
    {
        YouLossCanvas.enabled = true;
        GetComponent<Animation>().Stop();
        GetComponent<Collider>().enabled = false;
        CharacterController cc = GetComponent<CharacterController>();
        cc.enabled = false;
        GetComponent<Animation>().CrossFade("death");

        yield return new WaitForSeconds(2);
        Time.timeScale = 0;
    }
    /// <summary>
    /// After a successful request it clears adscheck, shows an interstitial, unpauses and adds 90
    /// health with no clamp (4 becomes 94, bar 0.94); on failure the game stays paused with both
    /// canvases shown.
    /// </summary>
    IEnumerator checkInternetConnectionvideo()
    {

        WWW www = new WWW("http://google.com");

        yield return www;

        if (www.error == null)
        {

            GameObject GAB = GameObject.Find("Ads");
            GoogleMobileAdsDemoScript GMA = GAB.GetComponent<GoogleMobileAdsDemoScript>();
            GoogleMobileAdsDemoScript.adscheck = false;
            GMA.ShowIntersialGoogle();

            pauseBT.GetComponent<Button>().interactable = true;
            Time.timeScale = 1;

            health = health + 90f;
            healthbar.size = health / 100;
            HealthCanvas.enabled = false;

        }
        else
        {
            Internetcanvas.enabled = true;
            Time.timeScale = 0;
            pauseBT.GetComponent<Button>().interactable = false;
            HealthCanvas.enabled = true;
        }
    }
    public void RateUsBT()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalnemex.grandcityauto");

    }
    /// <summary>
    /// The seven-second lock uses scaled time, so it does not count down while time scale is 0.
    /// </summary>
    public void FreeCoinsBT()
    {
        StartCoroutine("EnableFreeCoins");
        StartCoroutine("checkInternetConnectionFreecoins");
    }
    IEnumerator EnableFreeCoins()
    {
        freecoinsBT.GetComponent<Button>().interactable = false;
        yield return new WaitForSeconds(7);
        freecoinsBT.GetComponent<Button>().interactable = true;
    }
    /// <summary>
    /// Sets adscheck to true before the interstitial, where the refill check sets it false; a
    /// failed request does nothing.
    /// </summary>
    IEnumerator checkInternetConnectionFreecoins()
    {

        WWW www = new WWW("http://google.com");

        yield return www;

        if (www.error == null)
        {

            GameObject GAB = GameObject.Find("Ads");
            GoogleMobileAdsDemoScript GMA = GAB.GetComponent<GoogleMobileAdsDemoScript>();
            GoogleMobileAdsDemoScript.adscheck = true;
            GMA.ShowIntersialGoogle();

        }

    }
    IEnumerator checkInternetConnectionRateUs()
    {

        WWW www = new WWW("http://google.com");

        yield return www;

        if (www.error == null)
        {

            Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalnemex.grandcityauto");
            Time.timeScale = 1;
            pauseBT.GetComponent<Button>().interactable = true;
        }
        else
        {
            Internetcanvas.enabled = true;
            HealthCanvas.enabled = true;
            pauseBT.GetComponent<Button>().interactable = false;
            Time.timeScale = 0;
        }
    }
    public void InternetOkBT()
    {
        Internetcanvas.enabled = false;
    }
}
