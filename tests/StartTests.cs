/*
 * Scripts a Session through every scene, then checks the scene log, the error list and the
 * starting state of key objects. It also checks that an unknown object gives exactly one error
 * line while later commands still run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void EveryScene_LoadsAndStartsWithoutErrors()
	{
		var s = new Session("load ChooseLevel", "load WeaponStore", "load Loading", "frames 2", "pref GRAND_LEVEL 1", "load Main", "frames 10");
		// Splash is logged before any command runs, and Main is expected twice: once after
		// Loading's two frames, and again from the explicit load.
		Assert.Equal(new[] { "Splash", "ChooseLevel", "WeaponStore", "Loading", "Main", "Main" }, s.Lines.Where(l => l.StartsWith("scene: ")).Select(l => l.Substring(7)));
		Assert.Empty(s.Errors);
		Assert.NotNull(s.Obj("GirlCharacter/girl"));
		Assert.DoesNotContain(new[] { "Timer/timesUpCanvas", "Timer/internetcanvas", "MainPlayer/HealthCanvas" }, p => s.Get<Canvas>(p).enabled);
		Assert.All(new[] { "FIRE_TRUCK_1/trigger", "Car_Yellow_1/body" }, p => Assert.Equal(Vector3.zero, s.Obj(p).transform.localPosition));
	}

	[Fact]
	public void UnknownObject_GivesOneErrorLine_AndTheHostGoesOn()
	{
		var s = new Session();
		Assert.Equal(new[] { "error: no object Nope" }, s.Run("show Nope"));
		Assert.Single(s.Run("show Menu"), l => l.StartsWith("Menu: active True"));
	}
}
