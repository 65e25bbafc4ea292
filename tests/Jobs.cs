/*
 * Plays both builds end to end through Play and the host's commands. Each test then checks which
 * objects are shown, the values in PlayerPrefs, the engine's scene and time scale, and the console
 * output. A "wait s" command runs round(s·50) frames of 0.02 s. The tests split their waits just
 * before and just after a timed event, such as a load or panel two seconds after a click, to prove
 * it happens at that moment and not earlier.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class Jobs : Play
{
	[Fact]
	public void MenuPathStartsTheLevelPickedOnItsMarker()
	{
		// The wait of 1.9 seconds is 95 frames. The load requested at 2 s has not happened yet,
		// but the picked level is already stored.
		Start("Main_menu", "click Main_menu.play", "click Main_menu.TukSelection", "click Main_menu.Mode1", "click Main_menu.Level 2", "wait 1.9");
		Assert.Equal((0, 2, 2), (Engine.level, Main_menu.levelnum, PlayerPrefs.GetInt("Levels")));
		Assert.True(Shown("Loading"));
		// Five more frames reach 2.0 s, and the load happens at the end of that frame.
		Type("wait 0.1");
		Assert.Equal(1, Engine.level);
		Assert.True(Shown("Level 2"));
		Assert.False(Shown("Level 1"));
		// Marker 2 is at (20, 0, 40) with a heading of 60 degrees, and the rickshaw is placed
		// exactly there.
		Assert.Equal(Find("Marker 2").transform.position, Find("Rickshaw").transform.position);
		Assert.Equal(Find("Marker 2").transform.rotation, Find("Rickshaw").transform.rotation);
	}

	[Fact]
	public void ColourPickedInTheMenuShowsOnTheGameRickshaw()
	{
		Start("Main_menu", "click Main_menu.play");
		// Each arrow click changes the texture of the menu's material, and the expected colours
		// are checked one after another.
		foreach (var (button, colour) in new[] { ("Prv1", "blue"), ("Prv2", "red"), ("Next1", "red"), ("Next2", "yellow") })
		{
			Type("click Main_menu." + button);
			Assert.Equal(colour, Scenes.materials[0].mainTexture.name);
		}
		Assert.Equal((false, false, false, true), (Shown("N1"), Shown("N2"), Shown("P1"), Shown("P2")));
		Type("click Main_menu.TukSelection", "click Main_menu.Mode1", "click Main_menu.Level 1", "wait 2");
		// The game scene's own material takes the colour picked in the menu. Yellow is the colour
		// the last arrow click left.
		Assert.Equal("yellow", Scenes.materials[1].mainTexture.name);
	}

	[Fact]
	public void TractorHitPlaysTheHornThenFails()
	{
		// The hit is sent to both the tractor and the rickshaw. After 19 frames (0.38 s) the horn
		// has already played; the "Failed" panel appears on the 20th frame, at 0.4 s.
		Game(1, "hit Tractor", "wait 0.38");
		Assert.Contains("sound: horn", output.ToString());
		Assert.False(Shown("Failed"));
		Type("wait 0.02");
		Assert.True(Shown("Failed"));
	}

	[Fact]
	public void OnlyTheFirstStrawFails()
	{
		// After four frames (0.08 s) the panel is still hidden; it shows on the fifth frame, at
		// 0.1 s.
		Game(1, "enter Straw", "wait 0.08");
		Assert.False(Shown("Failed"));
		Type("wait 0.02");
		Assert.True(Shown("Failed"));
		// The panel is hidden directly instead of through a command, so a second straw is checked
		// against a clean panel.
		Find("Failed").SetActive(false);
		Type("enter Straw", "wait 0.2");
		Assert.False(Shown("Failed"));
	}

	[Fact]
	public void OnlyThePlayerDropsThePassengers()
	{
		// With the car as the other party, nothing changes even after two seconds.
		Game(1, "enter Drop Car", "wait 2");
		Assert.False(Find("Car").GetComponent<Rigidbody>().isKinematic);
		Assert.True(Find("Rickshaw").GetComponent<RCC_CarControllerV3>().enabled);
		Assert.True(Find("Main Camera").GetComponent<Camera>().enabled);
		Assert.True(Shown("Drop"));
		// With no other party named, the rickshaw tagged Player enters. It stops at once, and the
		// dummy camera takes over from the main camera.
		Type("enter Drop");
		Assert.True(Find("Rickshaw").GetComponent<Rigidbody>().isKinematic);
		Assert.False(Find("Rickshaw").GetComponent<RCC_CarControllerV3>().enabled);
		Assert.Equal((true, false), (Find("Dummy Camera").GetComponent<Camera>().enabled, Find("Main Camera").GetComponent<Camera>().enabled));
		// At 1.98 s the walkers are still off. They start on the frame that reaches 2.0 s.
		Type("wait 1.98");
		Assert.False(Find("Drop1").GetComponent<Animator>().enabled);
		Type("wait 0.02");
		foreach (var n in new[] { "Drop1", "Drop2" })
			Assert.Equal((true, true), (Find(n).GetComponent<SWS.splineMove>().enabled, Find(n).GetComponent<Animator>().enabled));
		Assert.True(Find("DropMesh2").GetComponent<SkinnedMeshRenderer>().enabled);
		Assert.False(Shown("Seated1") || Shown("Drop"));
	}

	[Fact]
	public void BackButtonsGoBackOnePanelWithAnInterstitial()
	{
		// Every back button returns one panel, and each of the four shows interstitial 0.
		Start("Main_menu", "click Main_menu.play", "click Main_menu.TukSelection", "click Main_menu.Mode2", "click Main_menu.back4");
		Assert.Equal((true, false), (Shown("Mode"), Shown("Village")));
		Type("click Main_menu.Mode1", "click Main_menu.back3");
		Assert.Equal((true, false), (Shown("Mode"), Shown("City")));
		Type("click Main_menu.back2");
		Assert.Equal((true, false), (Shown("Rickshaw selection"), Shown("Mode")));
		Type("click Main_menu.back1");
		Assert.Equal((true, false), (Shown("Main menu"), Shown("Rickshaw selection")));
		Assert.Equal(4, Regex.Matches(output.ToString(), "interstitial 0 shown").Count);
	}

	[Fact]
	public void MoreRatePrivacyOpenTheirAddressesAndQuitEndsTheRun()
	{
		Start("Main_menu", "click Main_menu.More", "click Main_menu.Rate", "click Main_menu.Privacy", "click Main_menu.Quit");
		// The three links are opened in click order, and then "quit" is written.
		Assert.Equal("open https://store.example/dev?id=0000000000000000000\nopen https://store.example/dev?id=com.example.rickshawsim\nopen https://privacy.example/\nquit\n",
			output.ToString().ReplaceLineEndings("\n"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void NextReturnsToTheModesLevelListAndHomeToTheMainMenu()
	{
		// "Next" loads the menu with the level list of the mode that was played, City for Mode1
		// and Village for Mode2.
		Game(1, "click Game_UI.Next");
		Assert.Equal((0, true), (Engine.level, Shown("City")));
		Type("click Main_menu.back3", "click Main_menu.Mode2", "click Main_menu.Level 1", "wait 2", "click Game_UI.Next");
		Assert.Equal((0, true, false), (Engine.level, Shown("Village"), Shown("City")));
		Type("click Main_menu.Level 1", "wait 2", "click Game_UI.Home");
		Assert.Equal((0, true, false), (Engine.level, Shown("Main menu"), Shown("Village")));
	}

	[Fact]
	public void StoredClicknextOpensTheCityListOnce()
	{
		// A stored flag makes the menu open the City list instead of the main menu, and the flag
		// is reset to 0, so this happens only once.
		PlayerPrefs.SetInt("clicknext", 1);
		Start("Main_menu");
		Assert.Equal((false, true, 0), (Shown("Main menu"), Shown("City"), PlayerPrefs.GetInt("clicknext")));
	}

	[Fact]
	public void TimerCountsDownTheLevelsTimeThenFails()
	{
		// Level 3's time is 110 seconds, so one frame after the load the timer reads 01:49. At
		// 109.92 s nothing has happened yet; at 110.02 s the game fails, slows time and mutes.
		Game(3, "wait 0.02");
		Assert.Equal("01:49", Find("Timer").GetComponent<UnityEngine.UI.Text>().text);
		Type("wait 109.9");
		Assert.False(Shown("Failed"));
		Type("wait 0.1");
		Assert.Equal((true, 0.01f, 0f), (Shown("Failed"), Time.timeScale, AudioListener.volume));
	}

	[Fact]
	public void PauseResumeAndRestart()
	{
		// Pause nearly stops time and mutes the sound; Resume brings both back to 1.
		Game(1, "click Game_UI.Pause");
		Assert.Equal((true, 0.00001f, 0f), (Shown("Pause"), Time.timeScale, AudioListener.volume));
		Type("click Game_UI.Resume");
		Assert.Equal((false, 1f, 1f), (Shown("Pause"), Time.timeScale, AudioListener.volume));
		var before = Find("Rickshaw");
		Type("click Game_UI.Pause", "click Game_UI.Resart");
		Assert.Equal((1, 1f, 1f), (Engine.level, Time.timeScale, AudioListener.volume));
		// A restart reloads scene 1, which builds every object anew and resets time and volume.
		Assert.NotSame(before, Find("Rickshaw"));
	}

	/// <summary>
	/// A passenger counts as walking only when both its mover and its animator are on, as Walker
	/// creates them both off.
	/// </summary>
	static bool Walking(string name) => Find(name).GetComponent<SWS.splineMove>().enabled && Find(name).GetComponent<Animator>().enabled;
	static bool Filming(string camera) => Find(camera).GetComponent<Camera>().enabled;

	[Fact]
	public void PlayerPicksUpThePassengers()
	{
		// The car entering the zone neither starts the pickup nor hides the particle.
		Game(1, "enter Pickup Car", "wait 3");
		Assert.Equal((true, true, false), (Shown("Particle"), Shown("Pickup"), Filming("Dummy Camera")));
		Type("enter Pickup");
		Assert.Equal((true, true, false, false), (Find("Rickshaw").GetComponent<Rigidbody>().isKinematic, Filming("Dummy Camera"), Filming("Main Camera"), Shown("Particle")));
		Type("wait 3");
		Assert.Equal((true, true, false), (Walking("Pick1"), Walking("Pick2"), Shown("Pickup")));
		// The button call stands in for the event that ends the boarding and shows the fade.
		Type("click startrccafterpick.picked");
		Assert.True(Shown("Fade"));
		Type("wait 2");
		Assert.Equal((false, false, false), (Shown("Pick1"), Shown("Pick2"), Find("Rickshaw").GetComponent<Rigidbody>().isKinematic));
		Assert.Equal((true, false), (Filming("Main Camera"), Filming("Dummy Camera")));
		Assert.Equal((true, true, false), (Shown("Seated1"), Shown("Seated2"), Shown("Fade")));
	}

	[Fact]
	public void LevelCompleteScoresUnlocksShowsAnAdThenThePanel()
	{
		// Completing level 4 stores 200 and unlocks 4 and shows an ad at once. The "Complete"
		// panel follows at 2.0 s, with time slowed to 0.1.
		Game(4, "click LevelComplete.LevelCmplte");
		Assert.Equal((200, 4), (PlayerPrefs.GetInt("Secore"), PlayerPrefs.GetInt("Unlock")));
		Assert.Contains("interstitial 0 shown", output.ToString());
		Type("wait 1.98");
		Assert.False(Shown("Complete"));
		Type("wait 0.02");
		Assert.Equal((true, 0.1f), (Shown("Complete"), Time.timeScale));
	}

	[Fact]
	public void NoAdWhenAdsAreRemovedAndNoUnlockOutsideLevels1To20()
	{
		// remove_ads blocks the ad. With level 21 stored, the score is still set but Unlock stays
		// missing, which reads as 0.
		Game(1);
		PlayerPrefs.SetInt("remove_ads", 1);
		PlayerPrefs.SetInt("Levels", 21);
		Type("click LevelComplete.LevelCmplte");
		Assert.Equal((200, 0), (PlayerPrefs.GetInt("Secore"), PlayerPrefs.GetInt("Unlock")));
		Assert.DoesNotContain("interstitial", output.ToString());
	}

	[Fact]
	public void CarPausesWhileThePlayerIsInItsZone()
	{
		// Only the player pauses the car: the tractor's entry does nothing, while the player's
		// exit resumes the car.
		Game(1, "enter CarZone Tractor");
		var car = Find("Car").GetComponent<SWS.splineMove>();
		Assert.False(car.paused);
		Type("enter CarZone");
		Assert.True(car.paused);
		Type("exit CarZone");
		Assert.False(car.paused);
	}

	[Fact]
	public void WheelsTurnEightDegreesAFrame()
	{
		// Two frames give 16 degrees about X, that is 8 degrees per frame.
		Game(1, "wait 0.04");
		Assert.Equal(16, Find("Wheel1").transform.rotation.eulerAngles.x, 2);
		Assert.Equal(16, Find("Wheel2").transform.rotation.eulerAngles.x, 2);
	}

	[Fact]
	public void HintTypesOneMoreLetterEachDelay()
	{
		// The hint starts empty, shows one letter at 0.1 s, and all 22 characters by 2.2 s.
		Game(1);
		var hint = Find("Hint").GetComponent<UnityEngine.UI.Text>();
		Assert.Equal("", hint.text);
		Type("wait 0.1");
		Assert.Equal("P", hint.text);
		Type("wait 2.1");
		Assert.Equal("Pick up the passengers", hint.text);
	}

	[Fact]
	public void MyMenuLoadsTheLevelPickedOnItsMarker()
	{
		Start("My_menu", "click My_menu.Play", "click My_menu.Back");
		Assert.Equal((true, false), (Shown("Main menu"), Shown("Level selection")));
		// The load comes at 2.0 s, and level 8 does not show the road barriers.
		Type("click My_menu.Play", "click My_menu.level8", "wait 1.98");
		Assert.Equal((8, 0, true), (My_menu.levelno, Engine.level, Shown("Loading")));
		Type("wait 0.02");
		Assert.Equal((1, true, false), (Engine.level, Shown("Level 8"), Shown("Road barrier 1")));
		Assert.Equal(Find("Marker 8").transform.position, Find("Player").transform.position);
		Assert.Equal(Find("Marker 8").transform.rotation, Find("Player").transform.rotation);
	}

	[Fact]
	public void SplashLoadsTheGameSceneUnchangedAndPrivacyOpens()
	{
		// Without a picked level, loading from the splash shows no level or barrier, and the
		// player stays at the origin. The load happens at 3.0 s, not at 2.98 s.
		Start("My_menu", "click FirstScene.Privacy", "click FirstScene.load", "wait 2.98");
		Assert.Contains("open https://privacy.example", output.ToString());
		Assert.Equal((0, true), (Engine.level, Shown("Splash")));
		Type("wait 0.02");
		Assert.Equal(1, Engine.level);
		Assert.DoesNotContain(Engine.objects, o => o.activeSelf && (o.name.StartsWith("Level") || o.name.StartsWith("Road")));
		Assert.Equal(new Vector3(), Find("Player").transform.position);
	}

	[Fact]
	public void LevelTenAlsoShowsTheRoadBarriers()
	{
		// Setting the static directly, after the constructor has reset it, acts as a level-10 pick
		// from an earlier menu visit.
		My_menu.levelno = 10;
		Start("My_menu", "click FirstScene.load", "wait 3");
		Assert.Equal((true, true, true), (Shown("Level 10"), Shown("Road barrier 1"), Shown("Road barrier 2")));
		Assert.Equal(Find("Marker 10").transform.position, Find("Player").transform.position);
	}
}
