// Stand-in for Unity's objects and components: only the members the game's scripts and the example
// host call. Nothing is drawn; the host prints the state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object { public string name; }
	public class Texture : Object { }
	public class Material : Object { public Texture mainTexture; }
	public class AudioClip : Object { }

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> comps = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeSelf => active;
		public IEnumerable<Component> components => comps;

		public void SetActive(bool value)
		{
			active = value;
			if (!value)
				Engine.routines.RemoveAll(r => r.owner.gameObject == this);
		}

		public T GetComponent<T>() => comps.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			comps.Add(c);
			return c;
		}

		/// <summary>
		/// Unlike Unity, a message that no script takes is dropped without an error, and an
		/// inactive object still receives it.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (var b in comps.OfType<MonoBehaviour>().ToList())
				Engine.Call(b, methodName, value);
		}

		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		/// <summary>
		/// In this stub a tag that is not defined simply finds nothing, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.active && o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);

		public void StartCoroutine(IEnumerator routine)
		{
			var r = new Engine.Routine { owner = this, it = routine };
			Engine.routines.Add(r);
			Engine.Step(r);
		}

		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public void Rotate(float x, float y, float z) => rotation = rotation * Quaternion.Euler(x, y, z);
	}

	public class Collider : Component { }
	public class Collision { public GameObject gameObject; }
	public class Rigidbody : Component { public bool isKinematic; }
	public class Camera : Behaviour { }
	public class Animator : Behaviour { }
	public class SkinnedMeshRenderer : Component { public bool enabled = true; }

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// The volume scale is ignored and nothing is played; only the clip's name is written out.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale) => Console.WriteLine("sound: " + clip.name);
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour { public string text = ""; }
}
