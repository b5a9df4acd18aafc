using System.Linq;
using Xunit;

public class StartTests
{
	[Fact]
	public void EveryScene_LoadsAndStartsWithoutErrors()
	{
		var s = new Session("load ChooseLevel", "load WeaponStore", "load Loading", "frames 2", "pref GRAND_LEVEL 1", "load Main", "frames 10");
		Assert.Equal(new[] { "Splash", "ChooseLevel", "WeaponStore", "Loading", "Main", "Main" }, s.Lines.Where(l => l.StartsWith("scene: ")).Select(l => l.Substring(7)));
		Assert.Empty(s.Errors);
		Assert.NotNull(s.Obj("GirlCharacter/girl"));
	}

	[Fact]
	public void UnknownObject_GivesOneErrorLine_AndTheHostGoesOn()
	{
		var s = new Session();
		Assert.Equal(new[] { "error: no object Nope" }, s.Run("show Nope"));
		Assert.Single(s.Run("show Menu"), l => l.StartsWith("Menu: active True"));
	}
}
