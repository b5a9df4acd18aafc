using UnityEngine;

/// <summary>
/// This handles all the game sounds
/// <para>Back Ground Sounds</para>
/// <para>Back Ground Music</para>
/// <para>Back Ground Plapay Area Music</para>
/// <para>BT Sound</para>
/// <para>Car Engine Sound</para>
/// <para>Truck Engine Sound</para>
/// <para>Bike Engine Sound</para>
/// <para>Hit sound of man on down</para>
/// <para>Hit sound of woman on down</para>
/// <para>Shooting Sound of Pistol</para>
/// <para>Shooting Sound of Ak47</para>
/// <para>Shooting Sound of Rocket Launcher</para>
/// <para>Shooting Sound of Shotgun</para>
/// <para>Shooting Sound of Machine Gun</para>
/// <para>Check Sound is on or off</para>
/// <para>Handle game sound,play and stop it</para>
/// </summary>
public class BGSound : MonoBehaviour {

	/// <summary>
	/// Back Ground Music used in Start,MoreGames,Shop,Level Selection scenes
	/// </summary>
	public AudioSource BackGroundSound;

	/// <summary>
	/// Back Ground Music used in game/play
	/// </summary>
	public AudioSource PlayAreaSound;

	/// <summary>
	/// BT i.e Back Ground Sound use when back from buildings
	/// </summary>
	public AudioSource BTSound;

	/// <summary>
	/// Hit sound of man on down
	/// </summary>
	public AudioSource[] ManHit;

	/// <summary>
	/// Hit sound of girl on down
	/// </summary>
	public AudioSource GirlHit;

	/// <summary>
	/// Shooting Sound of Pistol
	/// </summary>
	public AudioSource PistolSound;
	
	/// <summary>
	/// Shooting Sound of Ak47
	/// </summary>
	public AudioSource AK47Sound;

	/// <summary>
	/// Shooting Sound of Rocket Launcher
	/// </summary>
	public AudioSource RPGsound;

	/// <summary>
	/// Shooting Sound of Shotgun
	/// </summary>
	public AudioSource ShotgunSound;

	/// <summary>
	/// Shooting Sound of Machine Gun
	/// </summary>
	public AudioSource MachinegunSound;

	/// <summary>
	/// Car Engine Sound
	/// </summary>
	public AudioSource CarEngineClip;

	/// <summary>
	/// Truck Engine Sound
	/// </summary>
	public AudioSource TruckEngineClip;

	/// <summary>
	/// Bike Engine Sound
	/// </summary>
	public AudioSource BikeEngineClip;

	public AudioSource helicopterclip;
	public AudioSource helicopterblast;
	public AudioSource helicopterShoot;


	
	/// <summary>
	/// Single shared instance. The first BGSound to wake takes the slot, and any later copy, such
	/// as one in a reloaded scene, destroys its own GameObject in Awake.
	/// </summary>
	private static BGSound instance = null;
	//Check its not destroy while scene changing
	public static BGSound Instance
	{
		get { return instance; }
	}
	void Awake(){
		if (instance != null && instance != this)
		{
			Destroy(this.gameObject);
			// Return here so the copy being removed is not also marked to survive scene loads.
			return;
		}
		else
		{
			instance = this;
		}
		// Keeps the surviving instance, and any music it is playing, alive across scene changes.
		DontDestroyOnLoad(this.gameObject);
	}

	#region Back ground Sounds names
	/// <summary>
	/// BT Sound
	/// </summary>
	public void BTEffect(){
		// Effects play only when CityTruck_Sound is exactly 1. An unset key reads as 0, so effects
		// stay silent until the key is written; ChooseLevel sets it to 1 on first run.
		if(PlayerPrefs.GetInt("CityTruck_Sound")==1){
			BTSound.Play();
		}
	}
	
	/// <summary>
	/// Man hit Sound
	/// random sound play
	/// </summary>

	public void ManHitPlay(){
		if(PlayerPrefs.GetInt("CityTruck_Sound")==1)
		{
			// Random.Range with ints excludes the upper bound, so num runs from 0 to Length - 1;
			// with four sources it picks 0 to 3. ManHit needs at least one entry or the index
			// throws.
			int num = Random.Range(0,ManHit.Length);
			ManHit[num].Play();
		}
	}
	
	/// <summary>
	/// Man hit sound stop
	/// </summary>
	public void ManHitStop(){
		foreach(AudioSource hit in ManHit)
			hit.Stop();
	}

