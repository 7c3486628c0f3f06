// Stand-in for the engine's own loop, which the scripts never call: the build list, the frames
// (Awake, Start, Update, coroutines, then a scene load asked for during the frame), collisions and
// held keys. The start (example/) and the tests use only these calls: AddScene, Load, Frame,
// Collide, HoldKey, Objects, QuitRequested and Reset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> lastKeys = new HashSet<KeyCode>();
		internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		internal static int? pendingScene;
		internal static Scene activeScene;

		public static bool QuitRequested { get; internal set; }
		public static IEnumerable<GameObject> Objects => objects;

		// Adds a scene to the build list; build makes its objects.
		public static void AddScene(string name, Action build) => scenes.Add((name, build));

		// Loads a scene at once, as the player does on launch.
		public static void Load(string name)
		{
			SceneManager.LoadScene(name);
			LoadPending();
		}

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var b in behaviours.ToArray())
				if (Live(b) && !b.awoken) { b.awoken = true; Call(b, "Awake"); }
			foreach (var b in behaviours.ToArray())
				if (Live(b) && b.awoken && b.enabled && !b.started) { b.started = true; Call(b, "Start"); }
			foreach (var b in behaviours.ToArray())
				if (Live(b) && b.started && b.enabled) Call(b, "Update");
			foreach (var c in coroutines.ToArray())
				if (coroutines.Contains(c) && Time.time >= c.resumeAt) Step(c);
			lastKeys.Clear();
			lastKeys.UnionWith(heldKeys);
			heldKeys.Clear();
			if (pendingScene != null) LoadPending();
		}

		// The physics engine's report that two objects touched.
		public static void Collide(GameObject a, GameObject b)
		{
			if (!a.activeInHierarchy || !b.activeInHierarchy
				|| a.GetComponent<Collider>()?.enabled == false || b.GetComponent<Collider>()?.enabled == false)
				return;
			foreach (var m in a.components.OfType<MonoBehaviour>().ToArray()) Call(m, "OnCollisionEnter", new Collision(b));
			foreach (var m in b.components.OfType<MonoBehaviour>().ToArray()) Call(m, "OnCollisionEnter", new Collision(a));
		}

		// Holds a key through the next frame.
		public static void HoldKey(KeyCode key) => heldKeys.Add(key);

		// Back to a fresh start: no objects, no scenes, no saved keys, no ads fetched.
		public static void Reset()
		{
			foreach (var o in objects.ToArray()) Destroy(o);
			coroutines.Clear();
			heldKeys.Clear();
			lastKeys.Clear();
			scenes.Clear();
			pendingScene = null;
			activeScene = default;
			QuitRequested = false;
			Time.time = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			AudioListener.pause = false;
			PlayerPrefs.DeleteAll();
			Heyzap.HZInterstitialAd.ready = Heyzap.HZIncentivizedAd.ready = false;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { owner = owner, routine = routine };
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			coroutines.Remove(c);
			try
			{
				if (!c.routine.MoveNext()) return;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				return;
			}
			c.resumeAt = Time.time + ((c.routine.Current as WaitForSeconds)?.seconds ?? 0);
			coroutines.Add(c);
		}

		internal static void Destroy(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject go)
			{
				objects.Remove(go);
				foreach (var child in go.transform.children.ToArray()) Destroy(child.gameObject);
				foreach (var component in go.components.ToArray()) Destroy(component);
			}
			else if (obj is Component component)
			{
				component.gameObject.components.Remove(component);
				if (component is MonoBehaviour b) behaviours.Remove(b);
			}
			coroutines.RemoveAll(c => c.owner.destroyed);
		}

		internal static GameObject Root(Object obj)
		{
			var go = obj as GameObject ?? ((Component)obj).gameObject;
			while (go.transform.parent != null) go = go.transform.parent.gameObject;
			return go;
		}

		static void LoadPending()
		{
			int index = pendingScene.Value;
			pendingScene = null;
			foreach (var o in objects.ToArray())
				if (!Root(o).keep) Destroy(o);
			activeScene = new Scene { name = scenes[index].name, buildIndex = index };
			scenes[index].build();
		}

		static bool Live(MonoBehaviour b) => !b.destroyed && b.gameObject.activeInHierarchy;

		// An exception in a script is logged and the frame goes on, as in the engine.
		static void Call(MonoBehaviour b, string method, params object[] args)
		{
			if (b.destroyed) return;
			var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				m?.Invoke(b, m.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}
	}
}
