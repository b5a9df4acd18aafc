// Stand-in for the ad service's banner and interstitial wrapper (a plug-in outside this project).
// Each call prints one line; no ad is shown.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public static bool adscheck;

	public void ShowBannerAds() { Engine.Log("ads: ShowBannerAds"); }
	public void ShowBannerAdsTop() { Engine.Log("ads: ShowBannerAdsTop"); }
	public void HideBannerAds() { Engine.Log("ads: HideBannerAds"); }
	public void HideBannerTop() { Engine.Log("ads: HideBannerTop"); }
	public void ShowIntersialGoogle() { Engine.Log("ads: ShowIntersialGoogle"); }
}
