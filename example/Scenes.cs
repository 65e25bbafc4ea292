// The inspector's wiring in code: the scenes of the two builds, Main_menu and My_menu, with every
// field that a script reads set.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Shared by both scenes of a build. The menu's Main_menu.tuk is materials[0] and the game's
	/// Game_UI.truck is materials[1], so a colour set on either survives a scene load. Nothing
	/// rebuilds them between loads.
	/// </summary>
	public static Material[] materials;
	static Texture red, yellow, blue;

	/// <summary>Registers the scenes of a build; materials and textures live on across its loads.</summary>
	public static void Register(string build)
	{
		// Register runs on each Host.Start, so every run in one process gets fresh textures and
		// materials, and no colour is carried over from a previous run.
		red = new Texture { name = "red" };
		yellow = new Texture { name = "yellow" };
		blue = new Texture { name = "blue" };
		materials = new[] { new Material { name = "tuk", mainTexture = red }, new Material { name = "game rickshaw", mainTexture = red } };
		// Build index 0 is the menu scene and index 1 the game scene. Engine.Load calls the chosen
		// builder, whose objects join Engine.objects through the GameObject constructor.
		Engine.scenes[0] = build == "My_menu" ? MyMenu : MainMenu;
		Engine.scenes[1] = build == "My_menu" ? MyGameplay : Game;
	}

	/// <summary>
	/// The object is added to Engine.objects when it is constructed, so it belongs to the scene now
	/// being built, hidden or not.
	/// </summary>
	static GameObject Obj(string name, bool active = true, string tag = "Untagged")
	{
		var o = new GameObject(name) { tag = tag };
		o.SetActive(active);
		return o;
	}

	/// <summary>
	/// Creates an object holding one component of type T and returns the component, not the object.
	/// </summary>
	static T Add<T>(string name, bool active = true, string tag = "Untagged") where T : Component, new() => Obj(name, active, tag).AddComponent<T>();

	/// <summary>
	/// Example: Marker(2) sits at (20, 0, 40) and is turned 60 degrees about Y. The tests compare
	/// the placed player's position and rotation with these values.
	/// </summary>
	static GameObject Marker(int i)
	{
		var o = Obj("Marker " + i);
		o.transform.position = new Vector3(10 * i, 0, 20 * i);
		o.transform.rotation = Quaternion.Euler(0, 30 * i, 0);
		return o;
	}

	/// <summary>
	/// Both the mover and the animator start disabled, so a walker stays still until a script turns
	/// both on. No field refers to walkers; they are linked only by their tag.
	/// </summary>
	static void Walker(string name, string tag)
	{
		var o = Obj(name, tag: tag);
		o.AddComponent<SWS.splineMove>().enabled = false;
		o.AddComponent<Animator>().enabled = false;
	}

	static void MainMenu()
	{
		// Of the panels and arrows, only "Main menu" and N1 start shown; the menu script shows the
		// others.
		var m = Add<Main_menu>("Main_menu");
		m.tuk = materials[0];
		(m.red, m.yellow, m.blue, m.True) = (red, yellow, blue, true);
		m.Mainmenu = Obj("Main menu");
		m.tukselection = Obj("Rickshaw selection", false);
		m.mode = Obj("Mode", false);
		m.City = Obj("City", false);
		m.village = Obj("Village", false);
		m.loading = Obj("Loading", false);
		(m.N1, m.N2, m.P1, m.P2) = (Obj("N1"), Obj("N2", false), Obj("P1", false), Obj("P2", false));
	}

	static void Game()
	{
		// A single panel is shared by trafficControl, obect_failed, TimerGame and Game_UI, so
		// whichever of them shows it, the same "Failed" object appears.
		var failed = Obj("Failed", false);
		// The host's enter, exit and hit commands use the active object tagged "Player" as the
		// other party when none is named, and here that is this rickshaw.
		var rickshaw = Obj("Rickshaw", tag: "Player");
		rickshaw.AddComponent<Collider>();
		rickshaw.AddComponent<Rigidbody>();
		rickshaw.AddComponent<RCC_CarControllerV3>();
		var traffic = rickshaw.AddComponent<trafficControl>();
		traffic.hornSoundPlayer = rickshaw.AddComponent<AudioSource>();
		traffic.hornSound = new AudioClip { name = "horn" };
		traffic.levelfaild = failed;
		rickshaw.AddComponent<obect_failed>().levelfaild = failed;
		Add<Tyer_script>("Wheel1");
		Add<Tyer_script>("Wheel2");
		Add<Camera>("Main Camera", tag: "MainCamera");
		Add<Camera>("Dummy Camera", tag: "dummycam").enabled = false;

		var levels = Add<LEVEL_Manger>("LEVEL_Manger");
		// Both arrays are indexed 0 to 9 for levels 1 to 10: Level[0] is "Level 1" and Refrence[0]
		// is Marker(1).
		levels.Level = Enumerable.Range(1, 10).Select(i => Obj("Level " + i, false)).ToArray();
		levels.Refrence = Enumerable.Range(1, 10).Select(Marker).ToArray();
		levels.tuk = rickshaw;

		var timer = Obj("Timer");
		var timerGame = timer.AddComponent<SWS.TimerGame>();
		timerGame.TimerText = timer.AddComponent<Text>();
		// Time per index is 90 + 10·i seconds, so index 2 gets 110 seconds.
		timerGame.LevelTime = Enumerable.Range(0, 10).Select(i => 90f + 10 * i).ToArray();
		timerGame.Faild_penal1 = failed;

		var ui = Add<Game_UI>("Game_UI");
		(ui.Faild_penal, ui.Pause_penal, ui.endpanal) = (failed, Obj("Pause", false), Obj("Complete", false));
		(ui.truck, ui.red, ui.blue, ui.White) = (materials[1], red, yellow, blue);
		// This is the same "Complete" panel that Game_UI holds as endpanal.
		Add<LevelComplete>("LevelComplete").complete = ui.endpanal;

		var pickup = Add<Collider>("Pickup").gameObject;
		pickup.AddComponent<SWS.pickpassanger>().partical = Obj("Particle");
		Walker("Pick1", "pickpassangers");
		Walker("Pick2", "pickpassangers");
		// The same two seated objects go to both startrccafterpick and droppassangers, so picking
		// up and dropping off show and hide the same objects.
		var seated = new[] { Obj("Seated1", false), Obj("Seated2", false) };
		var picked = Add<startrccafterpick>("startrccafterpick");
		(picked.fade, picked.models) = (Obj("Fade", false), seated);

		var drop = Add<Collider>("Drop").gameObject.AddComponent<SWS.droppassangers>();
		(drop.Bus, drop.models) = (rickshaw, seated);
		Walker("Drop1", "droppassanger");
		Walker("Drop2", "droppassanger");
		Add<SkinnedMeshRenderer>("DropMesh1", tag: "dropmesh").enabled = false;
		Add<SkinnedMeshRenderer>("DropMesh2", tag: "dropmesh").enabled = false;

		// Unlike the walkers, the car's mover starts enabled. The car is also what the CarZone
		// script is given to pause and resume.
		var car = Add<Collider>("Car").gameObject;
		car.AddComponent<Rigidbody>();
		car.AddComponent<SWS.splineMove>();
		Add<Collider>("CarZone").gameObject.AddComponent<SWS.Avoidtricff1>().car = car;
		// These two carry no script of their own. They are tagged objects that the rickshaw's
		// scripts react to when a command names them.
		Add<Collider>("Tractor", tag: "tractor");
		Add<Collider>("Straw", tag: "Straw");

		var hint = Obj("Hint");
		hint.AddComponent<Text>();
		hint.AddComponent<TyperWritter>().fullText = "Pick up the passengers";
	}

	static void MyMenu()
	{
		var m = Add<My_menu>("My_menu");
		(m.Mainmenu, m.levelselection, m.loading) = (Obj("Main menu"), Obj("Level selection", false), Obj("Loading", false));
		Add<FirstScene>("FirstScene").splace = Obj("Splash", false);
	}

	static void MyGameplay()
	{
		var g = Add<My_Gameply>("My_Gameply");
		g.player = Obj("Player", tag: "Player");
		for (int i = 1; i <= 10; i++)
		{
			// GetField without binding flags finds only public fields. My_Gameply therefore needs
			// public fields level1 to level10 and levelposition1 to levelposition10; if one is
			// missing, GetField returns null and SetValue throws.
			typeof(My_Gameply).GetField("level" + i).SetValue(g, Obj("Level " + i, false));
			typeof(My_Gameply).GetField("levelposition" + i).SetValue(g, Marker(i));
		}
		(g.RoadBarrier1, g.RoadBarrier2) = (Obj("Road barrier 1", false), Obj("Road barrier 2", false));
	}
}
