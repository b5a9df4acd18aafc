/*
 * Loads the "Main" scene at once and hides the banner ad.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Application.LoadLevel("Main");
		GameObject GAB = GameObject.Find("Ads");
		GoogleMobileAdsDemoScript GMA = GAB.GetComponent<GoogleMobileAdsDemoScript>();
		GMA.HideBannerAds();
	}
}
