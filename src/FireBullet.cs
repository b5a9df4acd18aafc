/*
 * Lets the player fire whichever weapon is selected, and eases the camera between an aiming pose
 * and a default pose. bulletfire reads the weapon index from PlayerPrefs key "gun", which
 * ChangeGun writes, and checks that weapon's purchase flag and ammo count, also kept in
 * PlayerPrefs. FIRETIME acts as a lock: a shot sets it to 1 and BulletDelay clears it after a
 * cooldown that depends on the weapon. Pistol, shotgun and RPG fire once per press. The AK47 and
 * machine gun start a repeating coroutine, which only bulletfireStop ends. Firing sets the static
 * CameraPosChange, and Update reads it each frame to choose the camera target.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class FireBullet : MonoBehaviour {

	/// <summary>
	/// Bullet is the projectile for every gun; rocketbull is used only by the RPG.
	/// </summary>
	public GameObject Bullet,rocketbull;
	public Animation  player;
	public GameObject pistol,shotgun,ak47,machinegun,RPG;
	public Transform CameraPOS;
	/// <summary>
	/// Cooldown lock: 0 means a new shot may start, 1 means bulletfire ignores presses until
	/// BulletDelay resets it.
	/// </summary>
	int FIRETIME;
	/// <summary>
	/// Static, so it is shared by every instance; Awake resets both flags, and while check is false
	/// Update leaves the camera where it is.
	/// </summary>
	public  static bool CameraPosChange;
	public  static bool check;
	public Canvas Crosshair;
	public RawImage CrosshairImage;
	public Texture pistolTexture,ShotGunTexture,RifileTexture;

	void Awake()
	{
		// Statics keep their values across scene loads, so they are reset here before any Update
		// runs.
		CameraPosChange = false;
		check = true;
	}

	public void Start()
	{
		
		// All weapon models start hidden; each fire branch then shows only the gun being used.
		pistol.SetActive(false);
		shotgun.SetActive(false);
		ak47.SetActive(false);
		machinegun.SetActive(false);
		RPG.SetActive(false);

	}

	void Update()
	{
		if(CameraPosChange == true)
		{
			if(check == true)
			{
				Vector3 needpos = new Vector3(81.36299f,150.0376f,-58.62048f);
				Quaternion needRot = Quaternion.Euler(0.0f, 347.451f, 359.7986f);
				// Slerp with t = deltaTime*1.5 covers a fixed share of the remaining gap each
				// frame; at 60 fps t is about 0.025, so the camera moves about 2.5% closer per
				// frame and eases in without snapping.
				CameraPOS.transform.localPosition =Vector3.Slerp(CameraPOS.transform.localPosition, needpos, Time.deltaTime*1.5f);
				CameraPOS.transform.localRotation =Quaternion.Slerp(CameraPOS.transform.localRotation, needRot, Time.deltaTime*1.5f);
			}

		}
		else if(CameraPosChange == false)
		{
			if(check == true)
			{
				Vector3 needpos1 = new Vector3(0.0f,190.9f,-185.5f);
				Quaternion needRot1 = Quaternion.Euler(14.99997f,0.0f,0.0f);
				// Returning to the default pose uses a higher rate (2.5) than moving to the aim
				// pose (1.5), so the camera settles back faster.
				CameraPOS.transform.localPosition =Vector3.Slerp(CameraPOS.transform.localPosition, needpos1, Time.deltaTime*2.5f);
				CameraPOS.transform.localRotation =Quaternion.Slerp(CameraPOS.transform.localRotation, needRot1, Time.deltaTime*2.5f);
				// The crosshair is hidden again on every frame spent in the default pose.
				Crosshair.enabled = false;
			}
		}

	}

	public void bulletfire()
	{
		// Each branch needs three PlayerPrefs values together: the selected index, the purchase
		// flag equal to 1, and ammo above 0. With gun = 0 and PISTOL_AMO = 0, nothing happens.
		if(PlayerPrefs.GetInt("gun") == 0 &&PlayerPrefs.GetInt("PISTOL_PURCHASE") == 1 &&PlayerPrefs.GetInt("PISTOL_AMO")>0)
		{
			if(FIRETIME == 0)
			{
				CameraPosChange = true;
				Crosshair.enabled = true;
				CrosshairImage.texture = pistolTexture;
				// The cooldown starts before the shot; for the pistol a new press is accepted
				// again 1 second later.
				StartCoroutine(BulletDelay(1));
				var sound = GameObject.Find("ForSound");
				BGSound bs=sound.GetComponent<BGSound>();
				bs.PistolPlay();
				BuletFire();
				// Ammo is read and written back straight to PlayerPrefs, so the count is stored as
				// soon as each shot is taken.
				PlayerPrefs.SetInt("PISTOL_AMO",PlayerPrefs.GetInt("PISTOL_AMO")-1);
				pistol.SetActive(true);
				shotgun.SetActive(false);
				ak47.SetActive(false);
				machinegun.SetActive(false);
				RPG.SetActive(false);
				player.GetComponent<Animation>().CrossFade("playerpistol");
				FIRETIME = 1;
			}
			
		}
		else if(PlayerPrefs.GetInt("gun") == 1 &&PlayerPrefs.GetInt("SHOTGUN_PURCHASE") == 1 &&PlayerPrefs.GetInt("SHOTGUN_AMO")>0)
		{
			if(FIRETIME == 0)
			{
				CameraPosChange = true;
				Crosshair.enabled = true;
				CrosshairImage.texture = ShotGunTexture;
				StartCoroutine(BulletDelay(1.5f));
				var sound = GameObject.Find("ForSound");
				BGSound bs=sound.GetComponent<BGSound>();
				bs.ShotGunPlay();
				BuletFire();
				PlayerPrefs.SetInt("SHOTGUN_AMO",PlayerPrefs.GetInt("SHOTGUN_AMO")-1);
				shotgun.SetActive(true);
				pistol.SetActive(false);
				ak47.SetActive(false);
				machinegun.SetActive(false);
				RPG.SetActive(false);
				player.GetComponent<Animation>().CrossFade("shotgun");
				FIRETIME = 1;
			}
			
		}
		
		else if(PlayerPrefs.GetInt("gun") == 2 &&PlayerPrefs.GetInt("AK47_PURCHASE") == 1 &&PlayerPrefs.GetInt("AK47_AMO")>0)
		{
			if(FIRETIME == 0)
			{
				CameraPosChange = true;
				Crosshair.enabled = true;
				CrosshairImage.texture = RifileTexture;
				// The 0.5 s delay only stops the automatic fire from being restarted; the shots
				// themselves come from Ak47Fire.
				StartCoroutine(BulletDelay(0.5f));
				ak47.SetActive(true);
				pistol.SetActive(false);
				shotgun.SetActive(false);
				machinegun.SetActive(false);
				RPG.SetActive(false);
				// Started by name so that bulletfireStop can stop it with the string overload of
				// StopCoroutine.
				StartCoroutine("Ak47Fire");
				FIRETIME = 1;	
			}
			
		}
		else if(PlayerPrefs.GetInt("gun") == 3 &&PlayerPrefs.GetInt("MACHINEGUN_PURCHASE") == 1 &&PlayerPrefs.GetInt("MACHINEGUN_AMO")>0)
		{	
			if(FIRETIME == 0)
			{
				CameraPosChange = true;
				Crosshair.enabled = true;
				CrosshairImage.texture = RifileTexture;
				StartCoroutine(BulletDelay(0.2f));
				ak47.SetActive(false);
				pistol.SetActive(false);
				shotgun.SetActive(false);
				machinegun.SetActive(true);
				RPG.SetActive(false);
				StartCoroutine("MGFire");
				FIRETIME = 1;	
			}
			
		}
		else if(PlayerPrefs.GetInt("gun") == 4 &&PlayerPrefs.GetInt("RPG_PURCHASE") == 1 &&PlayerPrefs.GetInt("RPG_AMO")>0)
		{
			if(FIRETIME == 0)
			{
				CameraPosChange = true;
				// The RPG turns the crosshair off instead of setting a texture.
				Crosshair.enabled = false;
				StartCoroutine(BulletDelay(2));
				var sound = GameObject.Find("ForSound");
				BGSound bs=sound.GetComponent<BGSound>();
				bs.RPGPlay();
				// The rocket spawns at this object's transform, not at the camera like the
				// bullets.
				LauncherFire();
				PlayerPrefs.SetInt("RPG_AMO",PlayerPrefs.GetInt("RPG_AMO")-1);
				RPG.SetActive(true);
				pistol.SetActive(false);
				shotgun.SetActive(false);
				ak47.SetActive(false);
				machinegun.SetActive(false);
				player.GetComponent<Animation>().CrossFade("RPG");				
				FIRETIME = 1;
			}
		}
	}

	/// <summary>
	/// Only the two automatic-fire loops need stopping; the single-shot weapons finish within
	/// bulletfire.
	/// </summary>
	public void bulletfireStop()
	{
		StopCoroutine("Ak47Fire");
		StopCoroutine("MGFire");
	}

	/// <summary>
	/// A weapon button: saves its number under "gun" for bulletfire.
	/// </summary>
	public void ChangeGun(int gun)
	{
		PlayerPrefs.SetInt("gun",gun);
	}

	void BuletFire()
	{
		
		// Bullets spawn at the camera position and rotation, so they travel along the camera's
		// forward direction.
		GameObject bb =(GameObject)Instantiate(Bullet,CameraPOS.transform.position, CameraPOS.transform.rotation);
		bb.GetComponent<Rigidbody>().AddForce(bb.transform.forward * 0.5f);

	}
	void LauncherFire()
	{
		
		GameObject bb =(GameObject)Instantiate(rocketbull,transform.position, transform.rotation);
		bb.GetComponent<Rigidbody>().AddForce(bb.transform.forward * 8.0f);
		
	}
	
	IEnumerator Ak47Fire ()
	{
		// The loop never ends by itself. Once ammo reaches 0 it keeps waiting and skipping shots
		// until it is stopped.
		while (true)
		{	
			if(PlayerPrefs.GetInt("AK47_AMO")>0)
			{
				var sound = GameObject.Find("ForSound");
				BGSound bs=sound.GetComponent<BGSound>();
				bs.AK47Play();
				PlayerPrefs.SetInt("AK47_AMO",PlayerPrefs.GetInt("AK47_AMO")-1);
				// The first shot comes straight away, then one every 0.1 s: holding for 1 second
				// fires about 10 rounds and uses 10 ammo.
				player.GetComponent<Animation>().Play("rifileshoot");
				player.GetComponent<Animation>()["rifileshoot"].speed = 4.5f;
				GameObject tt =(GameObject)Instantiate(Bullet,CameraPOS.transform.position, CameraPOS.transform.rotation);
				tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * 0.5f);
			}
			yield return new WaitForSeconds(0.1f);

		}
	}
	IEnumerator MGFire ()
	{
		while (true)
		{	
			if(PlayerPrefs.GetInt("MACHINEGUN_AMO")>0)
			{
				var sound = GameObject.Find("ForSound");
				BGSound bs=sound.GetComponent<BGSound>();
				bs.MachineGunPlay();
				PlayerPrefs.SetInt("MACHINEGUN_AMO",PlayerPrefs.GetInt("MACHINEGUN_AMO")-1);
				player.GetComponent<Animation>().Play("MachineShoot");
				player.GetComponent<Animation>()["MachineShoot"].speed = 4.5f;
				GameObject tt =(GameObject)Instantiate(Bullet,CameraPOS.transform.position, CameraPOS.transform.rotation);
				tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * 0.5f);
			}
			yield return new WaitForSeconds(0.1f);
			
		}
	}
	
	IEnumerator BulletDelay(float time)
	{
		yield return new WaitForSeconds(time);
		// Reopens the lock so the next bulletfire call can fire again.
		FIRETIME = 0;
		
	}
}
