// A plain stand-in for the Unity engine, written from the scripts' calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
	}

	public record Transform
	{
		public Transform parent;
		public Vector3 localPosition, localScale;
		Vector3 origin => parent?.position ?? default;
		public Vector3 position { get => origin + localPosition; set => localPosition = value - origin; }
	}

	public class Object
	{
		/// <summary>
		/// Removes the object and its children at once; Unity defers destruction to the end of the
		/// frame.
		/// </summary>
		public static void Destroy(GameObject o)
		{
			Engine.scene.Remove(o);
			o.children.ForEach(Destroy);
		}

		public static GameObject Instantiate(GameObject o, GameObject parent = null)
		{
			var copy = new GameObject(parent) { tag = o.tag, transform = o.transform with { parent = parent?.transform } };
			o.components.ForEach(c => copy.Add(c.Clone()));
			o.children.ForEach(c => Instantiate(c, copy));
			return copy;
		}

		public static T FindObjectOfType<T>() => Engine.Active.OfType<T>().FirstOrDefault();
	}

	public class GameObject
	{
		public string tag;
		public bool active = true;
		public Transform transform = new();
		public List<Component> components = new();
		public List<GameObject> children = new();

		public GameObject(GameObject parent = null)
		{
			Engine.scene.Add(this);
			parent?.children.Add(this);
			transform.parent = parent?.transform;
		}

		public void SetActive(bool value) => active = value;

		public T Add<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		internal Component Clone() => (Component)MemberwiseClone();
	}

	public class MonoBehaviour : Component
	{
		public bool enabled = true;
		public void Invoke(string name, float delay) => Engine.pending.Add((Time.time + delay, () => Engine.Send(new[] { this }, name)));
	}

	public enum ForceMode { VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public void AddForce(float x, float y, float z, ForceMode mode) => velocity += new Vector3(x, y, z);
	}

	public class Collider : Component { public bool isTrigger; }

	public class Collision { public Collider collider; }

	public static class Time { public const float deltaTime = 0.02f; public static float time; }

	public static class Input { public static bool GetKeyDown(string key) => Engine.keys.Contains(key); }

	public static class Random { public static int Range(int min, int max) => Engine.random.Next(min, max); }

	public class SerializeField : Attribute { }

	public static class Engine
	{
		public static List<GameObject> scene = new();
		internal static List<(float at, Action call)> pending = new();
		internal static string[] keys;
		internal static System.Random random = new(1);
		static List<(Collider, Collider)> touching = new();

		internal static IEnumerable<Component> Active => scene.Where(o => o.active).SelectMany(o => o.components);

		internal static void Send(IEnumerable<Component> to, string name, params object[] args) =>
			to.OfType<MonoBehaviour>().Where(b => b.enabled).ToList().ForEach(b =>
				b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, args));

		/// <summary>
		/// Each call runs FixedUpdate exactly once, moves bodies without gravity, and zeroes a
		/// body's velocity on a solid hit; Unity runs physics on its own fixed step, applies
		/// gravity by default and resolves contacts instead.
		/// </summary>
		public static void Frame(params string[] keysDown)
		{
			keys = keysDown;
			Time.time += Time.deltaTime;
			Send(Active, "FixedUpdate");
			foreach (var body in Active.OfType<Rigidbody>())
				body.transform.position += body.velocity * Time.deltaTime;
			var colliders = Active.OfType<Collider>().ToList();
			// Boxes of localScale: touching is not overlapping.
			var overlaps = (from a in colliders
				from b in colliders
				let d = a.transform.position - b.transform.position
				let s = a.transform.localScale + b.transform.localScale
				where a != b && Math.Abs(d.x) * 2 < s.x && Math.Abs(d.y) * 2 < s.y && Math.Abs(d.z) * 2 < s.z
				select (a, b)).ToList();
			foreach (var (a, b) in overlaps.Except(touching))
				if (a.isTrigger || b.isTrigger)
					Send(a.gameObject.components, "OnTriggerEnter", b);
				else
				{
					a.gameObject.components.OfType<Rigidbody>().ToList().ForEach(body => body.velocity = default);
					Send(a.gameObject.components, "OnCollisionEnter", new Collision { collider = b });
				}
			touching = overlaps;
			Send(Active, "Update");
			pending.Where(p => p.at <= Time.time).ToList().ForEach(p => { pending.Remove(p); p.call(); });
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
	public struct Scene { public string name; }

	public static class SceneManager
	{
		static Scene active;
		public static Scene GetActiveScene() => active;

		public static void LoadScene(string name)
		{
			Engine.scene.Clear();
			Engine.pending.Clear();
			active.name = name;
			Program.Build();
			// Start reaches only objects present at load; Unity also calls Start on objects
			// created later, before their first Update.
			Engine.Send(Engine.Active, "Start");
		}
	}
}
