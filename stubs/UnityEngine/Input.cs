// Engine stand-in (not the engine): touches and keys that the host feeds, scene loading, and the
// settings store.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum TouchPhase { Began, Stationary, Ended }

	public enum KeyCode { Escape }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static int touchCount { get { return Engine.touches.Count; } }

		public static Touch GetTouch(int index)
		{
			return Engine.touches[index];
		}

		public static bool GetKey(KeyCode key)
		{
			return Engine.keys.Contains(key);
		}
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	public static class Application
	{
		// Takes effect after the current frame.
		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}

		public static void Quit()
		{
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	// Kept in a plain text file, one "key<TAB>i|s<TAB>value" line each, so that a later start sees what
	// an earlier one saved. PLAYERPREFS_FILE points it elsewhere.
	public static class PlayerPrefs
	{
		static string path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; } }
		static string readPath;
		static Dictionary<string, string[]> entries;

		// The file is read once for each path; every Set writes it through.
		static Dictionary<string, string[]> Read()
		{
			if (readPath != path)
			{
				readPath = path;
				entries = !File.Exists(path) ? new Dictionary<string, string[]>()
					: File.ReadAllLines(path).Select(l => l.Split('\t')).Where(p => p.Length == 3).ToDictionary(p => p[0], p => p);
			}
			return entries;
		}

		static string Get(string key, string type)
		{
			string[] entry;
			return Read().TryGetValue(key, out entry) && entry[1] == type ? entry[2] : null;
		}

		static void Set(string key, string type, string value)
		{
			var all = Read();
			all[key] = new[] { key, type, value };
			File.WriteAllLines(path, all.Values.Select(p => string.Join("\t", p)));
			Console.WriteLine("saved " + key + "=" + value);
		}

		public static int GetInt(string key)
		{
			return int.Parse(Get(key, "i") ?? "0");
		}

		public static void SetInt(string key, int value)
		{
			Set(key, "i", value.ToString());
		}

		public static string GetString(string key)
		{
			return Get(key, "s") ?? "";
		}

		public static void SetString(string key, string value)
		{
			Set(key, "s", value);
		}
	}
}
