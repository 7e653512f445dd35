// Stand-in for the Unity engine: its static services (saved preferences, scene loading, the clock,
// input, logging, random numbers and resources), kept for the process.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key) { return GetInt(key, 0); }

		public static int GetInt(string key, int defaultValue)
		{
			object value;
			return prefs.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}

		public static string GetString(string key)
		{
			object value;
			return prefs.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static void SetInt(string key, int value) { prefs[key] = value; }

		public static void SetString(string key, string value) { prefs[key] = value; }

		public static bool HasKey(string key) { return prefs.ContainsKey(key); }

		public static void DeleteKey(string key) { prefs.Remove(key); }

		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>Names the scene and clears the old one; the host's part then builds the new one.</summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Host.Unload();
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Input
	{
		internal static bool down;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
	}

	public static class Debug
	{
		public static void Log(object message) { System.Console.WriteLine(message); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Resources
	{
		/// <summary>The asset the host's part put under that name, else a blank one of that type.</summary>
		public static Object Load(string path, System.Type systemTypeInstance)
		{
			Object asset;
			if (Host.assets.TryGetValue(path, out asset) && systemTypeInstance.IsInstanceOfType(asset)) return asset;
			asset = systemTypeInstance == typeof(GameObject) ? new GameObject(path, false) : (Object)System.Activator.CreateInstance(systemTypeInstance);
			asset.name = path;
			return asset;
		}
	}
}
