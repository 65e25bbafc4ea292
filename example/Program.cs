// The start: a console host doing Unity's part. It builds the scenes of the build named on the command
// line (Scenes.cs), then plays them from typed commands, one a line, until Quit or the end of input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	public static void Start(string build)
	{
		Scenes.Register(build);
		Engine.Load(0);
	}

	static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : "Main_menu");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		if (words[0] == "click" && words.Length > 1)
			Click(words[1], words.Length > 2 && int.TryParse(words[2], out var n) ? new object[] { n } : new object[0]);
		else if ((words[0] == "enter" || words[0] == "exit" || words[0] == "hit") && words.Length > 1)
			Touch(words[0], words[1], words.Length > 2 ? Find(words[2]) : GameObject.FindGameObjectWithTag("Player"));
		else if (words[0] == "wait" && words.Length > 1 && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
			for (int i = 0; i < Math.Round(seconds * 50) && !Engine.quit; i++)
				Engine.Frame(0.02f);
		else if (words[0] == "show")
			Show();
		else
			Console.WriteLine("unknown command: " + line);
		Engine.EndFrame();
	}

	static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

	/// <summary>A button or an inspector event: the public method of the scene's component of that type.</summary>
	static void Click(string target, object[] args)
	{
		var parts = target.Split('.');
		var c = Engine.objects.SelectMany(o => o.components).FirstOrDefault(c => c.GetType().Name == parts[0]);
		if (parts.Length != 2 || c == null || !Engine.Call(c, parts[1], args))
			Console.WriteLine("no such button: " + target);
	}

	/// <summary>Physics messages, sent to the scripts of both objects, each with the other's part.</summary>
	static void Touch(string kind, string name, GameObject other)
	{
		var o = Find(name);
		if (o == null || other == null)
			Console.WriteLine("no such object: " + name);
		else if (kind == "hit")
		{
			o.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
			other.SendMessage("OnCollisionEnter", new Collision { gameObject = o });
		}
		else
		{
			var message = kind == "enter" ? "OnTriggerEnter" : "OnTriggerExit";
			o.SendMessage(message, other.GetComponent<Collider>());
			other.SendMessage(message, o.GetComponent<Collider>());
		}
	}

	static void Show()
	{
		Console.WriteLine($"scene {Engine.level}, timeScale {Time.timeScale}, volume {AudioListener.volume}");
		Console.WriteLine("saved: " + string.Join(", ", PlayerPrefs.saved.Select(p => p.Key + " " + p.Value)));
		foreach (var m in Scenes.materials)
			Console.WriteLine($"material {m.name}: {m.mainTexture?.name}");
		foreach (var o in Engine.objects.Where(o => o.activeSelf))
			Console.WriteLine($"{o.name} at {o.transform.position} heading {o.transform.rotation.eulerAngles}: " + string.Join(", ", o.components.Select(State)));
	}

	static string On(bool enabled) => enabled ? " on" : " off";

	static string State(Component c) => c switch
	{
		UnityEngine.UI.Text t => $"Text \"{t.text}\"",
		Rigidbody r => "Rigidbody" + (r.isKinematic ? " kinematic" : ""),
		SWS.splineMove s => "splineMove" + On(s.enabled) + (s.paused ? " paused" : ""),
		Behaviour b => b.GetType().Name + On(b.enabled),
		SkinnedMeshRenderer m => "SkinnedMeshRenderer" + On(m.enabled),
		_ => c.GetType().Name
	};
}
