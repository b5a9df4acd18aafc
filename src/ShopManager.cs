/*
 * Runs the shop screen, where saved money buys weapons and ammo. Clicking a weapon that isn't
 * owned records its choice in conform and opens a confirm panel. YesBT then charges that weapon's
 * price and marks it owned, while NoBT just closes the panel; both show an interstitial ad. Ammo
 * buttons charge at once and add a fixed number of rounds. Money, ownership flags and ammo counts
 * all live in PlayerPrefs, so they persist between sessions and are shared with the other scenes.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopManager : MonoBehaviour {

	public Text totalmoney;
	public Canvas conformCanvas;
	/// <summary>
	/// Pending weapon choice, from 1 (pistol) to 5 (rocket launcher), set by the click handlers; 0
	/// until a weapon is clicked, and YesBT does nothing for 0.
	/// </summary>
	private int conform;
	//Guns Prize
	private int PistolPrize =2100;
	private int ShotGunPrize =2500;
	private int Ak47Prize =3000;
	private int MachinegunPrize =3500;
	private int RocketlauncharPrize =4000;
	
	//Amo Prize
	private int PistolamoPrize =100;
	private int ShotGunamoPrize =300;
	private int Ak47AmoPrize =500;
	private int MachigunAmoPrize =1000;
	private int RpgAmoPrize =200;
	private int GranadeAmoPrize =200;
	void Start () {
		conformCanvas.enabled = false;
	}

	/// <summary>
	/// Money is re-read every frame, so purchases made here or elsewhere show up without an
	/// explicit refresh.
	/// </summary>
	void Update () {
		totalmoney.text = "" + PlayerPrefs.GetInt("Total_Money");
	}

	public void FindSoundObj(){
		GameObject BGS = GameObject.Find("ForSound");
		BGSound BGSscript = BGS.GetComponent<BGSound>();
		BGSscript.BTEffect();
	}

	/// <summary>
	/// When money is short, the confirm panel stays open and nothing is saved, though the button
	/// sound has already played.
	/// </summary>
	public void YesBT(){
		if(conform==1){
			if(PlayerPrefs.GetInt("PISTOL_PURCHASE")==0){
				FindSoundObj();
				// Example: with 3000 saved, buying the pistol leaves 3000 - 2100 = 900 and sets
				// "PISTOL_PURCHASE" to 1, so later clicks on it no longer open the panel.
				if(PlayerPrefs.GetInt("Total_Money")>=PistolPrize){
					conformCanvas.enabled = false;
					// This local int hides the Text field of the same name within this block.
					int totalmoney =PlayerPrefs.GetInt("Total_Money");
					totalmoney=totalmoney-PistolPrize;
					PlayerPrefs.SetInt("Total_Money",totalmoney);
					PlayerPrefs.SetInt("PISTOL_PURCHASE",1);
				}
			}
		}else if(conform==2){
			if(PlayerPrefs.GetInt("SHOTGUN_PURCHASE")==0){
				FindSoundObj();
				if(PlayerPrefs.GetInt("Total_Money")>=ShotGunPrize){
					conformCanvas.enabled = false;
					int totalmoney =PlayerPrefs.GetInt("Total_Money");
					totalmoney=totalmoney-ShotGunPrize;
					PlayerPrefs.SetInt("Total_Money",totalmoney);
					PlayerPrefs.SetInt("SHOTGUN_PURCHASE",1);
				}
			}
		}else if(conform==3){
			if(PlayerPrefs.GetInt("AK47_PURCHASE")==0){
				FindSoundObj();
				if(PlayerPrefs.GetInt("Total_Money")>=Ak47Prize){
					conformCanvas.enabled = false;
					int totalmoney =PlayerPrefs.GetInt("Total_Money");
					totalmoney=totalmoney-Ak47Prize;
					PlayerPrefs.SetInt("Total_Money",totalmoney);
					PlayerPrefs.SetInt("AK47_PURCHASE",1);
				}
			}
		}else if(conform==4){
			if(PlayerPrefs.GetInt("MACHINEGUN_PURCHASE")==0){
				FindSoundObj();
				if(PlayerPrefs.GetInt("Total_Money")>=MachinegunPrize){
					conformCanvas.enabled = false;
					int totalmoney =PlayerPrefs.GetInt("Total_Money");
					totalmoney=totalmoney-MachinegunPrize;
					PlayerPrefs.SetInt("Total_Money",totalmoney);
					PlayerPrefs.SetInt("MACHINEGUN_PURCHASE",1);
				}
			}
		}else if(conform==5){
			if(PlayerPrefs.GetInt("RPG_PURCHASE")==0){
				FindSoundObj();
				if(PlayerPrefs.GetInt("Total_Money")>=RocketlauncharPrize){
					conformCanvas.enabled = false;
					int totalmoney =PlayerPrefs.GetInt("Total_Money");
					totalmoney=totalmoney-RocketlauncharPrize;
					PlayerPrefs.SetInt("Total_Money",totalmoney);
					PlayerPrefs.SetInt("RPG_PURCHASE",1);
				}
			}
		}
		// The ad is shown whatever conform was and whether or not the purchase went through.
		GameObject GAB = GameObject.Find("Ads");
		GoogleMobileAdsDemoScript GMA = GAB.GetComponent<GoogleMobileAdsDemoScript>();
		GMA.ShowIntersialGoogle();
	}
	public void NoBT(){
		conformCanvas.enabled = false;
		GameObject GAB = GameObject.Find("Ads");
		GoogleMobileAdsDemoScript GMA = GAB.GetComponent<GoogleMobileAdsDemoScript>();
		GMA.ShowIntersialGoogle();
	}
	/// <summary>
	/// The click handlers only open the panel for weapons whose purchase flag is still 0.
	/// </summary>
	public void PistolClick(){
		if(PlayerPrefs.GetInt("PISTOL_PURCHASE")==0){
			conform=1;
			conformCanvas.enabled = true;
		}
	}
	public void ShotGunClick(){
		if(PlayerPrefs.GetInt("SHOTGUN_PURCHASE")==0){
			conform=2;
			conformCanvas.enabled = true;
		}
	}
	public void AK47Click(){
		if(PlayerPrefs.GetInt("AK47_PURCHASE")==0){
			conform=3;
			conformCanvas.enabled = true;
		}
	}

	public void MachineGunClick(){
		if(PlayerPrefs.GetInt("MACHINEGUN_PURCHASE")==0){
			conform=4;
			conformCanvas.enabled = true;
		}
	}
	public void RocketLauncherClick(){
		if(PlayerPrefs.GetInt("RPG_PURCHASE")==0){
			conform=5;
			conformCanvas.enabled = true;
		}
	}

	/// <summary>
	/// Ammo is bought without confirmation, and the sound plays only when the player can afford it.
	/// </summary>
	public void PistolAmo(){
		if(PlayerPrefs.GetInt("Total_Money")>=PistolamoPrize){
			FindSoundObj();
			int totalmoney =PlayerPrefs.GetInt("Total_Money");
			totalmoney=totalmoney-PistolamoPrize;
			PlayerPrefs.SetInt("Total_Money",totalmoney);
			// Each ammo button adds a fixed amount: pistol 5 rounds for 100, shotgun 15 for 300,
			// AK47 25 for 500, machine gun 50 for 1000, RPG 2 for 200, grenade 1 for 200.
			PlayerPrefs.SetInt("PISTOL_AMO",PlayerPrefs.GetInt("PISTOL_AMO")+5);
		}

	}
	public void ShotGunAmo(){
		if(PlayerPrefs.GetInt("Total_Money")>=ShotGunamoPrize){
			FindSoundObj();
			int totalmoney =PlayerPrefs.GetInt("Total_Money");
			totalmoney=totalmoney-ShotGunamoPrize;
			PlayerPrefs.SetInt("Total_Money",totalmoney);
			PlayerPrefs.SetInt("SHOTGUN_AMO",PlayerPrefs.GetInt("SHOTGUN_AMO")+15);
		}
	}
	public void AK47Amo(){
		if(PlayerPrefs.GetInt("Total_Money")>=Ak47AmoPrize){
			FindSoundObj();
			int totalmoney =PlayerPrefs.GetInt("Total_Money");
			totalmoney=totalmoney-Ak47AmoPrize;
			PlayerPrefs.SetInt("Total_Money",totalmoney);
			PlayerPrefs.SetInt("AK47_AMO",PlayerPrefs.GetInt("AK47_AMO")+25);
		}
	}
	public void MachineGunAmo(){
		if(PlayerPrefs.GetInt("Total_Money")>=MachigunAmoPrize){
			FindSoundObj();
			int totalmoney =PlayerPrefs.GetInt("Total_Money");
			totalmoney=totalmoney-MachigunAmoPrize;
			PlayerPrefs.SetInt("Total_Money",totalmoney);
			PlayerPrefs.SetInt("MACHINEGUN_AMO",PlayerPrefs.GetInt("MACHINEGUN_AMO")+50);
		}
	}
	public void RPGAmo(){
		if(PlayerPrefs.GetInt("Total_Money")>=RpgAmoPrize){
			FindSoundObj();
			int totalmoney =PlayerPrefs.GetInt("Total_Money");
			totalmoney=totalmoney-RpgAmoPrize;
			PlayerPrefs.SetInt("Total_Money",totalmoney);
			PlayerPrefs.SetInt("RPG_AMO",PlayerPrefs.GetInt("RPG_AMO")+2);
		}
	}
	public void GranadeAmo(){
		if(PlayerPrefs.GetInt("Total_Money")>=GranadeAmoPrize){
			FindSoundObj();
			int totalmoney =PlayerPrefs.GetInt("Total_Money");
			totalmoney=totalmoney-GranadeAmoPrize;
			PlayerPrefs.SetInt("Total_Money",totalmoney);
			PlayerPrefs.SetInt("GRANADE_AMO",PlayerPrefs.GetInt("GRANADE_AMO")+1);
		}
	}
}
