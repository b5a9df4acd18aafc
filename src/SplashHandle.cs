/*
 * Runs the main menu. On start it hides the settings and sharing canvases, finds the BGSound
 * object on "ForSound", and syncs the music and sound toggles with their PlayerPrefs flags. The
 * music flag both swaps the on/off images and starts or stops background music, while the sound
 * flag only swaps images and saves the value.
 */
using UnityEngine;
using UnityEngine.UI;

public class SplashHandle : MonoBehaviour {
	public Canvas MainMenu;
	public Canvas SetingMenu;
	public Canvas SharingCanvas;
	
	public RawImage M_on_img;
	public RawImage M_off_img;
	public RawImage S_on_img;
	public RawImage S_off_img;
	

	/// <summary>
	/// Set in Start and used by every click handler, so Start must run before any button is
	/// pressed.
	/// </summary>
	BGSound SoundObject;

	// Use this for initialization
	void Start () {
		SetingMenu.enabled = false;
		SharingCanvas.enabled = false;

		GameObject ForSound = GameObject.Find("ForSound") as GameObject;
		SoundObject = ForSound.GetComponent <BGSound> ();
		SoundCheck();
	}

	void SoundCheck()
	{
		// An unset key reads as 0, so music starts off; any nonzero value counts as on here.
		if(PlayerPrefs.GetInt("CityTruck_Music") == 0){
			M_on_img.enabled = false;
			M_off_img.enabled = true;
			SoundObject.StartBKStop();
			SoundObject.PlayareaStop();
		}
		else{	
			M_on_img.enabled = true;
			M_off_img.enabled = false;
			SoundObject.StartBKPlay();
			SoundObject.PlayareaStop();
		}
		
		if(PlayerPrefs.GetInt("CityTruck_Sound") == 0){	
			S_on_img.enabled = false;
			S_off_img.enabled = true;
		}
		else{	
			S_on_img.enabled = true;
			S_off_img.enabled = false;
		}
	}

	public void SettingClick()
	{
		SoundObject.BTEffect();
		MainMenu.enabled = false;
		SetingMenu.enabled = true;
	}
	public void SetingClose()
	{
		SoundObject.BTEffect();
		SetingMenu.enabled = false;
		MainMenu.enabled = true;
	}

	public void MusicOnClick()
	{
		SoundObject.BTEffect();
		if(PlayerPrefs.GetInt("CityTruck_Music") == 0)
		{
			M_on_img.enabled = true;
			M_off_img.enabled = false;
			PlayerPrefs.SetInt("CityTruck_Music",1);
			SoundObject.StartBKPlay();
		}
	}

	public void MusicOffClick()
	{
		SoundObject.BTEffect();
		// The Off handler acts only on exactly 1 and the On handler only on 0, so repeated taps
		// neither restart the music nor rewrite the flag.
		if(PlayerPrefs.GetInt("CityTruck_Music") == 1)
		{
			M_on_img.enabled = false;
			M_off_img.enabled = true;
			PlayerPrefs.SetInt("CityTruck_Music",0);
			SoundObject.StartBKStop();
		}
	}

	public void SoundOnClick()
	{
		SoundObject.BTEffect();
		if(PlayerPrefs.GetInt("CityTruck_Sound") == 0)
		{
			S_on_img.enabled = true;
			S_off_img.enabled = false;
			PlayerPrefs.SetInt("CityTruck_Sound",1);
		}
	}

	public void SoundOffClick()
	{
		SoundObject.BTEffect();
		if(PlayerPrefs.GetInt("CityTruck_Sound") == 1)
		{
			S_on_img.enabled = false;
			S_off_img.enabled = true;
			PlayerPrefs.SetInt("CityTruck_Sound",0);
		}
	}

	public void ShareBT()
	{
		SharingCanvas.enabled = true;
	}

	public void ShareCloseBT()
	{
		SharingCanvas.enabled = false;
	}
	public void PrivacyPolicyClick(){
		Application.OpenURL("http://studio.example/Privacy_policy.php");
	}
}
