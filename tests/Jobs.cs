using UnityEngine;
using Xunit;

public class Jobs : Play
{
	[Fact]
	public void MenuPathLoadsTheLevelPickedOnItsMarker()
	{
		Start("Main_menu", "click Main_menu.play", "click Main_menu.TukSelection", "click Main_menu.Mode1", "click Main_menu.Level 2", "wait 1.9");
		Assert.Equal((0, 2, 2), (Engine.level, Main_menu.levelnum, PlayerPrefs.GetInt("Levels")));
		Assert.True(Shown("Loading"));
		Type("wait 0.1");
		Assert.Equal(1, Engine.level);
		Assert.True(Shown("Level 2"));
		Assert.False(Shown("Level 1"));
		Assert.Equal(O("Marker 2").transform.position, O("Rickshaw").transform.position);
		Assert.Equal(O("Marker 2").transform.rotation, O("Rickshaw").transform.rotation);
	}
}
