/*
 * Checks the Main scene's stage logic for each GRAND_LEVEL: which people spawn and which vehicles
 * stay, the kill target and time limit, how completion sets stars, money and unlocks, the stage
 * buttons, and the countdown with its time-up, refill and loss paths. Finish and the countdown
 * tests write the static Timer.timer after loading and before a frame runs, so that value is what
 * the next frame acts on. Names lists a group's children in order, and the spawn checks compare
 * that order exactly.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StageTests
{
	static string[] Names(Session s, string group) => s.Obj(group).transform.Cast<Transform>().Select(t => t.name).ToArray();
	static string Text(Session s, string path) => s.Get<Text>(path).text;

	[Fact]
	public void Setup_StageOne_SpawnsItsPeopleHidesUnusedVehiclesAndSetsTargetAndTime()
	{
		var s = new Session("pref GRAND_LEVEL 1", "load Main");
		// Stage 1 spawns three girls, five men and one police officer, keeps only Car_Yellow_1 and
		// FlyingAmericanCar_4 of the listed vehicles, and sets a target of 2 with 300 on the
		// timer.
		Assert.Equal(new[] { "girl4", "girl", "girl2" }, Names(s, "GirlCharacter"));
		Assert.Equal(new[] { "male5", "male6", "male", "male1", "male2" }, Names(s, "MaleCharacter"));
		Assert.Equal(new[] { "police1" }, Names(s, "police"));
		foreach (string hidden in new[] { "Taxi_1", "FIRE_TRUCK_1", "Car_Blue_1", "Car_Green_1", "SchoolBus_1", "FlyingGreenCar_4", "Bike", "Tank", "Spot_Bike_1", "HeliCopter_1" })
			Assert.False(s.Obj(hidden).activeSelf, hidden);
		Assert.True(s.Obj("Car_Yellow_1").activeSelf);
		Assert.True(s.Obj("FlyingAmericanCar_4").activeSelf);
		Assert.Equal("2", Text(s, "GameHandle/killText"));
		Assert.Equal("Level :1", Text(s, "GameHandle/LevelText"));
		Assert.Equal(300f, Timer.timer, 1);
		Assert.Empty(s.Errors);
	}

	[Fact]
	public void Setup_MiddleLastAndUnsetStages()
	{
		// Stage 15 targets 9 with 360 and still hides the helicopter; stage 30 shows it and spawns
		// 15 people for a target of 15 with 600; stage 0 spawns only girl4, male5 and male6 with a
		// target of 0.
		var s = new Session("pref GRAND_LEVEL 15", "load Main");
		Assert.Equal(new[] { "girl4", "girl", "girl2", "girl3" }, Names(s, "GirlCharacter"));
		Assert.Equal(new[] { "police1", "police2", "police3" }, Names(s, "police"));
		Assert.False(s.Obj("HeliCopter_1").activeSelf);
		Assert.Equal("9", Text(s, "GameHandle/killText"));
		Assert.Equal(360f, Timer.timer, 1);
		s.Run("pref GRAND_LEVEL 30", "load Main");
		Assert.Equal(new[] { "girl4", "girl", "gir1", "girl2", "girl3" }, Names(s, "GirlCharacter"));
		Assert.Equal(7, Names(s, "MaleCharacter").Length);
		Assert.True(s.Obj("HeliCopter_1").activeSelf);
		Assert.Equal("15", Text(s, "GameHandle/killText"));
		Assert.Equal(15, new[] { "GirlCharacter", "MaleCharacter", "police" }.Sum(group => Names(s, group).Length));
		Assert.Equal(600f, Timer.timer, 1);
		s.Run("pref GRAND_LEVEL 0", "load Main");
		Assert.Equal(new[] { "girl4", "male5", "male6" }, Names(s, "GirlCharacter").Concat(Names(s, "MaleCharacter")).Concat(Names(s, "police")));
		Assert.Equal("0", Text(s, "GameHandle/killText"));
		Assert.Equal("Level :0", Text(s, "GameHandle/LevelText"));
		Assert.Empty(s.Errors);
	}

	[Fact]
	public void Completion_TwoRocketKillsFinishStageOne()
	{
		var s = new Session("pref GRAND_LEVEL 1", "pref unlockLevel 1", "pref RPG_PURCHASE 1", "pref RPG_AMO 5", "pref gun 4", "load Main",
			"press MainPlayer FireBullet.bulletfire", "hit Rocket(Clone) MaleCharacter/male", "frames 1");
		// One rocket kill against a target of 2 fills the mission bar to 0.5.
		Assert.Equal(0.5f, s.Get<Scrollbar>("GameHandle/missionbar").size);
		s.Run("frames 110", "press MainPlayer FireBullet.bulletfire", "hit Rocket(Clone) GirlCharacter/girl", "frames 1");
		// The second kill finishes stage 1 at once: 3 stars, 200 money shown and saved, level 2
		// unlocked and all three star images set, while the complete canvas is still hidden.
		Assert.Equal(3, s.Pref("StarScore1"));
		Assert.Equal(200, s.Pref("Total_Money"));
		Assert.Equal("200", Text(s, "GameHandle/levelcmpltpaisa"));
		Assert.Equal(2, s.Pref("unlockLevel"));
		Assert.All(Enumerable.Range(1, 3), i => Assert.NotNull(s.Get<RawImage>("GameHandle/starT" + i).texture));
		Assert.False(s.Get<Canvas>("GameHandle/levelCmpltcanvas").enabled);
		// A hundred frames later the ad logs, the complete canvas shows and time is paused, with
		// money still 200, so the reward is paid only once.
		Assert.Equal(new[] { "ads: ShowIntersialGoogle" }, s.Run("frames 100"));
		Assert.True(s.Get<Canvas>("GameHandle/levelCmpltcanvas").enabled);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(200, s.Pref("Total_Money"));
	}

	static Session Finish(int level, float timeLeft, int unlocked)
	{
		var s = new Session("pref GRAND_LEVEL " + level, "pref unlockLevel " + unlocked, "load Main");
		// Timer.timer is the time left that completion turns into stars.
		Timer.timer = timeLeft;
		// Copies the shown target into GameHandle.KILL_TARGET; the following frame completes the
		// stage with no kills made, as the star and reward checks show.
		GameHandle.KILL_TARGET = float.Parse(Text(s, "GameHandle/killText"));
		// The exact boundary times below rely on this frame, run with 0 as its second argument,
		// not counting Timer.timer down.
		s.Run("frames 1 0");
		return s;
	}

	[Theory]
	[InlineData(1, 240f, 3)]
	[InlineData(1, 239.9f, 2)]
	[InlineData(1, 150f, 2)]
	[InlineData(1, 149.9f, 1)]
	[InlineData(29, 450f, 3)]
	[InlineData(29, 269.9f, 1)]
	[InlineData(30, 510f, 3)]
	public void Completion_StarsFollowTheTimeLeft(int level, float timeLeft, int stars)
	{
		// Stage 1 gives 3 stars from 240 left, 2 from 150 to 239.9 and 1 below 150; stage 29 gives
		// 3 at 450 and 1 at 269.9, and stage 30 gives 3 at 510.
		var s = Finish(level, timeLeft, 1);
		Assert.Equal(stars, s.Pref("StarScore" + level));
		Assert.Equal(stars, Enumerable.Range(1, 3).Count(i => s.Get<RawImage>("GameHandle/starT" + i).texture != null));
	}

	[Fact]
	public void Completion_UnlocksAtMostOneMoreLevel_AndPaysItsReward()
	{
		var s = Finish(3, 10, 3);
		// Finishing stage 3 with 3 unlocked raises unlockLevel to 4 and pays 400; finishing stage
		// 1 with 5 unlocked leaves 5 rather than lowering it. Stages 20 and 30 pay 2000 and 3000.
		Assert.Equal(4, s.Pref("unlockLevel"));
		Assert.Equal(400, s.Pref("Total_Money"));
		s = Finish(1, 10, 5);
		Assert.Equal(5, s.Pref("unlockLevel"));
		s = Finish(20, 10, 20);
		Assert.Equal(2000, s.Pref("Total_Money"));
		s = Finish(30, 10, 30);
		Assert.Equal(3000, s.Pref("Total_Money"));
	}

	[Fact]
	public void StageButtons_NextReplayMissionAndMoreGames()
	{
		var s = new Session("pref GRAND_LEVEL 1", "load Main");
		// NextLevelClick raises GRAND_LEVEL and reloads Main; ReplayClick reloads without changing
		// it.
		Assert.Contains("scene: Main", s.Run("press GameHandle GameHandle.NextLevelClick"));
		Assert.Equal(2, s.Pref("GRAND_LEVEL"));
		Assert.Contains("scene: Main", s.Run("frames 1", "press GameHandle GameHandle.ReplayClick"));
		Assert.Equal(2, s.Pref("GRAND_LEVEL"));
		// The mission canvas pauses time at 0, and its OK button resumes at 1.
		s.Run("frames 1", "press GameHandle GameHandle.MissionBT");
		Assert.Equal(0, Time.timeScale);
		Assert.True(s.Get<Canvas>("GameHandle/missioncanvas").enabled);
		s.Run("press GameHandle GameHandle.MissionOkBT");
		Assert.Equal(1, Time.timeScale);
		Assert.False(s.Get<Canvas>("GameHandle/missioncanvas").enabled);
		Assert.Single(s.Run("press GameHandle GameHandle.MoreGamesBT"), l => l.StartsWith("url: "));
		s.Run("pref GRAND_LEVEL 30", "load Main");
		// At stage 30 NextLevelClick logs nothing and keeps the level.
		Assert.Empty(s.Run("press GameHandle GameHandle.NextLevelClick"));
		Assert.Equal(30, s.Pref("GRAND_LEVEL"));
	}

	[Theory]
	[InlineData(250f, "4:10")]
	[InlineData(125f, "2:05")]
	[InlineData(70.5f, "1:10")]
	[InlineData(59f, "0:59")]
	public void Countdown_ShowsMinutesAndTwoDigitSeconds(float left, string shown)
	{
		var s = new Session("pref GRAND_LEVEL 1", "load Main");
		// Shown as whole minutes, a colon and zero-padded seconds with the fraction dropped: 125
		// gives 2:05 and 70.5 gives 1:10.
		Timer.timer = left;
		s.Run("frames 1 0");
		Assert.Equal(shown, Text(s, "Timer/temp"));
	}

	[Fact]
	public void Countdown_TimeUp_PausesOnce_AndTimeFullOnlineRefillsTheStageLimit()
	{
		var s = new Session("pref GRAND_LEVEL 2", "load Main");
		// From 1.01, five frames run the timer out but log the ad only once; time-up opens its
		// canvas, disables pause and sets timeScale to 0.
		Timer.timer = 1.01f;
		Assert.Equal(new[] { "ads: ShowIntersialGoogle" }, s.Run("frames 5"));
		Assert.True(s.Get<Canvas>("Timer/timesUpCanvas").enabled);
		Assert.False(s.Get<Button>("Timer/PauseBT").interactable);
		Assert.Equal(0, Time.timeScale);
		// Online TimeFull disables both answer buttons; the next frame shows an ad, resumes time,
		// refills stage 2 to 240 and closes both canvases.
		s.Run("press Timer Timer.TimeFull");
		Assert.False(s.Get<Button>("Timer/TimeYesBT").interactable);
		Assert.False(s.Get<Button>("Timer/TimeNoBT").interactable);
		Assert.Contains("ads: ShowIntersialGoogle", s.Run("frames 1"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(240f, Timer.timer, 1);
		Assert.False(s.Get<Canvas>("Timer/timesUpCanvas").enabled);
		Assert.False(s.Get<Canvas>("Timer/youlosscanvas").enabled);
		Assert.True(s.Get<Button>("Timer/PauseBT").interactable);
		// Within 200 frames the answer buttons are interactable again.
		s.Run("frames 200");
		Assert.True(s.Get<Button>("Timer/TimeYesBT").interactable);
	}

	[Fact]
	public void Countdown_TimeFullOffline_StaysPaused_NoShowsTheLoss_RateUsOpensItsLink()
	{
		var s = new Session("pref GRAND_LEVEL 1", "load Main");
		Timer.timer = 1.01f;
		// Offline, TimeFull opens the internet canvas over time-up, keeps time paused and leaves
		// Timer.timer at 2.
		s.Run("frames 1", "online off", "press Timer Timer.TimeFull", "frames 3");
		Assert.True(s.Get<Canvas>("Timer/internetcanvas").enabled);
		Assert.True(s.Get<Canvas>("Timer/timesUpCanvas").enabled);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(2f, Timer.timer);
		// After 201 frames No is interactable; it shows an ad and the loss canvas, whose rate
		// button opens one url.
		s.Run("frames 201");
		Assert.True(s.Get<Button>("Timer/TimeNoBT").interactable);
		Assert.Contains("ads: ShowIntersialGoogle", s.Run("press Timer Timer.NoBT"));
		Assert.True(s.Get<Canvas>("Timer/youlosscanvas").enabled);
		Assert.Single(s.Run("press Timer Timer.RateUsBT"), l => l.StartsWith("url: "));
	}

	[Theory]
	[InlineData(1, 300f)]
	[InlineData(10, 360f)]
	[InlineData(19, 420f)]
	[InlineData(30, 600f)]
	public void Countdown_RefillIsTheStageLimit(int level, float limit)
	{
		var s = new Session("pref GRAND_LEVEL " + level, "load Main");
		Timer.timer = 1.01f;
		// The refill equals the stage's own limit: 300 at stage 1, 360 at 10, 420 at 19 and 600 at
		// 30.
		s.Run("frames 1", "press Timer Timer.TimeFull", "frames 1 0");
		Assert.Equal(limit, Timer.timer, 1);
	}
}
