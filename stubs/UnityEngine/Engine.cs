// Stand-in for the Unity engine's player loop (no renderer, audio or physics engine). The host
// registers scenes by name, loads one, and runs frames of 0.02 s with the clicks, keys and holds
// it sets here; what the scripts draw, play and print reaches it through GUI.Drawn and Output.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 0.02f;
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static Action<string> Output = Console.WriteLine;
		public static bool Held, HasQuit;
		public static KeyCode? Key;
		public static Vector2? Click;

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static string pending;
		internal static double clock;
		static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

		/// <summary>A GameObject kept out of the scene, for Instantiate to copy.</summary>
		public static GameObject Prefab(string name)
		{
			var prefab = new GameObject(name);
			scene.Remove(prefab);
			prefab.inScene = false;
			return prefab;
		}

		/// <summary>Destroys the current scene's objects and builds the named one at once.</summary>
		public static void Load(string name)
		{
			pending = null;
			foreach (var g in scene.ToList()) Remove(g);
			Application.loadedLevelName = name;
			GUI.Drawn.Clear();
			Output("scene " + name);
			Scenes[name]();
		}

		public static void Frame()
		{
			Time.deltaTime = Step * Time.timeScale;
			clock += Time.deltaTime;
			foreach (var b in Behaviours(false)) { b.started = true; b.Send("Start"); }
			if (Time.timeScale > 0) Each("FixedUpdate");
			Collide();
			foreach (var b in Behaviours(true)) b.RunTimers();
			Each("Update");
			GUI.Drawn.Clear();
			Each("OnGUI");
			Click = null;
			Key = null;
			foreach (var g in scene.Where(g => g.dieAt <= clock).ToList()) Remove(g);
			if (pending != null) Load(pending);
		}

		static List<MonoBehaviour> Behaviours(bool started) =>
			scene.SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.started == started).ToList();

		static void Each(string message)
		{
			foreach (var b in Behaviours(true)) b.Send(message);
		}

		internal static void Remove(GameObject g)
		{
			if (!scene.Remove(g)) return;
			foreach (var child in g.transform.children.ToList()) Remove(child.gameObject);
			foreach (var c in g.components)
			{
				c.destroyed = true;
				(c as MonoBehaviour)?.Send("OnDestroy");
			}
			g.destroyed = true;
		}

		// Boxes that start to overlap each get OnCollisionEnter2D with the other's GameObject; only
		// pairs where one side has a script that listens are measured.
		static void Collide()
		{
			var boxes = Object.FindObjectsOfType<BoxCollider2D>();
			var listens = boxes.Select(b => b.gameObject.components.OfType<MonoBehaviour>().Any(m => m.Has("OnCollisionEnter2D"))).ToArray();
			var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			for (int i = 0; i < boxes.Length; i++)
				for (int j = i + 1; j < boxes.Length; j++)
				{
					var pair = (boxes[i], boxes[j]);
					if ((listens[i] || listens[j]) && Overlap(boxes[i], boxes[j]) && now.Add(pair) && !touching.Contains(pair))
					{
						Hit(boxes[i], boxes[j]);
						Hit(boxes[j], boxes[i]);
					}
				}
			touching = now;
		}

		static bool Overlap(BoxCollider2D a, BoxCollider2D b)
		{
			Vector3 d = a.transform.position - b.transform.position;
			return Math.Abs(d.x) * 2 < a.size.x + b.size.x && Math.Abs(d.y) * 2 < a.size.y + b.size.y;
		}

		static void Hit(BoxCollider2D self, BoxCollider2D other)
		{
			foreach (var m in self.gameObject.components.OfType<MonoBehaviour>().ToList())
				m.Send("OnCollisionEnter2D", new Collision2D { gameObject = other.gameObject });
		}
	}
}
