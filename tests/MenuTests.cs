/*
 * Checks the menu scenes: the Splash menu's settings, sharing and link buttons, the first-start
 * setup, the ad and coin buttons, the ChooseLevel grid of locks and stars, the Loading hand-off to
 * Main, WeaponStore purchases, the ForSound manager and UI scaling. Each test starts a Session
 * from command strings that set prefs, load scenes, press handler methods and run frames. It then
 * compares the sound, ad, url and scene lines that Run returns, along with saved prefs and
 * component states. Many checks depend on the order of those lines, not only their presence.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Reads enabled on any Behaviour, so the same helper covers canvases, raw images, cameras and
	/// buttons.
	/// </summary>
	static bool On<T>(Session s, string path) where T : Behaviour => s.Get<T>(path).enabled;

	[Fact]
	public void StartMenu_SettingsMusicSoundShareAndPrivacy()
	{
		var s = new Session("pref CityTruck_Music 1", "pref CityTruck_Sound 1", "load Splash");
		Assert.False(On<Canvas>(s, "Menu/SetingMenu"));
		Assert.False(On<Canvas>(s, "Menu/SharingCanvas"));
		Assert.True(On<RawImage>(s, "Menu/M_on_img"));
		Assert.True(s.Get<AudioSource>("ForSound/BackGroundSound").isPlaying);
		// Opening settings logs only the button sound and swaps the main canvas for the settings
		// canvas.
		Assert.Equal(new[] { "sound: ForSound/BTSound" }, s.Run("press Menu SplashHandle.SettingClick"));
		Assert.False(On<Canvas>(s, "Menu/MainMenu"));
		Assert.True(On<Canvas>(s, "Menu/SetingMenu"));
		// MusicOffClick saves 0, shows the off image and stops the background music; MusicOnClick
		// then logs the button sound and restarts the music.
		s.Run("press Menu SplashHandle.MusicOffClick");
		Assert.Equal(0, s.Pref("CityTruck_Music"));
		Assert.True(On<RawImage>(s, "Menu/M_off_img"));
		Assert.False(s.Get<AudioSource>("ForSound/BackGroundSound").isPlaying);
		Assert.Equal(new[] { "sound: ForSound/BTSound", "sound: ForSound/BackGroundSound" }, s.Run("press Menu SplashHandle.MusicOnClick"));
		s.Run("press Menu SplashHandle.SoundOffClick");
		Assert.True(On<RawImage>(s, "Menu/S_off_img"));
		// Closing settings logs nothing here, with sound switched off just before.
		Assert.Empty(s.Run("press Menu SplashHandle.SetingClose"));
		Assert.True(On<Canvas>(s, "Menu/MainMenu"));
		s.Run("press Menu SplashHandle.ShareBT");
		Assert.True(On<Canvas>(s, "Menu/SharingCanvas"));
		s.Run("press Menu SplashHandle.ShareCloseBT");
		Assert.False(On<Canvas>(s, "Menu/SharingCanvas"));
		// The privacy button opens exactly one url.
		Assert.Single(s.Run("press Menu SplashHandle.PrivacyPolicyClick"), l => l.StartsWith("url: "));
	}

	[Fact]
	public void StartMenu_RepeatTapOnASettingAlreadyOn_ChangesNothing()
	{
		var s = new Session("pref CityTruck_Music 1", "pref CityTruck_Sound 0", "load Splash");
		// Tapping MusicOn while music is 1 and SoundOff while sound is 0 logs nothing and keeps
		// both settings.
		Assert.Empty(s.Run("press Menu SplashHandle.MusicOnClick", "press Menu SplashHandle.SoundOffClick"));
		Assert.Equal(1, s.Pref("CityTruck_Music"));
		Assert.True(On<RawImage>(s, "Menu/S_off_img"));
	}

	[Fact]
	public void MainMenu_FirstStartOnly_SchedulesTheReminderAndSwitchesSoundOn()
	{
		// A Session with no commands logs exactly one repeating notification and saves 1 for both
		// sound and music.
		var s = new Session();
		Assert.Single(s.Lines, l => l.StartsWith("notification: ") && l.EndsWith("every 259200 s"));
		Assert.Equal(1, s.Pref("CityTruck_Sound"));
		Assert.Equal(1, s.Pref("CityTruck_Music"));
		Assert.True(On<RawImage>(s, "Menu/M_on_img"));
		Assert.True(s.Get<AudioSource>("ForSound/BackGroundSound").isPlaying);
		// Its ad lines are the top banner shown and then hidden, in that order.
		Assert.Equal(new[] { "ads: ShowBannerAdsTop", "ads: HideBannerAds" }, s.Lines.Where(l => l.StartsWith("ads:")));
		// With sound saved as 0, loading Splash again schedules no notification and leaves the
		// pref at 0, so the first-start defaults do not overwrite a later choice.
		s.Run("pref CityTruck_Sound 0");
		Assert.DoesNotContain(s.Run("load Splash"), l => l.StartsWith("notification"));
		Assert.Equal(0, s.Pref("CityTruck_Sound"));
	}

	[Fact]
	public void MainMenu_Buttons()
	{
		var s = new Session("pref CityTruck_Sound 0");
		// Rate, more-games and the rate canvas button each open one url; the rate canvas stays
		// disabled.
		Assert.Single(s.Run("press Menu ChooseLevel.RateUs"), l => l.StartsWith("url: "));
		Assert.Single(s.Run("press Menu ChooseLevel.MoreGames"), l => l.StartsWith("url: "));
		Assert.Single(s.Run("press Menu ChooseLevel.RateUscanvasBT"), l => l.StartsWith("url: "));
		Assert.False(On<Canvas>(s, "Menu/RateUsCanvas"));
		// Free coins plays one video ad and disables its button; after 'frames 6 1' it is still
		// disabled, after a further 'frames 2 1' it is usable again.
		Assert.Equal(new[] { "video ad: playAd(false, \"\")" }, s.Run("press Menu ChooseLevel.Freecoins"));
		Assert.False(s.Get<Button>("Menu/freecoinsBT").interactable);
		s.Run("frames 6 1");
		Assert.False(s.Get<Button>("Menu/freecoinsBT").interactable);
		s.Run("frames 2 1");
		Assert.True(s.Get<Button>("Menu/freecoinsBT").interactable);
		// Offline, free coins logs no ad and opens the NoInternet canvas, which OkInternet closes.
		Assert.Empty(s.Run("online off", "press Menu ChooseLevel.Freecoins"));
		Assert.True(On<Canvas>(s, "Menu/NoInternet"));
		s.Run("press Menu ChooseLevel.OkInternet");
		Assert.False(On<Canvas>(s, "Menu/NoInternet"));
		// Play loads ChooseLevel; CloseBT on a reloaded Splash logs quit.
		Assert.Equal(new[] { "scene: ChooseLevel" }, s.Run("press Menu ChooseLevel.PlayBT").Where(l => l.StartsWith("scene")));
		Assert.Contains("quit", s.Run("load Splash", "press Menu ChooseLevel.CloseBT"));
	}

	[Fact]
	public void LevelSelect_FirstVisitUnlocksLevelOne_LocksAndStarsFollowTheSavedProgress()
	{
		// The first visit to ChooseLevel saves unlockLevel 1, hiding lock1 and showing lock2.
		var s = new Session("load ChooseLevel");
		Assert.Equal(1, s.Pref("unlockLevel"));
		Assert.False(On<RawImage>(s, "Levels/lock1"));
		Assert.True(On<RawImage>(s, "Levels/lock2"));
		// With three levels unlocked, locks show from level 4 on. Filled counts star images with a
		// texture: StarScore5 is saved as 2, yet level 5, beyond unlockLevel 3, shows none.
		s.Run("pref unlockLevel 3", "pref StarScore1 3", "pref StarScore2 1", "pref StarScore5 2", "load ChooseLevel");
		Assert.Equal(3, s.Pref("unlockLevel"));
		Assert.False(On<RawImage>(s, "Levels/lock3"));
		Assert.True(On<RawImage>(s, "Levels/lock4"));
		int Filled(int level) => Enumerable.Range(1, 3).Count(j => s.Get<RawImage>("Levels/Stars" + level + "/star" + j).texture != null);
		Assert.Equal(new[] { 3, 1, 0, 0, 0 }, Enumerable.Range(1, 5).Select(Filled));
	}

	[Fact]
	public void LevelSelect_LevelButtonsLoadOnlyUnlockedLevels()
	{
		var s = new Session("load ChooseLevel", "pref unlockLevel 2");
		// The pref is set after loading, so the buttons read unlockLevel when pressed; locked
		// level 3 loads no scene yet still saves GRAND_LEVEL 3, while level 2 loads Loading.
		Assert.DoesNotContain(s.Run("press Levels ShopScene.Level_3"), l => l.StartsWith("scene"));
		Assert.Equal(3, s.Pref("GRAND_LEVEL"));
		Assert.Contains("scene: Loading", s.Run("press Levels ShopScene.Level_2"));
		Assert.Equal(2, s.Pref("GRAND_LEVEL"));
		s.Run("load ChooseLevel", "pref unlockLevel 0");
		// Level 1 loads even with unlockLevel 0.
		Assert.Contains("scene: Loading", s.Run("press Levels ShopScene.Level_1"));
	}

	[Fact]
	public void LevelSelect_ShopBackFreeCoinsAndArrows()
	{
		var s = new Session("load ChooseLevel");
		// Shop logs the button sound, an interstitial ad and then the WeaponStore scene, in that
		// order.
		Assert.Equal(new[] { "sound: ForSound/BTSound", "ads: ShowIntersialGoogle", "scene: WeaponStore" }, s.Run("press Levels ShopScene.ShopBT"));
		s.Run("load ChooseLevel");
		// Only BackBT's second and third lines are compared: an interstitial ad, then the Splash
		// scene.
		Assert.Equal(new[] { "ads: ShowIntersialGoogle", "scene: Splash" }, s.Run("press Levels ShopScene.BackBT").Take(3).Skip(1));
		// Offline free coins opens NoInternet and leaves the button disabled.
		s.Run("load ChooseLevel", "online off", "press Levels ShopScene.FreeCoinsBT");
		Assert.True(On<Canvas>(s, "Levels/NoInternet"));
		Assert.False(s.Get<Button>("Levels/freecoinsBT").interactable);
		s.Run("press Levels ShopScene.OkInternet");
		Assert.False(On<Canvas>(s, "Levels/NoInternet"));
		// The right arrow plays each panel's forward animation and swaps which arrow is enabled;
		// the left arrow plays the back animations and re-enables right.
		Assert.Equal(new[] { "anim: Levels/panel1 play panel1For", "anim: Levels/panel2 play panel2For" }, s.Run("press Levels ShopScene.RightBT"));
		Assert.False(On<Button>(s, "Levels/right"));
		Assert.True(On<Button>(s, "Levels/left"));
		Assert.Equal(new[] { "anim: Levels/panel1 play panel1Back", "anim: Levels/panel2 play panel2bach" }, s.Run("press Levels ShopScene.LeftBT"));
		Assert.True(On<Button>(s, "Levels/right"));
	}

	[Fact]
	public void LoadingScreen_LoadsMainAndHidesTheBanner()
	{
		var s = new Session("pref GRAND_LEVEL 1");
		var lines = s.Run("load Loading", "frames 1");
		// Loading logs its own scene, then hides the banner and loads Main within one frame, after
		// which MainPlayer exists.
		Assert.Equal(new[] { "scene: Loading", "ads: HideBannerAds", "scene: Main" }, lines.Take(3));
		Assert.NotNull(s.Obj("MainPlayer"));
	}

	[Fact]
	public void WeaponStore_BuysAWeaponOnlyWithEnoughMoney()
	{
		// 2500 buys the shotgun exactly: the confirm canvas opens, and YesBT shows an ad, spends
		// all the money and saves the purchase.
		var s = new Session("pref Total_Money 2500", "load WeaponStore");
		Assert.Equal("2500", s.Get<Text>("Store/totalmoney").text);
		s.Run("press Store ShopManager.ShotGunClick");
		Assert.True(On<Canvas>(s, "Store/conformCanvas"));
		Assert.Contains("ads: ShowIntersialGoogle", s.Run("press Store ShopManager.YesBT"));
		Assert.Equal(0, s.Pref("Total_Money"));
		Assert.Equal(1, s.Pref("SHOTGUN_PURCHASE"));
		Assert.False(On<Canvas>(s, "Store/conformCanvas"));
		// A second shotgun click opens no confirm canvas because it is owned; a pistol YesBT with
		// 0 money saves nothing and leaves the canvas open, and NoBT closes it with an ad.
		s.Run("press Store ShopManager.ShotGunClick");
		Assert.False(On<Canvas>(s, "Store/conformCanvas"));
		s.Run("press Store ShopManager.PistolClick", "press Store ShopManager.YesBT");
		Assert.Equal(0, s.Pref("PISTOL_PURCHASE"));
		Assert.True(On<Canvas>(s, "Store/conformCanvas"));
		Assert.Contains("ads: ShowIntersialGoogle", s.Run("press Store ShopManager.NoBT"));
		Assert.False(On<Canvas>(s, "Store/conformCanvas"));
	}

	[Theory]
	[InlineData("PistolClick", "PISTOL_PURCHASE", 2100)]
	[InlineData("AK47Click", "AK47_PURCHASE", 3000)]
	[InlineData("MachineGunClick", "MACHINEGUN_PURCHASE", 3500)]
	[InlineData("RocketLauncherClick", "RPG_PURCHASE", 4000)]
	public void WeaponStore_Prices(string button, string key, int price)
	{
		// One coin short of the price buys nothing. Setting the exact price and pressing YesBT
		// again on the still open canvas buys it and leaves 0.
		var s = new Session("pref Total_Money " + (price - 1), "load WeaponStore", "press Store ShopManager." + button, "press Store ShopManager.YesBT");
		Assert.Equal(0, s.Pref(key));
		s.Run("pref Total_Money " + price, "press Store ShopManager.YesBT");
		Assert.Equal(1, s.Pref(key));
		Assert.Equal(0, s.Pref("Total_Money"));
	}

	[Fact]
	public void WeaponStore_AmmoPacksChargeTheirPriceAndAddRounds()
	{
		// 2300 covers exactly one of each pack; the saved rounds give each pack's size, from 50
		// machine gun rounds to 1 grenade.
		var s = new Session("pref Total_Money 2300", "load WeaponStore");
		foreach (string pack in new[] { "PistolAmo", "ShotGunAmo", "AK47Amo", "MachineGunAmo", "RPGAmo", "GranadeAmo" })
			s.Run("press Store ShopManager." + pack);
		Assert.Equal(new[] { 5, 15, 25, 50, 2, 1 }, new[] { "PISTOL_AMO", "SHOTGUN_AMO", "AK47_AMO", "MACHINEGUN_AMO", "RPG_AMO", "GRANADE_AMO" }.Select(s.Pref));
		Assert.Equal(0, s.Pref("Total_Money"));
		// With nothing left, a further pistol pack adds no rounds.
		s.Run("press Store ShopManager.PistolAmo");
		Assert.Equal(5, s.Pref("PISTOL_AMO"));
	}

	[Fact]
	public void SoundManager_OneSurvivesSceneLoads_AndSoundsFollowTheirSettings()
	{
		var s = new Session();
		GameObject first = s.Obj("ForSound");
		// After another scene loads there is still one ForSound, and it is the same object as
		// before.
		s.Run("load WeaponStore", "frames 1");
		// Searches untagged objects, so this counts ForSound only while it has no tag.
		Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "ForSound");
		Assert.True(first == s.Obj("ForSound"));
		BGSound sound = first.GetComponent<BGSound>();
		s.Run("pref CityTruck_Sound 0", "pref CityTruck_Music 1");
		// mark bounds the lines logged by the direct calls that follow.
		int mark = s.Lines.Count;
		sound.BTEffect();
		sound.ManHitPlay();
		sound.CarEnginePlay();
		sound.PlayareaPlay();
		// With sound 0 and music 1 only the engine and play-area clips log, so BTEffect and
		// ManHitPlay follow the sound setting and those two follow music.
		Assert.Equal(new[] { "sound: ForSound/CarEngineClip", "sound: ForSound/PlayAreaSound" }, s.Lines.Skip(mark));
		s.Run("pref CityTruck_Sound 1", "pref CityTruck_Music 0");
		mark = s.Lines.Count;
		sound.PistolPlay();
		sound.TruckEnginePlay();
		sound.StartBKPlay();
		// With sound 1 and music 0 only the pistol logs, so TruckEnginePlay and StartBKPlay follow
		// music.
		Assert.Equal(new[] { "sound: ForSound/PistolSound" }, s.Lines.Skip(mark));
	}

	[Fact]
	public void UiScaling_BackgroundTakesTheParentSize_ButtonKeepsProportions()
	{
		var s = new Session();
		// With a 1280 by 720 parent the background fills it and the button is 240 by 120.
		Assert.Equal(new Vector2(1280, 720).ToString(), s.Get<RectTransform>("Menu/Background").sizeDelta.ToString());
		Assert.Equal(new Vector2(240, 120).ToString(), s.Get<RectTransform>("Menu/PlayButton").sizeDelta.ToString());
		// At 2064 by 600 the background again takes the parent's size, and the button becomes 200
		// by 100, which is 240 and 120 times 600/720, keeping its 2:1 shape.
		s.Get<RectTransform>("Menu").sizeDelta = new Vector2(2064, 600);
		s.Run("frames 1");
		Assert.Equal(new Vector2(2064, 600).ToString(), s.Get<RectTransform>("Menu/Background").sizeDelta.ToString());
		Assert.Equal(new Vector2(200, 100).ToString(), s.Get<RectTransform>("Menu/PlayButton").sizeDelta.ToString());
	}
}
