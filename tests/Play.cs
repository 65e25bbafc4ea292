using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example as a user would: a fresh run of a build, then typed commands. The engine's and the
/// game's statics outlive a run in one process, so each test starts them as a new process would.
/// </summary>
public abstract class Play
{
	protected StringWriter output = new StringWriter();

	protected Play()
	{
		Console.SetOut(output);
		(Time.timeScale, AudioListener.volume, Engine.quit) = (1, 1, false);
		PlayerPrefs.DeleteAll();
		(Main_menu.levelnum, Main_menu.modenum, Main_menu.colornum, Game_UI.clicknext, My_menu.levelno) = (0, 0, 0, 0, 0);
	}

	protected void Start(string build, params string[] commands)
	{
		Host.Start(build);
		Type(commands);
	}

	protected void Type(params string[] commands)
	{
		foreach (var c in commands)
			Host.Run(c);
	}

	/// <summary>The menu path to a level, and the two seconds of loading.</summary>
	protected void Game(int level, params string[] commands)
	{
		Start("Main_menu", "click Main_menu.play", "click Main_menu.TukSelection", "click Main_menu.Mode1", "click Main_menu.Level " + level, "wait 2");
		Type(commands);
	}

	protected static GameObject Find(string name) => Engine.objects.First(o => o.name == name);
	protected static bool Shown(string name) => Find(name).activeSelf;
}
