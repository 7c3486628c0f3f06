// Stand-in for the Unity engine's scripting API (UnityEngine): only the members the scripts call.
// No rendering, no physics simulation: Engine.cs runs the frames and reports the collisions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		// As in the engine, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other && this == other;
		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object obj) => Engine.Destroy(obj);
		public static void DontDestroyOnLoad(Object target) => Engine.Root(target).keep = true;

		// Copies the object's name, tag, active state and place; not its components or children.
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var source = original as GameObject;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.SetActive(source.activeSelf);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy as T;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
		public static void print(object message) => Debug.Log(message);
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			if (component is MonoBehaviour behaviour)
				Engine.behaviours.Add(behaviour);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		public void SetActive(bool value)
		{
			active = value;
			if (!value)
				Engine.coroutines.RemoveAll(c => !c.owner.gameObject.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		/// <summary>
		/// Any tag is accepted here, an unknown one giving an empty array; Unity throws for a tag
		/// not defined in the project.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) =>
			Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		public Transform parent { get; private set; }
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		/// <summary>
		/// Angles add without wrapping, unlike Unity, which reports eulerAngles between 0 and 360.
		/// </summary>
		public void Rotate(float xAngle, float yAngle, float zAngle) =>
			rotation.eulerAngles = rotation.eulerAngles + new Vector3(xAngle, yAngle, zAngle);
		public Transform GetChild(int index) => children[index];
		public void SetParent(Transform newParent)
		{
			parent?.children.Remove(this);
			parent = newParent;
			newParent?.children.Add(this);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 back => new Vector3(0, 0, -1);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + -b;
		public Vector3 normalized
		{
			get
			{
				float length = (float)Math.Sqrt(x * x + y * y + z * z);
				return length > 1e-5f ? this * (1 / length) : new Vector3(0, 0, 0);
			}
		}
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	// Kept as Euler angles: nothing here needs the quaternion maths.
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion identity => new Quaternion();
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Material { public Color color; }
	public class Renderer : Component { public Material material { get; } = new Material(); }
	public class Collider : Behaviour { }
	public class AudioSource : Behaviour { }
	public class Sprite : Object { }

	public class Rigidbody : Component
	{
		Vector3 force;
		/// <summary>
		/// Forces only add up, never moving the body or being cleared; Unity applies them at the
		/// next physics step.
		/// </summary>
		public void AddForce(Vector3 f) => force = force + f;
		public Vector3 GetAccumulatedForce() => force;
	}

	public class Collision
	{
		public GameObject gameObject { get; }
		public Transform transform => gameObject.transform;
		public Collision(GameObject other) { gameObject = other; }
	}

	// Keeps the state it was told to play; there is no animation.
	public class Animator : Behaviour
	{
		public string state { get; private set; }
		public void Play(string stateName) => state = stateName;
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeAt;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	public static class Time
	{
		internal static double time;
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Random
	{
		internal static System.Random generator = new System.Random();
		public static void InitState(int seed) => generator = new System.Random(seed);
		public static int Range(int minInclusive, int maxExclusive) =>
			maxExclusive <= minInclusive ? minInclusive : generator.Next(minInclusive, maxExclusive);
		public static float Range(float minInclusive, float maxInclusive) =>
			minInclusive + (float)generator.NextDouble() * (maxInclusive - minInclusive);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		// True only on the frame a hold begins.
		public static bool GetKeyDown(KeyCode key) => Engine.heldKeys.Contains(key) && !Engine.lastKeys.Contains(key);
	}

	public static class Application
	{
		public static void Quit() => Engine.QuitRequested = true;
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
		public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(index);
	}

	public static class AudioListener
	{
		public static bool pause;
	}
}
