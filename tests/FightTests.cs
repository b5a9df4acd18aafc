/*
 * Drives the game's combat through scripted Session commands and checks both the lines each Run
 * returns and the state of components and prefs: melee buttons, limb and projectile damage, weapon
 * fire and its waits, and the player's health and game-over screens. Each test builds a Session
 * with Stage or the constructor, passing setup commands, then alternates Run calls with
 * assertions. A Run returns the lines its commands logged, so an empty result means the command
 * did nothing visible. The numbers given to "frames" bracket timings from both sides, and static
 * game state such as GameHandle.KILL_TARGET and Time.timeScale is read directly.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FightTests
{
	/// <summary>
	/// Path of the player's right-foot collider, which a kick arms; the limb tests touch other
	/// characters from it.
	/// </summary>
	const string Foot = "MainPlayer/Bind_Hips/Bind_RightUpLeg/Bind_RightLeg/Bind_RightFoot";
	static string Hand(string root, string side) => Session.Hand(root, side);
	/// <summary>
	/// A limb counts as armed while its Collider is enabled, which is what lets a touch from it
	/// hurt someone.
	/// </summary>
	static bool Armed(Session s, string path) => s.Get<Collider>(path).enabled;

	static Session Stage(int level = 1, params string[] more) => Session.Stage(level, more);

	[Fact]
	public void MeleeButtons_KickAndPunchArmTheLimbsForTheirTime()
	{
		var s = Stage();
		Assert.False(s.Get<Canvas>("MainPlayer/PauseCanvas").enabled);
		Assert.False(Armed(s, Foot));
		Assert.True(s.Get<AudioSource>("ForSound/PlayAreaSound").isPlaying);
		// A kick logs exactly one line, and either of the two crossfades is accepted.
		Assert.Contains(Assert.Single(s.Run("press MainPlayer PlayerAnimationControl.KickBT")), new[] { "anim: MainPlayer crossfade kick", "anim: MainPlayer crossfade side_kick" });
		Assert.True(Armed(s, Foot));
		Assert.False(s.Obj("MainPlayer/pistol").activeSelf);
		// A second kick while the first is still running logs nothing.
		Assert.Empty(s.Run("press MainPlayer PlayerAnimationControl.KickBT"));
		// After 101 frames the foot is unarmed; the punch that follows arms both hands, and 51
		// frames later the right one is unarmed again.
		s.Run("frames 101");
		Assert.False(Armed(s, Foot));
		Assert.Single(s.Run("press MainPlayer PlayerAnimationControl.PunchBT"), l => l.StartsWith("anim: MainPlayer crossfade "));
		Assert.True(Armed(s, Hand("MainPlayer", "Left")) && Armed(s, Hand("MainPlayer", "Right")));
		s.Run("frames 51");
		Assert.False(Armed(s, Hand("MainPlayer", "Right")));
		// With the stick on, the punch button logs nothing.
		Assert.Empty(s.Run("stick on", "press MainPlayer PlayerAnimationControl.PunchBT"));
	}

	[Fact]
	public void MeleeButtons_JumpRollPausePlayRetryHome()
	{
		var s = Stage();
		Vector3 start = s.Obj("MainPlayer").transform.position;
		Assert.Equal(new[] { "anim: MainPlayer play jump" }, s.Run("press MainPlayer PlayerAnimationControl.JumpBT"));
		// Other characters also log during these frames, so only lines naming MainPlayer are
		// compared.
		Assert.Equal(new[] { "anim: MainPlayer play idle_2" }, s.Run("frames 50").Where(l => l.Contains("MainPlayer")));
		// The jump carries the player one unit forward in z, compared to one decimal place.
		Assert.Equal(start.z + 1f, s.Obj("MainPlayer").transform.position.z, 1);
		s.Run("stick on", "press MainPlayer PlayerAnimationControl.RollingBT");
		Assert.Equal(new[] { "anim: MainPlayer play run" }, s.Run("frames 100").Where(l => l.Contains("MainPlayer")));
		s.Run("press MainPlayer PlayerAnimationControl.PauseBT");
		Assert.Equal(0, Time.timeScale);
		Assert.True(s.Get<Canvas>("MainPlayer/PauseCanvas").enabled);
		s.Run("press MainPlayer PlayerAnimationControl.PlayBT");
		Assert.Equal(1, Time.timeScale);
		Assert.False(s.Get<Canvas>("MainPlayer/PauseCanvas").enabled);
		// RetryBT reloads Main even right after a jump, and 50 frames later the reloaded player
		// can jump again.
		Assert.Contains("scene: Main", s.Run("press MainPlayer PlayerAnimationControl.JumpBT", "press MainPlayer PlayerAnimationControl.RetryBT"));
		Assert.Contains("anim: MainPlayer play jump", s.Run("frames 50", "press MainPlayer PlayerAnimationControl.JumpBT"));
		var home = s.Run("frames 1", "press MainPlayer PlayerAnimationControl.HomeBT");
		// HomeBT must log the interstitial ad before the Splash scene load.
		Assert.True(home.IndexOf("ads: ShowIntersialGoogle") < home.IndexOf("scene: Splash"));
	}

	[Fact]
	public void Limbs_KicksAndPunchesHurtPedestriansAndPolice_TheKillIsCountedOnce()
	{
		// The kick pressed at setup arms the foot, which delivers every touch below.
		var s = Stage(1, "press MainPlayer PlayerAnimationControl.KickBT");
		var hit = s.Run("touch " + Foot + " MaleCharacter/male");
		Assert.Contains("anim: MaleCharacter/male crossfade receive_punch", hit);
		Assert.Single(hit, l => l.StartsWith("sound: ForSound/ManHit"));
		// One kick takes the male from 100, his untouched health as Limbs_UnarmedLimbsTouchNobody
		// shows, to 80.
		Assert.Equal(80, s.Get<MaleFightControl>("MaleCharacter/male").MaleHealth);
		Assert.True(s.Get<Canvas>("MaleCharacter/male/canvas").enabled);
		s.Run("frames 30");
		// Thirty frames after the hit he moves at 0.9; Limbs_AKillStopsOnlyItsVictimsRun finds him
		// back at 0.4 much later.
		Assert.Equal(0.9f, s.Get<WanderMale>("MaleCharacter/male").speed);
		s.Run("touch " + Foot + " police/police1");
		Assert.Equal(92, s.Get<PoliceFightControl>("police/police1").policehealth);
		s.Run("touch " + Foot + " MaleCharacter/male", "touch " + Foot + " MaleCharacter/male", "touch " + Foot + " MaleCharacter/male");
		// At 20 per kick the three touches take him from 80 to 20 without a kill, so the count is
		// still 0; the next kick takes him to 0 and counts one.
		Assert.Equal(0, GameHandle.KILL_TARGET);
		Assert.Contains("anim: MaleCharacter/male play death", s.Run("touch " + Foot + " MaleCharacter/male"));
		Assert.Equal(1, GameHandle.KILL_TARGET);
		Assert.NotNull(s.Obj("money(Clone)"));
		// The body loses its capsule collider at once and the object is gone 200 frames later,
		// with the count still one.
		Assert.Null(s.Get<CapsuleCollider>("MaleCharacter/male"));
		s.Run("frames 200");
		Assert.Null(s.Obj("MaleCharacter/male"));
		Assert.Equal(1, GameHandle.KILL_TARGET);
		// The punch arms both hands: the left takes the girl from 100 to 90, the right takes the
		// police from 92 to 87.
		s.Run("press MainPlayer PlayerAnimationControl.PunchBT", "touch " + Hand("MainPlayer", "Left") + " GirlCharacter/girl", "touch " + Hand("MainPlayer", "Right") + " police/police1");
		Assert.Equal(90, s.Get<GirlFightControl>("GirlCharacter/girl").GirlHealth);
		Assert.Equal(87, s.Get<PoliceFightControl>("police/police1").policehealth);
		Assert.Empty(s.Errors);
	}

	[Fact]
	public void Limbs_AKillStopsOnlyItsVictimsRun()
	{
		var s = Stage(1, "press MainPlayer PlayerAnimationControl.KickBT", "touch " + Foot + " MaleCharacter/male", "frames 30");
		for (int i = 0; i < 5; i++)
			s.Run("touch " + Foot + " MaleCharacter/male1");
		Assert.Equal(1, GameHandle.KILL_TARGET);
		// Killing male1 must not leave him running, while the male hit during setup is back at
		// speed 0.4 after 1000 frames.
		Assert.DoesNotContain("anim: MaleCharacter/male1 crossfade run", s.Run("frames 1000"));
		Assert.Equal(0.4f, s.Get<WanderMale>("MaleCharacter/male").speed);
		Assert.Empty(s.Errors);
	}

	[Fact]
	public void Limbs_UnarmedLimbsTouchNobody()
	{
		var s = Stage();
		// Nothing armed the limbs, so neither touch changes any health.
		s.Run("touch " + Foot + " MaleCharacter/male", "touch " + Hand("MainPlayer", "Left") + " GirlCharacter/girl");
		Assert.Equal(100, s.Get<MaleFightControl>("MaleCharacter/male").MaleHealth);
		Assert.Equal(100, s.Get<GirlFightControl>("GirlCharacter/girl").GirlHealth);
	}

	[Fact]
	public void Weapons_PistolFiresOneBulletAndWaitsASecond_NothingWithoutPurchaseOrAmmo()
	{
		// gun 0 selects the pistol; with two rounds but no purchase, fire logs nothing.
		var s = Stage(1, "pref gun 0", "pref PISTOL_AMO 2");
		Assert.Empty(s.Run("press MainPlayer FireBullet.bulletfire"));
		s.Run("pref PISTOL_PURCHASE 1");
		var shot = s.Run("press MainPlayer FireBullet.bulletfire");
		Assert.Equal(new[] { "sound: ForSound/PistolSound", "anim: MainPlayer crossfade playerpistol" }, shot);
		Assert.NotNull(s.Obj("Bullet(Clone)"));
		Assert.True(s.Get<Canvas>("MainPlayer/Crosshair").enabled);
		Assert.Equal(1, s.Pref("PISTOL_AMO"));
		// Fire is refused 45 frames after a shot but works 10 frames later, so the pistol's wait
		// ends between frame 45 and 55; that shot spends the last round.
		Assert.Empty(s.Run("frames 45", "press MainPlayer FireBullet.bulletfire"));
		s.Run("frames 10", "press MainPlayer FireBullet.bulletfire", "frames 60");
		Assert.Equal(0, s.Pref("PISTOL_AMO"));
		Assert.Empty(s.Run("press MainPlayer FireBullet.bulletfire"));
		// After firing, the camera point sits near the aiming position, within 10 units.
		Assert.True(Vector3.Distance(new Vector3(81.36f, 150.04f, -58.62f), s.Obj("Main Camera/CameraPOS").transform.localPosition) < 10);
	}

	[Fact]
	public void Weapons_ShotgunWaitsOneAndAHalfSeconds_AutomaticsFireUntilStop_CameraEasesBackWhenNotAiming()
	{
		var s = Stage(1, "pref gun 1", "pref SHOTGUN_PURCHASE 1", "pref SHOTGUN_AMO 5", "frames 200");
		// With no shot in 200 frames the camera point has eased back to its rest position, within
		// 0.1.
		Assert.True(Vector3.Distance(new Vector3(0, 190.9f, -185.5f), s.Obj("Main Camera/CameraPOS").transform.localPosition) < 0.1f);
		Assert.Contains("sound: ForSound/ShotgunSound", s.Run("press MainPlayer FireBullet.bulletfire"));
		// The shotgun refuses at 70 frames and fires at 80, so its wait ends in between.
		Assert.Empty(s.Run("frames 70", "press MainPlayer FireBullet.bulletfire"));
		Assert.NotEmpty(s.Run("frames 10", "press MainPlayer FireBullet.bulletfire"));
		// The AK47 fires from bulletfire until bulletfireStop: five rounds go in those 20 frames
		// (100 to 95) and none in the 20 after.
		s.Run("frames 100", "pref gun 2", "pref AK47_PURCHASE 1", "pref AK47_AMO 100", "press MainPlayer FireBullet.bulletfire", "frames 20", "press MainPlayer FireBullet.bulletfireStop", "frames 20");
		Assert.Equal(95, s.Pref("AK47_AMO"));
		// The machine gun, never stopped, spends all three rounds within 20 frames.
		s.Run("pref gun 3", "pref MACHINEGUN_PURCHASE 1", "pref MACHINEGUN_AMO 3", "press MainPlayer FireBullet.bulletfire", "frames 20");
		Assert.Equal(0, s.Pref("MACHINEGUN_AMO"));
		s.Run("pref gun 4", "pref RPG_PURCHASE 1", "pref RPG_AMO 1", "frames 50");
		Assert.Contains("sound: ForSound/RPGsound", s.Run("press MainPlayer FireBullet.bulletfire"));
		Assert.NotNull(s.Obj("Rocket(Clone)"));
	}

	[Fact]
	public void Weapons_TheWeaponButtonsChooseWhatFireFires_OnlyBoughtOnes()
	{
		// With 20000 coins the store buys the shotgun, the RPG and one ammo pack for each; Main
		// then loads at GRAND_LEVEL 1 and ChangeGun 1 picks the shotgun.
		var s = new Session("pref Total_Money 20000", "load WeaponStore", "press Store ShopManager.ShotGunClick", "press Store ShopManager.YesBT",
			"press Store ShopManager.RocketLauncherClick", "press Store ShopManager.YesBT", "press Store ShopManager.ShotGunAmo", "press Store ShopManager.RPGAmo",
			"pref GRAND_LEVEL 1", "load Main", "press MainPlayer FireBullet.ChangeGun 1");
		Assert.Contains("sound: ForSound/ShotgunSound", s.Run("press MainPlayer FireBullet.bulletfire"));
		// One shot leaves 14 shotgun rounds.
		Assert.Equal(14, s.Pref("SHOTGUN_AMO"));
		s.Run("frames 200", "press MainPlayer FireBullet.ChangeGun 4", "press MainPlayer FireBullet.bulletfire");
		Assert.NotNull(s.Obj("Rocket(Clone)"));
		// ChangeGun 2 picks the AK47, which was never bought, so fire logs nothing.
		Assert.Empty(s.Run("frames 200", "press MainPlayer FireBullet.ChangeGun 2", "press MainPlayer FireBullet.bulletfire"));
	}

	/// <summary>
	/// This Armed overload builds a session with the weapon selected, bought and loaded with 9
	/// rounds; it is unrelated to the collider check of the same name.
	/// </summary>
	static Session Armed(string weapon, string purchase, string ammo, int level = 1) =>
		Stage(level, "pref gun " + weapon, "pref " + purchase + " 1", "pref " + ammo + " 9");

	[Fact]
	public void BulletsAndRockets_DamageKillAndRemoval()
	{
		var s = Armed("0", "PISTOL_PURCHASE", "PISTOL_AMO");
		s.Run("press MainPlayer FireBullet.bulletfire");
		Assert.Contains("sound: ForSound/GirlHit", s.Run("hit Bullet(Clone) GirlCharacter/girl"));
		// One pistol bullet takes the girl from 100 to 95 and shows her health canvas.
		Assert.Equal(95, s.Get<GirlFightControl>("GirlCharacter/girl").GirlHealth);
		Assert.True(s.Get<Canvas>("GirlCharacter/girl/canvas").enabled);
		s.Run("frames 30");
		// Thirty frames after hitting the girl the bullet is gone.
		Assert.Null(s.Obj("Bullet(Clone)"));
		s.Run("frames 30", "press MainPlayer FireBullet.bulletfire", "hit Bullet(Clone) police/police1");
		Assert.Equal(97, s.Get<PoliceFightControl>("police/police1").policehealth);
		s.Run("frames 60", "press MainPlayer FireBullet.bulletfire", "hit Bullet(Clone) Car_Yellow_1");
		// A bullet that hits a car is removed at once.
		Assert.Null(s.Obj("Bullet(Clone)"));

		s = Armed("4", "RPG_PURCHASE", "RPG_AMO");
		s.Run("press MainPlayer FireBullet.bulletfire", "hit Rocket(Clone) police/police1");
		// One rocket leaves the police at 50; the second, fired after the 110-frame wait, kills
		// him, lifts the body within 5 frames and drops money.
		Assert.Equal(50, s.Get<PoliceFightControl>("police/police1").policehealth);
		float y = s.Obj("police/police1").transform.position.y;
		s.Run("frames 110", "press MainPlayer FireBullet.bulletfire", "hit Rocket(Clone) police/police1", "frames 5");
		Assert.Equal(1, GameHandle.KILL_TARGET);
		Assert.True(s.Obj("police/police1").transform.position.y > y);
		Assert.NotNull(s.Obj("money(Clone)"));
	}

	[Fact]
	public void BulletsAndRockets_AKilledBodyHitAgainCountsNoSecondKill()
	{
		var s = Armed("2", "AK47_PURCHASE", "AK47_AMO");
		// Both pedestrians are set to 5 health so that the one bullet clone, hitting each in turn,
		// kills both.
		s.Get<GirlFightControl>("GirlCharacter/girl").GirlHealth = 5;
		s.Get<MaleFightControl>("MaleCharacter/male").MaleHealth = 5;
		s.Run("press MainPlayer FireBullet.bulletfire", "hit Bullet(Clone) GirlCharacter/girl", "hit Bullet(Clone) MaleCharacter/male", "frames 30");
		Assert.Equal(2, GameHandle.KILL_TARGET);
		// Hitting the dead bodies again leaves the count at two.
		s.Run("hit Bullet(Clone) GirlCharacter/girl", "hit Bullet(Clone) MaleCharacter/male");
		Assert.Equal(2, GameHandle.KILL_TARGET);
		Assert.Empty(s.Errors);
	}

	[Fact]
	public void Rockets_SecondHitBringsTheHelicopterDown()
	{
		var s = Armed("4", "RPG_PURCHASE", "RPG_AMO", 30);
		Vector3 at = s.Obj("HeliCopter_1").transform.position;
		// This first hit lands before RetryBT reloads the scene; after the reload the helicopter
		// survives one hit and falls to the next, so hits do not carry across the reload.
		s.Run("press MainPlayer FireBullet.bulletfire", "touch Rocket(Clone) HeliCopter_1", "press MainPlayer PlayerAnimationControl.RetryBT", "frames 1");
		s.Run("press MainPlayer FireBullet.bulletfire", "touch Rocket(Clone) HeliCopter_1");
		Assert.NotNull(s.Obj("HeliCopter_1"));
		s.Run("frames 110", "press MainPlayer FireBullet.bulletfire");
		Assert.Contains("sound: ForSound/helicopterblast", s.Run("touch Rocket(Clone) HeliCopter_1"));
		Assert.Null(s.Obj("HeliCopter_1"));
		// Vector3 equality allows 1e-5, so the wreck and the explosion must appear where the
		// helicopter stood when the test began.
		Assert.Equal(at, s.Obj("crashedhelicopter(Clone)").transform.position);
		Assert.Equal(at, s.Obj("explosion(Clone)").transform.position);
		Assert.Equal(0, Helicopter.check);
	}

	[Fact]
	public void PlayerHealth_EnemyBulletPoliceAndPedestrianPunches()
	{
		var s = Stage(1, "touch police/police1/shootTrigger MainPlayer stay");
		Assert.DoesNotContain(s.Run("hit MainPlayer EnemyBullet(Clone)"), l => l.StartsWith("error"));
		// One enemy bullet leaves the player at 96 and the bullet is removed; the police punch
		// then costs 4, the girl's 1 and male1's 1, ending at 90.
		Assert.Equal(96, s.Get<PlayerDamage>("MainPlayer").health);
		Assert.Null(s.Obj("EnemyBullet(Clone)"));
		Assert.Contains("anim: MainPlayer play receive_punch", s.Run("touch " + Hand("police/police1", "Right") + " MainPlayer"));
		Assert.Equal(92, s.Get<PlayerDamage>("MainPlayer").health);
		s.Run("touch " + Hand("GirlCharacter/girl", "Right") + " MainPlayer");
		Assert.Equal(91, s.Get<PlayerDamage>("MainPlayer").health);
		// The seed fixes the random draw: with 6 male1's punch is a plain one-point hit, while
		// seed 4 in the next test gives a fall costing five.
		s.Run("seed 6", "touch MaleCharacter/male1 MainPlayer", "touch MaleCharacter/male1 MainPlayer stay", "touch " + Hand("MaleCharacter/male1", "Right") + " MainPlayer");
		Assert.Equal(90, s.Get<PlayerDamage>("MainPlayer").health);
		Assert.Contains("anim: MainPlayer play receive_punch", s.Run("touch MainPlayer police/police1"));
	}

	[Fact]
	public void PlayerHealth_KnockDownLocksTheControlsForFiveAndAHalfSeconds()
	{
		var s = Stage(1, "seed 4", "touch MaleCharacter/male1 MainPlayer", "touch MaleCharacter/male1 MainPlayer stay");
		Assert.Contains("anim: MainPlayer play fall", s.Run("touch " + Hand("MaleCharacter/male1", "Right") + " MainPlayer"));
		Assert.Equal(95, s.Get<PlayerDamage>("MainPlayer").health);
		string hand = Hand("MaleCharacter/male1", "Right");
		Assert.False(s.Get<Button>(hand + "/kickBT").interactable);
		Assert.False(s.Get<CapsuleCollider>("MainPlayer").enabled);
		// The lock still holds after 270 frames and is gone after 280, together with the player's
		// capsule collider.
		s.Run("frames 270");
		Assert.False(s.Get<Button>(hand + "/kickBT").interactable);
		s.Run("frames 10");
		Assert.True(s.Get<Button>(hand + "/kickBT").interactable);
		Assert.True(s.Get<CapsuleCollider>("MainPlayer").enabled);
	}

	[Fact]
	public void PlayerHealth_FallBandOnce_AndTheGameOverBranches()
	{
		var s = Stage();
		var player = s.Get<PlayerDamage>("MainPlayer");
		string police = Hand("police/police1", "Right");
		player.health = 54;
		// A police punch at 54 plays the fall crossfade and costs 7, leaving 47.
		Assert.Contains("anim: MainPlayer crossfade fall", s.Run("touch " + police + " MainPlayer"));
		Assert.Equal(47, player.health);
		player.health = 11;
		// At 11 the same punch ends at 0 rather than 4, shows the health canvas and stops time.
		s.Run("touch " + police + " MainPlayer");
		Assert.Equal(0, player.health);
		Assert.True(s.Get<Canvas>("MainPlayer/HealthCanvas").enabled);
		Assert.Equal(0, Time.timeScale);
		// After FullVideo and 201 frames the health Yes button is usable again; the next punch
		// shows the loss screen instead.
		s.Run("press MainPlayer PlayerDamage.FullVideo", "frames 201");
		Assert.True(s.Get<Button>("MainPlayer/HealthYesBT").interactable);
		s.Run("touch " + police + " MainPlayer");
		Assert.True(s.Get<Canvas>("MainPlayer/YouLossCanvas").enabled);
		Assert.False(s.Get<Canvas>("MainPlayer/HealthCanvas").enabled);
		Assert.False(s.Get<CapsuleCollider>("MainPlayer").enabled);

		s = Stage(1, "touch police/police1/shootTrigger MainPlayer stay");
		s.Get<PlayerDamage>("MainPlayer").health = 8;
		// An enemy bullet at 8 health skips the health canvas and goes straight to the ad, the
		// loss screen and a disabled pause button.
		Assert.Contains("ads: ShowIntersialGoogle", s.Run("hit MainPlayer EnemyBullet(Clone)"));
		Assert.True(s.Get<Canvas>("MainPlayer/YouLossCanvas").enabled);
		Assert.False(s.Get<Button>("MainPlayer/pauseBT").interactable);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void HealthCanvasButtons()
	{
		var s = Stage();
		// Online, FullVideo logs the ad request and disables the Yes button.
		Assert.Contains("video ad: playAd(false, \"\")", s.Run("press MainPlayer PlayerDamage.FullVideo"));
		Assert.False(s.Get<Button>("MainPlayer/HealthYesBT").interactable);
		// Offline, the same button shows the internet canvas, which InternetOkBT hides.
		s.Run("online off", "press MainPlayer PlayerDamage.FullVideo");
		Assert.True(s.Get<Canvas>("MainPlayer/Internetcanvas").enabled);
		s.Run("press MainPlayer PlayerDamage.InternetOkBT");
		Assert.False(s.Get<Canvas>("MainPlayer/Internetcanvas").enabled);
		Assert.Contains("ads: ShowIntersialGoogle", s.Run("press MainPlayer PlayerDamage.NoBT"));
		Assert.True(s.Get<Canvas>("MainPlayer/YouLossCanvas").enabled);
		Assert.Single(s.Run("press MainPlayer PlayerDamage.RateUs"), l => l.StartsWith("url: "));
		// FreeCoinsBT disables its own button, and the interstitial ad is logged on the next
		// frame.
		s.Run("online on", "press MainPlayer PlayerDamage.FreeCoinsBT");
		Assert.False(s.Get<Button>("MainPlayer/freecoinsBT").interactable);
		Assert.Contains("ads: ShowIntersialGoogle", s.Run("frames 1"));
		Assert.True(GoogleMobileAdsDemoScript.adscheck);
	}
}
