// Stand-in for the Unity engine's objects and components: only the members the game's scripts
// and the example use. Messages (Awake, Start, Update, ...) are found by name, as Unity does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) =>
			(ReferenceEquals(a, null) || a.destroyed) && (ReferenceEquals(b, null) || b.destroyed) || ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => ReferenceEquals(this, other);
		public override int GetHashCode() => base.GetHashCode();

		public static Object Instantiate(Object original) => Copy(original, null);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Copy(original, position);

		/// <summary>Removes a GameObject at the end of the frame, or after t seconds of game time.</summary>
		public static void Destroy(Object obj, float t = 0f) => ((GameObject)obj).dieAt = Engine.clock + t;

		public static T[] FindObjectsOfType<T>() where T : Object =>
			Engine.scene.SelectMany(g => g.components).OfType<T>().ToArray();

		// Copies the prefab with its components' field values and its children into the scene; a
		// component given stands for its GameObject, and its copy is returned.
		static Object Copy(Object original, Vector3? position)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var copy = Clone(source, null, position);
			return original is Component c ? copy.components[source.components.IndexOf(c)] : copy;
		}

		static GameObject Clone(GameObject source, Transform parent, Vector3? position)
		{
			var g = new GameObject(source.name);
			g.transform.parent = parent;
			g.transform.local = source.transform.local;
			if (position != null) g.transform.position = position.Value;
			foreach (var c in source.components.Skip(1))
			{
				var k = g.Add((Component)c.MemberwiseClone());
				if (k is MonoBehaviour m) m.timers = new List<MonoBehaviour.Timer>();
			}
			foreach (var child in source.transform.children) Clone(child.gameObject, g.transform, null);
			foreach (var m in g.components.OfType<MonoBehaviour>()) m.Send("Awake");
			return g;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene = true;
		internal double dieAt = double.MaxValue;
		public Transform transform { get; }

		/// <summary>Joins the current scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = Add(new Transform());
			Engine.scene.Add(this);
		}

		/// <summary>Awake runs at once for an object in the scene; Start before its first Update.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var c = Add(new T());
			if (inScene) (c as MonoBehaviour)?.Send("Awake");
			return c;
		}

		internal T Add<T>(T c) where T : Component
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => GetComponent<Renderer>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal class Timer { public string method; public double next; public float rate; }
		internal List<Timer> timers = new List<Timer>();
		internal bool started;
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Calls the method after time seconds, then every repeatRate seconds, of game time.</summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			timers.Add(new Timer { method = methodName, next = Engine.clock + time, rate = repeatRate });

		public static void print(object message) => Engine.Output(message?.ToString());

		// A rate of 0 fires once a frame.
		internal void RunTimers()
		{
			foreach (var t in timers.ToList())
				while (t.next <= Engine.clock)
				{
					Send(t.method);
					t.next += t.rate;
					if (t.rate <= 0) break;
				}
		}

		MethodInfo Method(string message)
		{
			var key = (GetType(), message);
			if (!messages.TryGetValue(key, out var m))
				messages[key] = m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m;
		}

		internal bool Has(string message) => Method(message) != null;

		internal void Send(string message, params object[] args) => Method(message)?.Invoke(this, args);
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 local;

		/// <summary>Keeps the world position when set, as Unity does.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 p = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
			}
		}

		public Vector3 position
		{
			get => parentTransform == null ? local : parentTransform.position + local;
			set => local = parentTransform == null ? value : value - parentTransform.position;
		}

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public void Translate(Vector3 translation) => local = local + translation;
	}

	/// <summary>No drawing: a box of the given size centred on the object.</summary>
	public class Renderer : Component
	{
		public Vector3 size = new Vector3(1, 1);
		public Bounds bounds => new Bounds(transform.position, size);
	}

	/// <summary>Orthographic, looking along z; its aspect is the screen's.</summary>
	public class Camera : Component
	{
		static Camera current;
		public float orthographicSize = 5f;
		public static Camera main => current != null ? current : (current = FindObjectsOfType<Camera>().FirstOrDefault());
	}

	public class BoxCollider2D : Component
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class ParticleSystem : Component
	{
		public float startLifetime = 1f;
	}

	/// <summary>No audio device: a clip played is printed by name.</summary>
	public class AudioSource : Component
	{
		public bool mute;
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Engine.Output("sound " + clip.name);
	}

	public class GUIText : Component
	{
		public string text;
		public int fontSize;
	}

	public class AudioClip : Object { }

	public class Texture : Object { }

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle(), label = new GUIStyle(), box = new GUIStyle();
	}
}
