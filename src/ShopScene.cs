/*
 * Runs a level-select screen whose progress lives in PlayerPrefs. On start it seeds the saved
 * unlock count, hides the top banner, shows the banner ad, and then uses the unlock count to hide
 * lock images and fill in earned stars. Each Level_N button plays a click through the BGSound
 * object, stores N under GRAND_LEVEL (which Timer reads back for its time refill) and loads the
 * Loading scene only when N is unlocked. The other buttons open the store or splash scene after an
 * interstitial, start a video ad for free coins, and slide two panels back and forth.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class ShopScene : MonoBehaviour {

	/// <summary>
	/// Indexed by level minus one: locks[i] is hidden once level i+1 is unlocked.
	/// </summary>
	public RawImage[] locks;
	/// <summary>
	/// StarsC[i] groups the star images of level i+1; its child RawImages after the group itself
	/// receive starT.
	/// </summary>
	public Transform[] StarsC;
	public List<Transform> StarPoints;
	Transform[] Star_objs;

	public Texture starT;
	public Button freecoinsBT;
	public Canvas NoInternet;

	public Animation panel1;
	public Animation panel2;
	public Button right;
	public Button left;

	// Use this for initialization
	void Start () {
		NoInternet.enabled = false;
		// PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install this block runs
		// once: it unlocks level 1 and writes 100 so the block is skipped afterwards. It must run
		// before setLockTexture and setStars, which both read unlockLevel.
		if(PlayerPrefs.GetInt("123456") == 0){
			PlayerPrefs.SetInt("unlockLevel",1);
			PlayerPrefs.SetInt("123456",100);
		}
		// Needs an object named "Ads" that carries the ad component; Find returns null otherwise
		// and the next line throws.
		GameObject ADS = GameObject.Find("Ads");
		GoogleMobileAdsDemoScript gmads = ADS.GetComponent<GoogleMobileAdsDemoScript>();
		gmads.HideBannerTop();
		gmads.ShowBannerAds();

		setLockTexture();
		setStars();
	}

	void setLockTexture()
	{
		int a = PlayerPrefs.GetInt("unlockLevel");
		// With unlockLevel 3 this hides locks[0], locks[1] and locks[2]; locks must hold at least
		// unlockLevel entries.
		for(int i = 0; i < a; i++){
			locks[i].enabled = false;
		}
	}
	
	void setStars()
	{
		int a = PlayerPrefs.GetInt("unlockLevel");
		for(int i = 0; i < a; i++){
			// GetComponentsInChildren includes StarsC[i] itself as its first element, followed by
			// its descendants.
			Star_objs = StarsC[i].GetComponentsInChildren<Transform> ();
			StarPoints = new List<Transform> ();
			
			foreach (Transform StarP in Star_objs) {
				
				if (StarP != this.transform) {
					Star_objs = StarsC[i].GetComponentsInChildren<Transform> ();
					StarPoints.Add (StarP);
				}
			}
			// Star keys are 1-based, so level index 0 reads StarScore1.
			int a2 = PlayerPrefs.GetInt("StarScore" + (i+1));
			for(int j = 0; j < a2 ; j++)
			{
				// j+1 skips index 0, which holds the group transform, so the stars fill from the
				// first child. For example, StarScore3 = 2 paints StarPoints[1] and StarPoints[2]
				// under StarsC[2].
				StarPoints[j + 1].gameObject.GetComponent<RawImage>().texture = starT;

			}
		}
	}
	
	public void FindSoundObj()
	{
		GameObject ForSound = GameObject.Find("ForSound") as GameObject;
		BGSound temp = ForSound.GetComponent <BGSound> ();
		// Every button handler calls this first, so the click sound starts before any scene
		// change.
		temp.BTEffect ();
	}

	public void ShopBT()
	{
		FindSoundObj();
		GameObject GAB = GameObject.Find("Ads"); 
		GoogleMobileAdsDemoScript GMA = GAB.GetComponent<GoogleMobileAdsDemoScript>(); 
		// The interstitial is requested before LoadLevel replaces the scene.
		GMA.ShowIntersialGoogle();
		Application.LoadLevel("WeaponStore");
	}

	public void BackBT()
	{
		FindSoundObj();
		GameObject GAB = GameObject.Find("Ads"); 
		GoogleMobileAdsDemoScript GMA = GAB.GetComponent<GoogleMobileAdsDemoScript>(); 
		GMA.ShowIntersialGoogle();
		Application.LoadLevel("Splash");
	}

	public void Level_1()
	{
		FindSoundObj();
		// Level 1 loads without an unlock check.
		PlayerPrefs.SetInt("GRAND_LEVEL",1);
		Application.LoadLevel("Loading");
	}
	public void Level_2()
	{
		FindSoundObj();
		// GRAND_LEVEL is written before the check, so tapping a locked level still overwrites the
		// stored level without loading anything.
		PlayerPrefs.SetInt("GRAND_LEVEL",2);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 2)
			Application.LoadLevel("Loading");
	}
	public void Level_3()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",3);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 3)
		Application.LoadLevel("Loading");
	}
	public void Level_4()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",4);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 4)
		Application.LoadLevel("Loading");
	}
	public void Level_5()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",5);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 5)
		Application.LoadLevel("Loading");
	}
	public void Level_6()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",6);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 6)
		Application.LoadLevel("Loading");
	}
	public void Level_7()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",7);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 7)
		Application.LoadLevel("Loading");
	}
	
	public void Level_8()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",8);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 8)
		Application.LoadLevel("Loading");
	}
	public void Level_9()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",9);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 9)
		Application.LoadLevel("Loading");
	}
	public void Level_10()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",10);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 10)
		Application.LoadLevel("Loading");
	}
	public void Level_11()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",11);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 11)
		Application.LoadLevel("Loading");
	}
	public void Level_12()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",12);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 12)
		Application.LoadLevel("Loading");
	}
	public void Level_13()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",13);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 13)
		Application.LoadLevel("Loading");
	}
	public void Level_14()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",14);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 14)
		Application.LoadLevel("Loading");
	}

	public void Level_15()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",15);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 15)
		Application.LoadLevel("Loading");
	}
	public void Level_16()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",16);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 16)
		Application.LoadLevel("Loading");
	}
	public void Level_17()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",17);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 17)
		Application.LoadLevel("Loading");
	}
	public void Level_18()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",18);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 18)
		Application.LoadLevel("Loading");
	}
	public void Level_19()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",19);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 19)
		Application.LoadLevel("Loading");
	}
	public void Level_20()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",20);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 20)
		Application.LoadLevel("Loading");
	}
	public void Level_21()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",21);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 21)
		Application.LoadLevel("Loading");
	}
	
	public void Level_22()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",22);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 22)
		Application.LoadLevel("Loading");
	}
	public void Level_23()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",23);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 23)
		Application.LoadLevel("Loading");
	}
	public void Level_24()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",24);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 24)
		Application.LoadLevel("Loading");
	}
	public void Level_25()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",25);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 25)
		Application.LoadLevel("Loading");
	}
	public void Level_26()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",26);
		int a = PlayerPrefs.GetInt("unlockLevel");	
		if(a >= 26)
		Application.LoadLevel("Loading");
	}
	public void Level_27()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",27);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 27)
		Application.LoadLevel("Loading");
	}
	public void Level_28()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",28);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 28)
		Application.LoadLevel("Loading");
	}
	public void Level_29()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",29);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 29)
		Application.LoadLevel("Loading");
	}
	public void Level_30()
	{
		// Level_30 is the last handler; each level needs its own method, lock image, star group
		// and refill branch in Timer.
		FindSoundObj();
		PlayerPrefs.SetInt("GRAND_LEVEL",30);
		int a = PlayerPrefs.GetInt("unlockLevel");
		if(a >= 30)
		Application.LoadLevel("Loading");
	}
	public void FreeCoinsBT()
	{
		FindSoundObj();
		// internetReachability only reports whether a network interface is available, not whether
		// a request would succeed.
		if(Application.internetReachability == NetworkReachability.NotReachable)
		{
			NoInternet.enabled = true;
		}
		else{
			Vungle.playAd(false, string.Empty);
		}
		// The coroutine starts in both branches, so the button stays locked for 7 seconds even
		// when the no-internet canvas is shown.
		StartCoroutine("EnableFreeCoins");
	}

	public void OkInternet()
	{
		NoInternet.enabled = false;
	}

	IEnumerator EnableFreeCoins()
	{
		freecoinsBT.GetComponent<Button>().interactable = false;
		
		// WaitForSeconds counts scaled time, so this wait stalls while Time.timeScale is 0.
		yield return new WaitForSeconds(7.0f);
	
		freecoinsBT.GetComponent<Button>().interactable = true;
	}

	IEnumerator checkInternetConnectionFreeApp()
	{
		WWW www = new WWW("http://google.com");
		
		yield return www;
		// A null error means the request completed. Only then is the interstitial shown and
		// adscheck set to true.
		if (www.error == null)
		{
			GameObject GAB = GameObject.Find("Ads"); GoogleMobileAdsDemoScript GMA = GAB.GetComponent<GoogleMobileAdsDemoScript>(); GMA.ShowIntersialGoogle();
			GoogleMobileAdsDemoScript.adscheck = true;
		}
	}

	public void RightBT()
	{
		panel1.Play("panel1For");
		panel2.Play("panel2For");
		// Disabling the Button component makes it ignore clicks. Right and left alternate, so only
		// the slide opposite the current panel position can be triggered.
		right.enabled = false;
		left.enabled = true;
	}

	public void LeftBT()
	{
		panel1.Play("panel1Back");
		panel2.Play("panel2bach");
		right.enabled = true;
		left.enabled = false;
	}
}
