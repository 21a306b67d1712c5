// A plain stand-in for Unity's engine (a host, not rebuilt): the GUI, clock, console, PlayerPrefs,
// resources and data folder that src/ and example/ use.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace UnityEngine
{
	public static class GUI
	{
		// The label of the button that the host presses in this OnGUI pass; null when none.
		public static string pressedLabel;
		// The labels of the buttons drawn since the host last cleared it.
		public static List<string> shownLabels = new List<string>();

		public static bool Button(Rect position, string text)
		{
			shownLabels.Add(text);
			return text == pressedLabel;
		}
	}

	public static class Time
	{
		private static Stopwatch clock = Stopwatch.StartNew();

		public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
	}

	// Unity's console is the program's console here.
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}

	// A working store held in memory for the program's run.
	public static class PlayerPrefs
	{
		private static Dictionary<string, string> values = new Dictionary<string, string>();

		public static string GetString(string key)
		{
			string value;
			return values.TryGetValue(key, out value) ? value : "";
		}

		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { values.Remove(key); }
		public static void DeleteAll() { values.Clear(); }
	}

	// Resources are the files in Resources/ beside the running program.
	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			return File.Exists(file) ? new TextAsset { bytes = File.ReadAllBytes(file) } : null;
		}
	}

	public static class Application
	{
		// A folder of the running program's own.
		public static string persistentDataPath { get { return Path.Combine(AppContext.BaseDirectory, "PersistentData"); } }
	}
}