	/// <summary>
	/// Girl  hit Sound
	/// </summary>
	public void GirlHitPlay(){
		if(PlayerPrefs.GetInt("CityTruck_Sound")==1)
		{
			GirlHit.Play();
		}
	}
	
	/// <summary>
	/// Girl sound stop
	/// </summary>
	public void GirlHitStop(){
		// Stop methods ignore the settings, so a sound started before a toggle was switched off
		// can still be stopped.
		GirlHit.Stop();
	}

	/// <summary>
	/// Start Back ground Bk Sound
	/// </summary>
	public void StartBKPlay(){
		// Music uses its own key, CityTruck_Music, separate from the effects toggle.
		if(PlayerPrefs.GetInt("CityTruck_Music")==1){
			BackGroundSound.Play();
		}
	}
	
	/// <summary>
	/// Start Back ground Bk Sound stop
	/// </summary>
	public void StartBKStop(){
		BackGroundSound.Stop();
	}
	
	/// <summary>
	/// Play Back ground Bk Sound
	/// </summary>
	public void PlayareaPlay(){
		if(PlayerPrefs.GetInt("CityTruck_Music")==1){
			PlayAreaSound.Play();
		}
	}
	
	/// <summary>
	/// Play Back ground Bk Sound stop
	/// </summary>
	public void PlayareaStop(){
		PlayAreaSound.Stop();
	}
	
	/// <summary>
	/// Pistol fire Sound
	/// </summary>
	public void PistolPlay(){
		if(PlayerPrefs.GetInt("CityTruck_Sound")==1){
			PistolSound.Play();
		}
	}

	/// <summary>
	/// Ak47 fire sound
	/// </summary>
	public void AK47Play(){
		if(PlayerPrefs.GetInt("CityTruck_Sound")==1){
			AK47Sound.Play();
		}
	}

	/// <summary>
	/// Rocket Launcher fire sound
	/// </summary>
	public void RPGPlay(){
		if(PlayerPrefs.GetInt("CityTruck_Sound")==1){
			RPGsound.Play();
		}
	}
	
	/// <summary>
	/// Shotgun  fire sound
	/// </summary>
	public void ShotGunPlay(){
		if(PlayerPrefs.GetInt("CityTruck_Sound")==1){
			ShotgunSound.Play();
		}
	}

	/// <summary>
	/// Machine dGun fire sound
	/// </summary>
	public void MachineGunPlay(){
		if(PlayerPrefs.GetInt("CityTruck_Sound")==1){
			MachinegunSound.Play();
		}
	}

	/// <summary>
	/// Truck engine sound play
	/// </summary>
	public void TruckEnginePlay(){
		// Engine loops follow the music setting, not the sound setting.
		if(PlayerPrefs.GetInt("CityTruck_Music")==1){
			TruckEngineClip.Play();
		}
	}
	/// <summary>
	/// Truck engine sound stop
	/// </summary>
	public void TruckEngineStop(){
		TruckEngineClip.Stop();
	}
	
	/// <summary>
	/// Car engine sound play
	/// </summary>
	public void CarEnginePlay(){
		if(PlayerPrefs.GetInt("CityTruck_Music")==1){
			CarEngineClip.Play();
		}
	}
	
	/// <summary>
	/// Car engine sound stop
	/// </summary>
	public void CarEngineStop(){
		CarEngineClip.Stop();
	}

	/// <summary>
	/// Bike engine sound play
	/// </summary>
	public void BikeEnginePlay(){
		if(PlayerPrefs.GetInt("CityTruck_Music")==1){
			BikeEngineClip.Play();
		}
	}

	/// <summary>
	/// Bike engine sound stop
	/// </summary>
	public void BikeEngineStop(){
		BikeEngineClip.Stop();
	}

	/// <summary>
	/// Helicopter sounds follow the sound setting, unlike the vehicle engines.
	/// </summary>
	public void HelicopterPlay(){
		if(PlayerPrefs.GetInt("CityTruck_Sound")==1){
			helicopterclip.Play();
		}
	}
	
	public void HelicopterStop(){
		helicopterclip.Stop();
	}

	public void HelicopterBlastPlay(){
		if(PlayerPrefs.GetInt("CityTruck_Sound")==1){
			helicopterblast.Play();
		}
	}
	public void HelicopterShootPlay(){
		if(PlayerPrefs.GetInt("CityTruck_Sound")==1){
			helicopterShoot.Play();
		}
	}
	#endregion

}
