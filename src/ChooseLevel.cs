/*
 * Runs the level-choice menu. Start hides the no-internet panel, sets up the banner ads, and on
 * first launch schedules a repeating local notification. It also turns on the sound and music
 * preferences that BGSound checks before playing anything. Each button handler first plays the
 * button sound through the object named "ForSound", then loads a scene, opens a store page, plays
 * a reward video or closes the app.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ChooseLevel : MonoBehaviour {
	
	public Button freecoinsBT;
	public Canvas RateUsCanvas;
	public Canvas NoInternet;
	void Start () {
		NoInternet.enabled = false;
		GoogleMobileAdsDemoScript.adscheck=false;
		
		GameObject GAB = GameObject.Find("Ads");
		GoogleMobileAdsDemoScript GMA = GAB.GetComponent<GoogleMobileAdsDemoScript>();
		GMA.ShowBannerAdsTop();
		GMA.HideBannerAds();

		// "NOTI" reads as 0 until it is first set, so this block runs once per install; it also
		// sets the sound and music flags to 1, which enables every BGSound play method.
		if(PlayerPrefs.GetInt("NOTI")==0){
			LocalNotification.SendRepeatingNotification (3, 259200L, 259200L , "Grand City Auto Crime Simulator", "Waiting For You !! Let's Play !! ", new Color32(0xff, 0x44, 0x44, 255), true, true, true, ""); 
			PlayerPrefs.SetInt("NOTI",1);
			PlayerPrefs.SetInt("CityTruck_Sound",1);
			PlayerPrefs.SetInt("CityTruck_Music",1);
		}
	}
	/// <summary>
	/// BTEffect plays only when "CityTruck_Sound" is 1, so a muted player gets no button sound.
	/// </summary>
	public void FindSoundObj(){
		GameObject BGS = GameObject.Find("ForSound");
		BGSound BGSscript = BGS.GetComponent<BGSound>();
		BGSscript.BTEffect();
	}
	public void PlayBT(){
		FindSoundObj();
		Application.LoadLevel("ChooseLevel");
	}
	public void RateUs(){
		FindSoundObj();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalnemex.grandcityauto");
	}
	public void MoreGames(){
		FindSoundObj();
		Application.OpenURL("https://play.google.com/store/apps/developer?id=DALNEMEX+GAMES");
	}
	/// <summary>
	/// With no network the player sees the no-internet panel instead of the video ad; in both cases
	/// the button is locked below.
	/// </summary>
	public void Freecoins(){
		FindSoundObj();
		if(Application.internetReachability == NetworkReachability.NotReachable){
			NoInternet.enabled = true;
		}else{
			Vungle.playAd(false, string.Empty);
		}
		// The coroutine is started by its name string, so renaming EnableFreeCoins without
		// changing this string stops the lock from running.
		StartCoroutine("EnableFreeCoins");
	}
	public void OkInternet(){
		NoInternet.enabled = false;
	}
	public void RateUsLaterBT(){
		RateUsCanvas.enabled = false;
	}
	public void RateUscanvasBT(){
		FindSoundObj();
		RateUsCanvas.enabled = false;
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalnemex.grandcityauto");
	}
	
	/// <summary>
	/// Keeps the free-coins button disabled for 7 seconds so it can't be pressed again straight
	/// away.
	/// </summary>
	IEnumerator EnableFreeCoins()
	{
		freecoinsBT.GetComponent<Button>().interactable = false;
		yield return new WaitForSeconds(7f);
		freecoinsBT.GetComponent<Button>().interactable = true;
		
	}
	
	IEnumerator checkInternetConnectionFreeApp() {  
		WWW www = new WWW("http://google.com");
		yield return www;
		if (www.error == null) {
			GameObject GAB = GameObject.Find("Ads");
			GoogleMobileAdsDemoScript GMA = GAB.GetComponent<GoogleMobileAdsDemoScript>();
			GMA.ShowIntersialGoogle();
			GoogleMobileAdsDemoScript.adscheck=true;
			
			
		} 
	} 
	public void CloseBT(){
		Application.Quit();
	}
}
