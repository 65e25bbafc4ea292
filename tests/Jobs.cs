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

	[Fact]
	public void ColourPickedInTheMenuShowsOnTheGameRickshaw()
	{
		Start("Main_menu", "click Main_menu.play");
		foreach (var (button, colour) in new[] { ("Prv1", "blue"), ("Prv2", "red"), ("Next1", "red"), ("Next2", "yellow") })
		{
			Type("click Main_menu." + button);
			Assert.Equal(colour, Scenes.materials[0].mainTexture.name);
		}
		Assert.Equal((false, false, false, true), (Shown("N1"), Shown("N2"), Shown("P1"), Shown("P2")));
		Type("click Main_menu.TukSelection", "click Main_menu.Mode1", "click Main_menu.Level 1", "wait 2");
		Assert.Equal("yellow", Scenes.materials[1].mainTexture.name);
	}

	[Fact]
	public void TractorHitPlaysTheHornThenFails()
	{
		Game(1, "hit Tractor", "wait 0.38");
		Assert.Contains("sound: horn", output.ToString());
		Assert.False(Shown("Failed"));
		Type("wait 0.02");
		Assert.True(Shown("Failed"));
	}

	[Fact]
	public void OnlyTheFirstStrawFails()
	{
		Game(1, "enter Straw", "wait 0.08");
		Assert.False(Shown("Failed"));
		Type("wait 0.02");
		Assert.True(Shown("Failed"));
		O("Failed").SetActive(false);
		Type("enter Straw", "wait 0.2");
		Assert.False(Shown("Failed"));
	}

	[Fact]
	public void OnlyThePlayerDropsThePassengers()
	{
		Game(1, "enter Drop Car", "wait 2");
		Assert.False(O("Car").GetComponent<Rigidbody>().isKinematic);
		Assert.True(O("Rickshaw").GetComponent<RCC_CarControllerV3>().enabled);
		Assert.True(O("Main Camera").GetComponent<Camera>().enabled);
		Assert.True(Shown("Drop"));
		Type("enter Drop");
		Assert.True(O("Rickshaw").GetComponent<Rigidbody>().isKinematic);
		Assert.False(O("Rickshaw").GetComponent<RCC_CarControllerV3>().enabled);
		Assert.Equal((true, false), (O("Dummy Camera").GetComponent<Camera>().enabled, O("Main Camera").GetComponent<Camera>().enabled));
		Type("wait 1.98");
		Assert.False(O("Drop1").GetComponent<Animator>().enabled);
		Type("wait 0.02");
		foreach (var n in new[] { "Drop1", "Drop2" })
			Assert.Equal((true, true), (O(n).GetComponent<SWS.splineMove>().enabled, O(n).GetComponent<Animator>().enabled));
		Assert.True(O("DropMesh2").GetComponent<SkinnedMeshRenderer>().enabled);
		Assert.False(Shown("Seated1") || Shown("Drop"));
	}
}
