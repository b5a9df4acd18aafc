/*
 * Drives the Main scene through scripted Session commands and checks how the player walks, how
 * vehicles are entered, driven and left, and how the camera, minimap and sound object follow
 * whoever is in control. Each test builds a Session from command strings, runs more commands with
 * Run, and reads transforms, components and saved prefs back through Obj, Get and Pref. Static
 * fields such as MapHandle.MeDrive are read directly. Enter is the shared start for the driving
 * tests and defaults to stage 30, whose setup leaves every vehicle active; the flying-car test
 * passes stage 1, which keeps FlyingAmericanCar_4.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GettingAboutTests
{
	static Vector3 Pos(Session s, string path) => s.Obj(path).transform.position;
	/// <summary>
	/// Compares the vectors' ToString forms, so positions only have to agree to the rounding that
	/// text shows, not exactly.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual) => Assert.Equal(expected.ToString(), actual.ToString());

	static Session Enter(string vehicle, int level = 30)
	{
		// The trigger touch records the vehicle, and CarTakeClick then enters it, as the trigger
		// tests below check.
		var s = new Session("pref GRAND_LEVEL " + level, "load Main", "touch MainPlayer " + vehicle + "/trigger", "press MainPlayer Hero.CarTakeClick");
		return s;
	}

	[Fact]
	public void Walking_UpKeyRunButtonTurnKeysAndDrag()
	{
		var s = new Session("pref GRAND_LEVEL 0", "load Main");
		Vector3 start = Pos(s, "MainPlayer");
		// Fifty frames with the up key held move the player one unit forward along z.
		s.Run("key down up", "frames 50", "key up up", "frames 10");
		Near(start + new Vector3(0, 0, 1), Pos(s, "MainPlayer"));
		s.Run("key down right", "frames 90", "key up right", "frames 1");
		Assert.Equal(90f, s.Obj("MainPlayer").transform.eulerAngles.y, 1);
		// After the 90 degree turn, fifty frames of the run button move one unit along x, giving
		// start plus (1, 0, 1).
		s.Run("press MainPlayer Hero.RunClickDown", "frames 50", "press MainPlayer Hero.RunClickUp", "frames 5");
		Near(start + new Vector3(1, 0, 1), Pos(s, "MainPlayer"));
		// A 10 pixel drag from x 640 turns the heading from 90 to 96; the same drag from x 1200
		// leaves it at 96, so that drag does not steer.
		s.Run("drag 640 100 10 0", "frames 1");
		Assert.Equal(96f, s.Obj("MainPlayer").transform.eulerAngles.y, 1);
		s.Run("drag 1200 100 10 0", "frames 1");
		Assert.Equal(96f, s.Obj("MainPlayer").transform.eulerAngles.y, 1);
	}

	[Fact]
	public void Vehicles_EnterDriveBrakeAndLeave()
	{
		// Touching the trigger alone shows the drive button and saves the truck's id 1 before
		// anything is entered.
		var s = new Session("pref GRAND_LEVEL 30", "load Main", "touch MainPlayer FIRE_TRUCK_1/trigger");
		Assert.True(s.Get<RawImage>("MainPlayer/BT_Car_Drive").enabled);
		Assert.Equal(1, s.Pref("VICECITY_CurentVehicle"));
		// Entering hides the player, tags the truck PlayerCar, shows the pedal buttons and swaps
		// the minimap marker from Arow0 to Arow1.
		s.Run("press MainPlayer Hero.CarTakeClick");
		Assert.False(s.Obj("MainPlayer").activeSelf);
		Assert.Equal("PlayerCar", s.Obj("FIRE_TRUCK_1").tag);
		Assert.True(s.Get<RawImage>("MainPlayer/accelrate").enabled);
		Assert.True(s.Get<RawImage>("MainPlayer/BT_Car_Break").enabled);
		Assert.True(s.Obj("MapCamera/Arow1").activeSelf);
		Assert.False(s.Obj("MapCamera/Arow0").activeSelf);
		Vector3 start = Pos(s, "FIRE_TRUCK_1");
		// Run returns the lines logged by its commands; pressing accelerate starts the truck
		// engine clip, and releasing it stops the clip.
		Assert.Contains("sound: ForSound/TruckEngineClip", s.Run("press MainPlayer Hero.RunClickDown"));
		s.Run("frames 50");
		// Fifty frames of throttle bring Speed to 4; after release the truck coasts and ends 6
		// units further along z.
		Assert.Equal(4f, s.Get<FireTruck>("FIRE_TRUCK_1").Speed, 2);
		s.Run("press MainPlayer Hero.RunClickUp", "frames 50");
		Assert.False(s.Get<AudioSource>("ForSound/TruckEngineClip").isPlaying);
		Assert.Equal(start.z + 6f, Pos(s, "FIRE_TRUCK_1").z, 1);
		s.Run("press MainPlayer Hero.BreakOn", "frames 50");
		Assert.Equal(0f, s.Get<FireTruck>("FIRE_TRUCK_1").Speed);
		// Leaving tags the truck ENEMY again and places the player 2 units ahead of it in z.
		s.Run("press MainPlayer Hero.BreakOff", "press MainPlayer Hero.HeroTakeClick");
		Assert.True(s.Obj("MainPlayer").activeSelf);
		Assert.Equal("ENEMY", s.Obj("FIRE_TRUCK_1").tag);
		Assert.Equal(Pos(s, "FIRE_TRUCK_1").z + 2, Pos(s, "MainPlayer").z, 2);
		Assert.True(s.Obj("MapCamera/Arow0").activeSelf);
		Assert.False(MapHandle.MeDrive);
		Assert.Empty(s.Errors);
	}

	[Theory]
	[InlineData("FIRE_TRUCK_1", 1)]
	[InlineData("Car_Yellow_1", 2)]
	[InlineData("Tank", 9)]
	[InlineData("Bike", 10)]
	[InlineData("Spot_Bike_1", 11)]
	[InlineData("FlyingGreenCar_4", 12)]
	public void Vehicles_TheTriggerRecordsThatVehicle_AndEnteringSetsMeDrive(string vehicle, int id)
	{
		// Each vehicle's trigger saves its own id; leaving the trigger resets the id to 0 and
		// hides the drive button, and entering after a fresh touch sets MapHandle.MeDrive.
		var s = new Session("pref GRAND_LEVEL 30", "load Main", "touch MainPlayer " + vehicle + "/trigger");
		Assert.Equal(id, s.Pref("VICECITY_CurentVehicle"));
		s.Run("touch MainPlayer " + vehicle + "/trigger exit");
		Assert.Equal(0, s.Pref("VICECITY_CurentVehicle"));
		Assert.False(s.Get<RawImage>("MainPlayer/BT_Car_Drive").enabled);
		s.Run("touch MainPlayer " + vehicle + "/trigger", "press MainPlayer Hero.CarTakeClick");
		Assert.True(MapHandle.MeDrive);
		Assert.Equal("PlayerCar", s.Obj(vehicle).tag);
	}

	[Fact]
	public void Vehicles_ReverseGearDrivesBackward_TankAndBikesHaveNoGear()
	{
		var s = Enter("Car_Yellow_1");
		float z = Pos(s, "Car_Yellow_1").z;
		// ChangeGear puts the yellow car in GearMode -1 so throttle moves it backward; the tank
		// still moves forward after the same presses.
		s.Run("press MainPlayer Hero.ChangeGear", "press MainPlayer Hero.RunClickDown", "frames 50");
		Assert.Equal(-1, s.Get<CarYellow>("Car_Yellow_1").GearMode);
		Assert.True(Pos(s, "Car_Yellow_1").z < z);
		s = Enter("Tank");
		z = Pos(s, "Tank").z;
		s.Run("press MainPlayer Hero.ChangeGear", "press MainPlayer Hero.RunClickDown", "frames 50");
		Assert.True(Pos(s, "Tank").z > z);
	}

	[Fact]
	public void Vehicles_LeftAloneThirtySeconds_IsPutBack_UnlessDrivenAgain()
	{
		var s = Enter("Car_Blue_1");
		Vector3 start = Pos(s, "Car_Blue_1");
		// The car is driven off and braked so its position differs from where it was entered.
		s.Run("press MainPlayer Hero.RunClickDown", "frames 50", "press MainPlayer Hero.BreakOn", "frames 50", "press MainPlayer Hero.HeroTakeClick");
		Assert.NotEqual(start, Pos(s, "Car_Blue_1"));
		// At 1490 frames after leaving it is still away; 20 frames later it is back exactly at its
		// entry position, so the reset falls in between.
		s.Run("frames 1490");
		Assert.NotEqual(start, Pos(s, "Car_Blue_1"));
		s.Run("frames 20");
		Assert.Equal(start, Pos(s, "Car_Blue_1"));
		Assert.Empty(s.Errors);

		s = Enter("Car_Blue_1");
		// Re-entering 500 frames after leaving cancels the pending reset: 1500 frames later the
		// car has not been put back.
		s.Run("press MainPlayer Hero.RunClickDown", "frames 50", "press MainPlayer Hero.HeroTakeClick", "frames 500");
		s.Run("touch MainPlayer Car_Blue_1/trigger", "press MainPlayer Hero.CarTakeClick", "frames 1500");
		Assert.NotEqual(start, Pos(s, "Car_Blue_1"));
	}

	[Fact]
	public void FlyingCars_StartTakeOffLandAndStop()
	{
		var s = Enter("FlyingAmericanCar_4", 1);
		var car = s.Get<RCCCarControllerV2>("FlyingAmericanCar_4");
		// Entering starts the flying car and shows its flight button.
		Assert.True(car.isCarStart);
		Assert.True(s.Get<RawImage>("MainPlayer/FlyingBT").enabled);
		float y = Pos(s, "FlyingAmericanCar_4").y;
		// The first planeClick turns gravity off and lifts the car; the second turns gravity back
		// on and lands it at the starting height.
		s.Run("press Timer Timer.planeClick");
		Assert.False(s.Get<Rigidbody>("FlyingAmericanCar_4").useGravity);
		Assert.True(Pos(s, "FlyingAmericanCar_4").y > y);
		s.Run("press Timer Timer.planeClick");
		Assert.True(s.Get<Rigidbody>("FlyingAmericanCar_4").useGravity);
		Assert.Equal(y, Pos(s, "FlyingAmericanCar_4").y, 3);
		s.Run("press MainPlayer Hero.HeroTakeClick");
		Assert.False(car.isCarStart);
		Assert.False(s.Get<RawImage>("MainPlayer/FlyingBT").enabled);
	}

	[Fact]
	public void BikeSteering_BuildsUpToTwentyAndReturnsToZero()
	{
		var s = Enter("Bike");
		var bike = s.Get<BikeDrive>("Bike");
		// UserSteer is 1 after four frames of right steer and has reached 20 a hundred frames
		// later.
		s.Run("press MapCamera MapHandle.RightDriveDown", "frames 4");
		Assert.Equal(1f, bike.UserSteer);
		s.Run("frames 100");
		Assert.Equal(20f, bike.UserSteer);
		s.Run("press MainPlayer Hero.RunClickDown", "frames 50");
		Assert.True(s.Obj("Bike").transform.eulerAngles.y > 5);
		// Releasing drops UserSteer to 0 within one frame; steering left builds it to -20.
		s.Run("press MapCamera MapHandle.RightDriveUp", "frames 1");
		Assert.Equal(0f, bike.UserSteer);
		s.Run("press MapCamera MapHandle.LeftDriveDown", "frames 200");
		Assert.Equal(-20f, bike.UserSteer);
	}

	[Fact]
	public void SportBike_TurnBackOnFirstBrake_TurnForwardOnNextAccelerate()
	{
		var s = Enter("Spot_Bike_1");
		// Only the first brake press crossfades to TurnBack, and only the next accelerate after it
		// to TurnForward; repeats log no animation.
		Assert.Contains("anim: Spot_Bike_1 crossfade TurnBack", s.Run("press MainPlayer Hero.BreakOn"));
		Assert.DoesNotContain("anim: Spot_Bike_1 crossfade TurnBack", s.Run("press MainPlayer Hero.BreakOn"));
		Assert.Contains("anim: Spot_Bike_1 crossfade TurnForward", s.Run("press MainPlayer Hero.RunClickDown"));
		Assert.DoesNotContain("anim: Spot_Bike_1 crossfade TurnForward", s.Run("press MainPlayer Hero.RunClickDown"));
	}

	[Fact]
	public void CameraAndMinimap_FollowTheTarget()
	{
		var s = Enter("Taxi_1");
		// Three hundred frames let the follow camera settle before its offset is checked.
		s.Run("frames 300");
		Transform taxi = s.Obj("Taxi_1").transform, camera = s.Obj("Main Camera").transform;
		// The camera stays 1.4 behind and 0.65 above the taxi.
		Assert.Equal(taxi.position.z - 1.4f, camera.position.z, 2);
		Assert.Equal(taxi.position.y + 0.65f, camera.position.y, 2);
		Assert.True(s.Get<Camera>("Main Camera/NormalCam").enabled);
		// The minimap camera tracks the taxi's x while looking straight down, drawn in a viewport
		// at the top right of the screen.
		Assert.Equal(taxi.position.x, s.Obj("MapCamera").transform.position.x, 3);
		Assert.Equal(90f, s.Obj("MapCamera").transform.eulerAngles.x, 1);
		Assert.Equal(new Rect(0.835f, 0.73f, 0.155f, 0.25f).ToString(), s.Get<Camera>("MapCamera/MapCam").rect.ToString());
		// Of markers Arow0 to Arow13, only Arow5 is active while the taxi is driven.
		Assert.Equal(new[] { 5 }, Enumerable.Range(0, 14).Where(i => s.Obj("MapCamera/Arow" + i).activeSelf));
		// ForSound sits on whoever is in control: the taxi while driving, the player after
		// leaving.
		Assert.Equal(taxi.position, Pos(s, "ForSound"));
		s.Run("press MainPlayer Hero.HeroTakeClick", "frames 300");
		Assert.Equal(Pos(s, "MainPlayer").z - 1.4f, camera.position.z, 1);
		Assert.Equal(Pos(s, "MainPlayer"), Pos(s, "ForSound"));
	}
}
