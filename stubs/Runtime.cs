// Stand-in for the Unity engine's runtime services: Time, Application, Screen, Input, PlayerPrefs
// (in memory), Resources (blank placeholders) and Debug (printed).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None, Escape }

	public static class Time
	{
		public static float deltaTime { get; internal set; }

		public static float time { get; internal set; }

		public static float timeScale { get; set; } = 1f;
	}

	public static class Application
	{
		// The build index of the scene being played, set by whoever builds the scene.
		public static int loadedLevel { get; set; }

		public static void LoadLevel(string name)
		{
			Engine.LevelAsked = name;
		}

		public static void LoadLevel(int index)
		{
			Engine.LevelAsked = index;
		}

		public static void Quit()
		{
			Engine.QuitAsked = true;
		}
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1280;

		public static int height { get; private set; } = 800;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.down.Contains(key);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			return prefs.TryGetValue(key, out object value) && value is int i ? i : 0;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static string GetString(string key)
		{
			return prefs.TryGetValue(key, out object value) && value is string s ? s : "";
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	public static class Resources
	{
		internal static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();

		// Missing art is a blank placeholder named by the path, the same one for the same path; a
		// GameObject path gives an empty prefab.
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (!loaded.TryGetValue((path, systemTypeInstance), out Object asset))
			{
				string name = path.Substring(path.LastIndexOf('/') + 1);
				asset = systemTypeInstance == typeof(GameObject) ? Engine.Prefab(name) : (Object)Activator.CreateInstance(systemTypeInstance);
				asset.name = name;
				loaded[(path, systemTypeInstance)] = asset;
			}
			return asset;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}
}
