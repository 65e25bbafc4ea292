// Stand-in for the Unity engine's own part: scenes by build index, the frame loop (Start, Update,
// Invoke, coroutines) and scaled time. Not Unity: only what the game's scripts rely on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Builders of the scenes by build index; the host registers them.</summary>
		public static Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		public static List<GameObject> objects = new List<GameObject>();
		public static int level;
		public static bool quit;
		internal static int next = -1;
		static double now;
		static List<(MonoBehaviour mb, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
		internal static List<Routine> routines = new List<Routine>();

		internal class Routine { public MonoBehaviour owner; public IEnumerator it; public double due; }

		public static void Load(int n)
		{
			next = -1;
			objects = new List<GameObject>();
			invokes.Clear();
			routines.Clear();
			level = n;
			scenes[n]();
			Starts();
		}

		/// <summary>Ends the current frame: a load that was asked for happens now.</summary>
		public static void EndFrame()
		{
			if (next >= 0)
				Load(next);
		}

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			Starts();
			foreach (var b in Behaviours())
				Call(b, "Update");
			foreach (var i in invokes.Where(i => i.due <= now + 1e-6).ToList())
			{
				invokes.Remove(i);
				Call(i.mb, i.method);
			}
			foreach (var r in routines.Where(r => r.due <= now + 1e-6).ToList())
				if (routines.Contains(r))
					Step(r);
			EndFrame();
		}

		static List<MonoBehaviour> Behaviours() =>
			objects.Where(o => o.activeSelf).SelectMany(o => o.comps.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

		static void Starts()
		{
			foreach (var b in Behaviours().Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Start");
			}
		}

		internal static void Invoke(MonoBehaviour mb, string method, float time) => invokes.Add((mb, method, now + time));

		internal static void Step(Routine r)
		{
			if (!r.it.MoveNext())
				routines.Remove(r);
			else
				r.due = now + ((r.it.Current as WaitForSeconds)?.seconds ?? 0);
		}

		/// <summary>Calls a method by name, public or not, as Unity finds its messages; an exception is logged, as Unity does.</summary>
		public static bool Call(object target, string name, params object[] args)
		{
			var m = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
				.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
			try { m?.Invoke(target, args); }
			catch (TargetInvocationException e) { Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
			return m != null;
		}
	}
}
