/*
 * Counts a static timer down by frame time and writes it to a text label as minutes and seconds.
 * Reaching one second pauses play, disables pause, and opens the time-up canvas with an
 * interstitial. Yes runs a web request: success resumes play and sets the timer to the full
 * duration of the level stored in GRAND_LEVEL, while failure adds the no-internet canvas and stays
 * paused. No opens the lose canvas.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Level countdown. It shows m:ss, offers more time at one second, and refills time after a successful
/// connection check.
/// </summary>
public class Timer : MonoBehaviour
{
	string minsDisplay;
	string secsDisplay;

	public Text temp;
	/// <summary>
	/// Being static, the value is shared by all Timer instances and outlives scene loads; nothing
	/// in this class resets it when a level starts.
	/// </summary>
	static public float timer = 300;
	public Canvas timesUpCanvas;
	public Canvas internetcanvas;
	public Canvas youlosscanvas;
	public Button PauseBT;
	public Button TimeYesBT;
	public Button TimeNoBT;

	int forgameovercanvas;

	/// <summary>
	/// Does nothing when no object is tagged PlayerCar or that object has no DriveMe.
	/// </summary>
	public void planeClick()
	{
	    GameObject p = GameObject.FindGameObjectWithTag("PlayerCar");
        if (p)
        {
            var d = p.GetComponent<DriveMe>();
            if(d)
            {
                d.PlaneTakeClick();
            }
        }
	}

	// Use this for initialization
	void Start () {
		youlosscanvas.enabled = false;
	}
	
	// Update is called once per frame
	void Update () 
	{

		// Time.deltaTime is 0 while timeScale is 0, so the countdown halts while the time-up
		// canvas is open.
		timer -= Time.deltaTime;
		
		
		if(timer > 0) 
		{
			// For timer = 125.7: minutes is "2" and the remainder is 5.7, which is below 10, so
			// the else branch prints "0" + (125 - 120) = "05" and the label reads "2:05".
			minsDisplay = ((int) (timer / 60)).ToString();
			secsDisplay = ((int) timer).ToString();
		
			// This compares the leftover seconds with 10. Ten or more prints as is, so exactly 10
			// seconds shows as "10".
			if( timer- int.Parse (minsDisplay) * 60 >= 10)
			{
			    secsDisplay = ((int) timer-int.Parse (minsDisplay) * 60).ToString();
			}
			else
			{
			    secsDisplay = "0"+((int) timer-int.Parse (minsDisplay) * 60).ToString();
			}
		}
		
		// Once timer is 0 or below, the strings are not recomputed and the label keeps its last
		// text.
		temp.text = minsDisplay + ":" + secsDisplay;
		
		// Time is up once one second or less remains: the time-up offer shows. Setting the timer to
		// 2 stops this branch from firing again in the next frame, and timeScale 0 freezes play.
		if (timer <= 1)
		{
			timer = 2;
			Time.timeScale = 0;
			PauseBT.GetComponent<Button>().interactable = false;
			timesUpCanvas.enabled = true;
			
			GameObject GAB = GameObject.Find("Ads"); 
			GoogleMobileAdsDemoScript GMA = GAB.GetComponent<GoogleMobileAdsDemoScript>(); 
			GMA.ShowIntersialGoogle();
		}
	}

	public void TimeFull()
	{
		StartCoroutine("enableButton");
		// The Yes and No buttons are disabled for four seconds while the connection check and ad
		// run; real seconds, as time is paused here.
		StartCoroutine("checkInternetConnectionvideo");
	}
	
	public void NoBT()
	{
		StartCoroutine("enableButton");
		// The lose canvas opens while timeScale stays 0 from the time-up branch.
		youlosscanvas.enabled = true;
		
		GameObject GAB = GameObject.Find("Ads"); 
		GoogleMobileAdsDemoScript GMA = GAB.GetComponent<GoogleMobileAdsDemoScript>(); 
		GMA.ShowIntersialGoogle();
	}

	IEnumerator enableButton()
	{
		TimeNoBT.GetComponent<Button>().interactable = false;
		TimeYesBT.GetComponent<Button>().interactable = false;
		
		yield return new WaitForSecondsRealtime(4.0f);
	
		TimeNoBT.GetComponent<Button>().interactable = true;
		TimeYesBT.GetComponent<Button>().interactable = true;
	}

	IEnumerator checkInternetConnectionvideo()
	{
		WWW www = new WWW("http://google.com");
		yield return www;
		if (www.error == null)
		{
			// Play resumes only after the request succeeds.
			Time.timeScale = 1;
			GameObject GAB = GameObject.Find("Ads"); 
			GoogleMobileAdsDemoScript GMA = GAB.GetComponent<GoogleMobileAdsDemoScript>(); 
			// adscheck is cleared before the interstitial is requested.
			GoogleMobileAdsDemoScript.adscheck = false;
			GMA.ShowIntersialGoogle();
			
			if(PlayerPrefs.GetInt("GRAND_LEVEL") == 1)
			{
				// Update left timer at 2, so adding and then clamping gives the full duration: 2 +
				// 300 = 302, clamped to 300. Durations by level are 300 for levels 1 and 7 to 9,
				// 240 for 2 and 4 to 6, 180 for 3, 360 for 10 to 18, 420 for 19 to 21, 480 for 22
				// to 26, 540 for 27 to 29 and 600 for 30.
				timer += 300;
				if(timer > 300)
				{
					timer = 300;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 2)
			{
				timer += 240;
				if(timer > 240)
				{
					timer = 240;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 3)
			{
				timer += 180;
				if(timer > 180)
				{
					timer = 180;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 4)
			{
				timer += 240;
				if(timer > 240)
				{
					timer = 240;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 5)
			{
				timer += 240;
				if(timer > 240)
				{
					timer = 240;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 6)
			{
				timer += 240;
				if(timer > 240)
				{
					timer = 240;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 7)
			{
				timer += 300;
				if(timer > 300)
				{
					timer = 300;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 8)
			{
				timer += 300;
				if(timer > 300)
				{
					timer = 300;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 9)
			{
				timer += 300;
				if(timer > 300)
				{
					timer = 300;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 10)
			{
				timer += 360;
				if(timer > 360)
				{
					timer =360;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 11)
			{
				timer += 360;
				if(timer > 360)
				{
					timer = 360;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 12)
			{
				timer += 360;
				if(timer > 360)
				{
					timer = 360;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 13)
			{
				timer += 360;
				if(timer > 360)
				{
					timer = 360;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 14)
			{
				timer += 360;
				if(timer > 360)
				{
					timer = 360;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 15)
			{
				timer += 360;
				if(timer > 360)
				{
					timer = 360;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 16)
			{
				timer += 360;
				if(timer > 360)
				{
					timer = 360;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 17)
			{
				timer += 360;
				if(timer > 360)
				{
					timer = 360;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 18)
			{
				timer += 360;
				if(timer > 360)
				{
					timer = 360;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 19)
			{
				timer += 420;
				if(timer > 420)
				{
					timer = 420;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 20)
			{
				timer += 420;
				if(timer > 420)
				{
					timer = 420;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 21)
			{
				timer += 420;
				if(timer > 420)
				{
					timer = 420;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 22)
			{
				timer += 480;
				if(timer > 480)
				{
					timer = 480;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 23)
			{
				timer += 480;
				if(timer > 480)
				{
					timer = 480;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 24)
			{
				timer += 480;
				if(timer > 480)
				{
					timer = 480;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 25)
			{
				timer += 480;
				if(timer > 480)
				{
					timer = 480;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 26)
			{
				timer += 480;
				if(timer > 480)
				{
					timer = 480;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 27)
			{
				timer += 540;
				if(timer > 540)
				{
					timer = 540;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 28)
			{
				timer += 540;
				if(timer > 540)
				{
					timer = 540;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 29)
			{
				timer += 540;
				if(timer > 540)
				{
					timer = 540;
				}
			}
			else if(PlayerPrefs.GetInt("GRAND_LEVEL") == 30)
			{
				timer += 600;
				if(timer > 600)
				{
					timer = 600;
				}
			}
			
			// A GRAND_LEVEL outside 1 to 30 matches no branch, so timer stays at 2 and the time-up
			// branch fires again about one second after play resumes.
			timesUpCanvas.enabled = false;
			PauseBT.GetComponent<Button>().interactable = true;
			
		}else
		{
			// On a failed request the no-internet canvas opens over the time-up canvas and play
			// stays frozen.
			internetcanvas.enabled = true;
			timesUpCanvas.enabled = true;
			PauseBT.GetComponent<Button>().interactable = false;
			Time.timeScale = 0;
			
		}
	}

	
	public void RateUsBT()
	{
		// Opens the game's store page in the platform browser or store app.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalnemex.grandcityauto");
	}
}
