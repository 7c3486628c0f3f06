// Stand-ins for the engine's modules that the scripts use: PlayerPrefs, UnityEngine.UI,
// UnityEngine.SceneManagement and UnityEngine.AI. No navigation mesh: an agent keeps its
// destination and nothing moves.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	// The keys live in PlayerPrefs.txt in the working directory, a "key, i or s, value" line each,
	// separated by tabs: read at first use, written by Save.
	public static class PlayerPrefs
	{
		const string path = "PlayerPrefs.txt";
		static Dictionary<string, object> keys;

		static Dictionary<string, object> Keys
		{
			get
			{
				if (keys != null) return keys;
				keys = new Dictionary<string, object>();
				if (File.Exists(path))
					foreach (var parts in File.ReadAllLines(path).Select(l => l.Split('\t', 3)).Where(p => p.Length == 3))
						keys[parts[0]] = parts[1] == "i" ? int.Parse(parts[2]) : parts[2];
				return keys;
			}
		}

		public static int GetInt(string key) => Keys.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) => Keys[key] = value;
		public static string GetString(string key) => Keys.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetString(string key, string value) => Keys[key] = value;
		public static void DeleteKey(string key) => Keys.Remove(key);
		public static void DeleteAll() => Keys.Clear();
		public static void Save() =>
			File.WriteAllLines(path, Keys.Select(k => k.Key + "\t" + (k.Value is int ? "i" : "s") + "\t" + k.Value));
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour { public string text = ""; }
	public class InputField : Behaviour { public string text = ""; }
	public class Button : Behaviour { }

	public class Image : Behaviour
	{
		float fill = 1;
		public Sprite sprite;
		public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0, 1); }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
		public int buildIndex;
	}

	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex) => Engine.pendingScene = sceneBuildIndex;
		public static void LoadScene(string sceneName)
		{
			int index = Engine.scenes.FindIndex(s => s.name == sceneName);
			if (index < 0) throw new ArgumentException("Scene '" + sceneName + "' is not in the build list");
			Engine.pendingScene = index;
		}
		public static Scene GetActiveScene() => Engine.activeScene;
	}
}

namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		public bool updateRotation = true;
		public Vector3 destination;
		public bool SetDestination(Vector3 target)
		{
			destination = target;
			return true;
		}
	}
}
