/*
 * Exercises street behaviour on a shared stage: pedestrians wandering, men choosing to fight or
 * flee from a seeded ratio, run-over damage while the player drives, police shooting, punching and
 * siren timing, the helicopter counter, and timed removal of spawned objects. Each test feeds text
 * commands to a Session. It then reads back log lines prefixed "anim: " or "sound: ", along with
 * component state fetched through Obj and Get.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StreetTests
{
	/// <summary>
	/// Helpers forward to Session so that every test builds the same stage, with any extra commands
	/// appended.
	/// </summary>
	static string Hand(string root, string side) => Session.Hand(root, side);
	static Session Stage(params string[] more) => Session.Stage(1, more);
	static Vector3 Pos(Session s, string path) => s.Obj(path).transform.position;

	[Fact]
	public void Walking_EachWalksForwardAtItsSpeed_AndEasesToNewHeadings()
	{
		var s = Stage();
		string[] walkers = { "police/police1", "GirlCharacter/girl", "MaleCharacter/male" };
		// Positions and headings are captured before any frames run, so movement and turning are
		// measured from the spawn state.
		Vector3[] start = walkers.Select(w => Pos(s, w)).ToArray();
		float[] heading = walkers.Select(w => s.Obj(w).transform.eulerAngles.y).ToArray();
		s.Run("frames 50");
		float[] speeds = { 0.5f, 0.5f, 0.3f };
		for (int i = 0; i < walkers.Length; i++)
		{
			float moved = Vector3.Distance(start[i], Pos(s, walkers[i]));
			// After 50 frames each walker must have covered between 90 and 101 percent of its
			// speed in distance, e.g. 0.45 to 0.505 for the police at speed 0.5.
			Assert.InRange(moved, speeds[i] * 0.9f, speeds[i] * 1.01f);
		}
		// Even at speed 50 over 500 frames the police must stay within 5.6 of its start, so
		// distance does not grow with speed. The girl's heading must have changed by then.
		s.Get<Wander>("police/police1").speed = 50;
		s.Run("frames 500");
		Assert.InRange(Vector3.Distance(start[0], Pos(s, "police/police1")), 0.5f, 5.6f);
		Assert.NotEqual(heading[1], s.Obj("GirlCharacter/girl").transform.eulerAngles.y);
	}

	[Fact]
	public void FightingBack_GreenMaleFightsOnRatioEightOrNine()
	{
		string male = "MaleCharacter/male1", hand = Hand(male, "Right");
		// Seed 4 draws ratio 8: the right hand collider is armed, wandering stops, the canvas
		// shows and a punch follows within 10 frames.
		var s = Stage("seed 4", "touch " + male + " MainPlayer", "touch " + male + " MainPlayer stay");
		Assert.Equal(8, s.Get<GreenMaleFightControl>(male).ratio);
		Assert.True(s.Get<Collider>(hand).enabled);
		Assert.False(s.Get<WanderMale>(male).enabled);
		Assert.True(s.Get<Canvas>(male + "/canvas").enabled);
		Assert.Contains("anim: MaleCharacter/male1 play punching", s.Run("frames 10"));
		// The exit touch reverses every fight change, and no punch is logged in the next 50
		// frames.
		s.Run("touch " + male + " MainPlayer exit");
		Assert.False(s.Get<Collider>(hand).enabled);
		Assert.True(s.Get<WanderMale>(male).enabled);
		Assert.False(s.Get<Canvas>(male + "/canvas").enabled);
		Assert.DoesNotContain("anim: MaleCharacter/male1 play punching", s.Run("frames 50"));
		// Seed 8 draws ratio 9, the other fighting value, and a punch is expected within 151
		// frames.
		s = Stage("seed 8", "touch " + male + " MainPlayer", "touch " + male + " MainPlayer stay");
		Assert.Equal(9, s.Get<GreenMaleFightControl>(male).ratio);
		Assert.Contains("anim: MaleCharacter/male1 play punching", s.Run("frames 151"));
	}

	[Fact]
	public void FightingBack_GreenMaleFleesOnRatioSevenOrLess()
	{
		string male = "MaleCharacter/male1";
		// Seed 1 draws ratio 3, so the stay touch starts a run instead of a fight. The hand stays
		// disarmed, and speed is 1 until it is back at 0.3 after 1001 frames.
		var s = Stage("seed 1", "touch " + male + " MainPlayer");
		Assert.Equal(3, s.Get<GreenMaleFightControl>(male).ratio);
		Assert.Contains("anim: MaleCharacter/male1 play run", s.Run("touch " + male + " MainPlayer stay"));
		Assert.False(s.Get<Collider>(Hand(male, "Right")).enabled);
		Assert.Equal(1f, s.Get<WanderMale>(male).speed);
		s.Run("frames 1001");
		Assert.Equal(0.3f, s.Get<WanderMale>(male).speed);
	}

	[Fact]
	public void FightingBack_PizzaFightsOnFiveOrLess_FleesOnSixOrMore()
	{
		string pizza = "MaleCharacter/male2", hand = Hand(pizza, "Left");
		// Seed 1 makes the pizza man fight: left hand armed, wandering off, and exactly one play
		// animation within 151 frames.
		var s = Stage("seed 1", "touch " + pizza + " MainPlayer", "touch " + pizza + " MainPlayer stay");
		Assert.True(s.Get<Collider>(hand).enabled);
		Assert.False(s.Get<WanderMale>(pizza).enabled);
		Assert.Single(s.Run("frames 151"), l => l.StartsWith("anim: MaleCharacter/male2 play "));
		// Seed 8 makes him flee at 1.5 with no punch in 200 frames. A stay touch repeated at frame
		// 500 still leaves 1.5 after 550 more frames, and the speed falls to 0.3 only after a
		// further 500.
		s = Stage("seed 8", "touch " + pizza + " MainPlayer", "touch " + pizza + " MainPlayer stay");
		Assert.False(s.Get<Collider>(hand).enabled);
		Assert.Equal(1.5f, s.Get<WanderMale>(pizza).speed);
		Assert.DoesNotContain(s.Run("frames 200"), l => l.StartsWith("anim: MaleCharacter/male2 play punching"));
		s.Run("frames 300", "touch " + pizza + " MainPlayer stay", "frames 550");
		Assert.Equal(1.5f, s.Get<WanderMale>(pizza).speed);
		s.Run("frames 500");
		Assert.Equal(0.3f, s.Get<WanderMale>(pizza).speed);
		// Seed 0 draws ratio 7, which must log neither punch nor cross punch within 200 frames.
		s = Stage("seed 0", "touch " + pizza + " MainPlayer", "touch " + pizza + " MainPlayer stay");
		Assert.Equal(7, s.Get<pizzaMaleFightControl>(pizza).ratio);
		Assert.DoesNotContain(s.Run("frames 200"), l => l.StartsWith("anim: MaleCharacter/male2 play punching") || l.StartsWith("anim: MaleCharacter/male2 play cross_punch"));
	}

	/// <summary>
	/// Puts the player in the vehicle by touching its trigger and pressing the car-take button;
	/// hits only count after this.
	/// </summary>
	static Session Driving(string vehicle = "Car_Yellow_1") => Stage("touch MainPlayer " + vehicle + "/trigger", "press MainPlayer Hero.CarTakeClick");

	[Fact]
	public void RunOver_WhileDriving_TenthHitKills()
	{
		var s = Driving();
		// The first hit knocks the male down with one ManHit sound, takes health from 100 to 90
		// and shows his canvas.
		var hit = s.Run("hit MaleCharacter/male Car_Yellow_1");
		Assert.Contains("anim: MaleCharacter/male crossfade death", hit);
		Assert.Single(hit, l => l.StartsWith("sound: ForSound/ManHit"));
		Assert.Equal(90, s.Get<MaleFightControl>("MaleCharacter/male").MaleHealth);
		Assert.True(s.Get<Canvas>("MaleCharacter/male/canvas").enabled);
		// He walks again at 0.9 after 130 frames, but the canvas hides only after 121 frames more.
		s.Run("frames 130");
		Assert.Equal(0.9f, s.Get<WanderMale>("MaleCharacter/male").speed);
		Assert.True(s.Get<Canvas>("MaleCharacter/male/canvas").enabled);
		s.Run("frames 121");
		Assert.False(s.Get<Canvas>("MaleCharacter/male/canvas").enabled);
		// Eight more hits take health from 90 to 10 without a kill. The tenth takes it to 0, plays
		// death, moves KILL_TARGET from 0 to 1, freezes the body and spawns money.
		for (int i = 0; i < 8; i++)
			s.Run("hit MaleCharacter/male Car_Yellow_1");
		Assert.Equal(0, GameHandle.KILL_TARGET);
		Assert.Contains("anim: MaleCharacter/male play death", s.Run("hit MaleCharacter/male Car_Yellow_1"));
		Assert.Equal(1, GameHandle.KILL_TARGET);
		Assert.Equal(RigidbodyConstraints.FreezeAll, s.Get<Rigidbody>("MaleCharacter/male").constraints);
		Assert.NotNull(s.Obj("money(Clone)"));
		// Hitting the dead male again must not count a second kill.
		s.Run("hit MaleCharacter/male Car_Yellow_1");
		Assert.Equal(1, GameHandle.KILL_TARGET);
		// The girl also loses 10 per hit.
		s.Run("hit GirlCharacter/girl Car_Yellow_1");
		Assert.Equal(90, s.Get<GirlFightControl>("GirlCharacter/girl").GirlHealth);
		// On a fresh drive with the girl at 10, one hit brings her to 0, and she must not
		// crossfade into a run within 200 frames.
		s = Driving();
		s.Get<GirlFightControl>("GirlCharacter/girl").GirlHealth = 10;
		s.Run("hit GirlCharacter/girl Car_Yellow_1");
		Assert.DoesNotContain("anim: GirlCharacter/girl crossfade run", s.Run("frames 200"));
	}

	[Fact]
	public void RunOver_NothingWhileNobodyDrives()
	{
		var s = Stage();
		// The car carries the player-car tag but nobody drives it, so all three hits leave health
		// at 100.
		s.Obj("Car_Yellow_1").tag = "PlayerCar";
		s.Run("hit MaleCharacter/male Car_Yellow_1", "hit GirlCharacter/girl Car_Yellow_1", "hit police/police1 Car_Yellow_1/body");
		Assert.Equal(100, s.Get<MaleFightControl>("MaleCharacter/male").MaleHealth);
		Assert.Equal(100, s.Get<GirlFightControl>("GirlCharacter/girl").GirlHealth);
		Assert.Equal(100, s.Get<PoliceFightControl>("police/police1").policehealth);
	}

	[Fact]
	public void RunOver_PoliceMetByADrivenBodyTakeEightAndFall()
	{
		var s = Driving();
		// Police lose 8 per hit from a driven car body, 100 to 92, and the health bar shows 0.92.
		var hit = s.Run("hit police/police1 Car_Yellow_1/body");
		Assert.Contains("anim: police/police1 crossfade death", hit);
		Assert.Equal(92, s.Get<PoliceFightControl>("police/police1").policehealth);
		Assert.Equal(0.92f, s.Get<Scrollbar>("police/police1/policehealthbar").size, 3);
		Assert.True(s.Get<Canvas>("police/police1/policecanvas").enabled);
		// Recovery matches the male's timing: walking resumes within 130 frames, and the canvas
		// hides 121 frames later.
		Assert.Contains("anim: police/police1 crossfade walk", s.Run("frames 130"));
		s.Run("frames 121");
		Assert.False(s.Get<Canvas>("police/police1/policecanvas").enabled);
	}

	[Fact]
	public void MaleHealthControl_BarBeforeTheClamp()
	{
		var s = Stage();
		var health = s.Get<MaleHealthControl>("MaleCharacter/male");
		Assert.False(health.maleHealthBar.enabled);
		// The bar takes the unclamped value, so 100 minus 30 gives 0.7 and 80 more gives -0.1,
		// while health clamps to 0. Damage of -150 raises health to 150, which clamps to 100.
		health.MaleTakeDamage(30);
		Assert.Equal(0.7f, health.maleHealthBar.size, 3);
		health.MaleTakeDamage(80);
		Assert.Equal(-0.1f, health.maleHealthBar.size, 3);
		Assert.Equal(0, health.MaleHealth);
		health.MaleTakeDamage(-150);
		Assert.Equal(100, health.MaleHealth);
	}

	[Fact]
	public void Police_ShootEveryOnePointTwoSeconds_WhileThePlayerStays()
	{
		// A single stay touch draws the gun, stops wandering, plays one shot with one pistol sound
		// and spawns an enemy bullet.
		var s = Stage("touch police/police1/shootTrigger MainPlayer stay");
		Assert.True(s.Obj("police/police1/gun").activeSelf);
		Assert.False(s.Get<Wander>("police/police1").enabled);
		Assert.Single(s.Lines, l => l == "anim: police/police1 play shooting");
		Assert.Single(s.Lines, l => l == "sound: ForSound/PistolSound");
		Assert.NotNull(s.Obj("EnemyBullet(Clone)"));
		// An immediate second stay and the next 60 frames log nothing, so shots are spaced; the
		// stay after those frames fires again.
		Assert.Empty(s.Run("touch police/police1/shootTrigger MainPlayer stay"));
		Assert.Empty(s.Run("frames 60"));
		Assert.Contains("anim: police/police1 play shooting", s.Run("touch police/police1/shootTrigger MainPlayer stay"));
		float facing = s.Obj("police/police1").transform.eulerAngles.y;
		// Exiting returns the police to walking, with facing kept to one decimal, the gun hidden
		// and wandering resumed.
		Assert.Contains("anim: police/police1 play walk", s.Run("touch police/police1/shootTrigger MainPlayer exit"));
		Assert.Equal(facing, s.Obj("police/police1").transform.eulerAngles.y, 1);
		Assert.False(s.Obj("police/police1/gun").activeSelf);
		Assert.True(s.Get<Wander>("police/police1").enabled);
		s.Run("frames 60");
		// The car body draws no fire while empty; once the player drives that car, the same touch
		// produces a shot.
		Assert.Empty(s.Run("touch police/police1/shootTrigger Car_Yellow_1/body stay"));
		s.Run("touch MainPlayer Car_Yellow_1/trigger", "press MainPlayer Hero.CarTakeClick");
		Assert.Contains("anim: police/police1 play shooting", s.Run("touch police/police1/shootTrigger Car_Yellow_1/body stay"));
	}

	[Fact]
	public void Police_PunchEverySecondInContact_UntilThePlayerLeaves()
	{
		// A contact hit shows the police canvas and disables the shoot trigger, so punching
		// replaces shooting up close.
		var s = Stage("hit police/police1 MainPlayer");
		Assert.True(s.Get<Canvas>("police/police1/policecanvas").enabled);
		Assert.False(s.Get<Collider>("police/police1/shootTrigger").enabled);
		s.Run("hit police/police1 MainPlayer stay");
		Assert.False(s.Get<Wander>("police/police1").enabled);
		// Staying in contact gives exactly two cross punches per 100 frames. Leaving re-enables
		// the trigger and the wander and stops the punches.
		Assert.Equal(2, s.Run("frames 100").Count(l => l == "anim: police/police1 play cross_punch"));
		s.Run("hit police/police1 MainPlayer exit");
		Assert.True(s.Get<Collider>("police/police1/shootTrigger").enabled);
		Assert.True(s.Get<Wander>("police/police1").enabled);
		Assert.DoesNotContain("anim: police/police1 play cross_punch", s.Run("frames 100"));
	}

	[Fact]
	public void Police_SirenEveryThirtyOneSeconds()
	{
		var s = Stage();
		// One siren sounds at stage start; the next must fall after frame 1545 and by frame 1555.
		Assert.Single(s.Lines, l => l.StartsWith("sound: policeSirenSound"));
		Assert.DoesNotContain(s.Run("frames 1545"), l => l.StartsWith("sound: policeSirenSound"));
		Assert.Single(s.Run("frames 10"), l => l.StartsWith("sound: policeSirenSound"));
	}

	[Fact]
	public void Counters_EachPlayerBulletLowersTheHelicopterCount()
	{
		var s = new Session("pref GRAND_LEVEL 30", "load Main", "pref gun 0", "pref PISTOL_PURCHASE 1", "pref PISTOL_AMO 5", "press MainPlayer FireBullet.bulletfire");
		// Each player bullet hit lowers the helicopter text by one, 49 then 48, and removes the
		// bullet. Sixty frames pass before the second shot.
		s.Run("hit HeliCopter_1 Bullet(Clone)");
		Assert.Equal("49", s.Get<Text>("HeliCopter_1/Enemytext").text);
		Assert.Null(s.Obj("Bullet(Clone)"));
		s.Run("frames 60", "press MainPlayer FireBullet.bulletfire", "hit HeliCopter_1 Bullet(Clone)");
		Assert.Equal("48", s.Get<Text>("HeliCopter_1/Enemytext").text);
	}

	[Fact]
	public void TimedRemoval_WreckAfterTwoSeconds_ExplosionAfterAHalf_EnemyBulletAfterItsTimeOut()
	{
		var s = new Session("pref GRAND_LEVEL 30", "load Main", "pref gun 4", "pref RPG_PURCHASE 1", "pref RPG_AMO 5",
			"press MainPlayer FireBullet.bulletfire", "touch Rocket(Clone) HeliCopter_1", "frames 110", "press MainPlayer FireBullet.bulletfire", "touch Rocket(Clone) HeliCopter_1");
		// Timing counts from the second rocket touch: the explosion exists at 27 frames and is
		// gone by 29, and the wreck exists at 99 frames and is gone by 101.
		s.Run("frames 27");
		Assert.NotNull(s.Obj("explosion(Clone)"));
		s.Run("frames 2");
		Assert.Null(s.Obj("explosion(Clone)"));
		s.Run("frames 70");
		Assert.NotNull(s.Obj("crashedhelicopter(Clone)"));
		s.Run("frames 2");
		Assert.Null(s.Obj("crashedhelicopter(Clone)"));
		// A police shot's enemy bullet still exists after 49 frames and is gone 2 frames later.
		s.Run("touch police/police1/shootTrigger MainPlayer stay", "frames 49");
		Assert.NotNull(s.Obj("EnemyBullet(Clone)"));
		s.Run("frames 2");
		Assert.Null(s.Obj("EnemyBullet(Clone)"));
	}
}
