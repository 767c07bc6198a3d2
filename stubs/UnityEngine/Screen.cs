// Stand-in for the Unity engine: the screen, the immediate-mode GUI, input, time, scenes,
// PlayerPrefs and the log. The GUI records what each frame draws; input comes from the loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum ScreenOrientation { AutoRotation = 5 }

	public enum AndroidActivityIndicatorStyle { Large = 0 }

	public enum KeyCode { Escape = 27 }

	public class Screen
	{
		public static int width => 1280;
		public static int height => 720;
		public static ScreenOrientation orientation { get; set; }
	}

	public class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
	}

	public class Texture : Object { }

	public class GUIStyle
	{
		public string name;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	/// <summary>
	/// Records each texture, button and label for the frame; a button is true on the frame of a
	/// click inside it. A button without text is named by its texture or style.
	/// </summary>
	public class GUI
	{
		public static GUISkin skin;

		public static void DrawTexture(Rect position, Texture image) => PlayerLoop.Draw("texture", image.name, position);

		public static bool Button(Rect position, string text) => PlayerLoop.Draw("button", text, position);

		public static bool Button(Rect position, string text, GUIStyle style) => Button(position, text == "" ? style.name : text);

		public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, image.name);

		public static void Label(Rect position, string text) => PlayerLoop.Draw("label", text, position);
	}

	public class Input
	{
		internal static (float x, float y)? touch;
		internal static KeyCode? key;
		internal static string button;

		public static int touchCount => touch == null ? 0 : 1;

		public static bool GetKeyDown(KeyCode key) => Input.key == key;

		public static bool GetButton(string buttonName) => button == buttonName;
	}

	public class Time
	{
		public static float timeScale = 1;

		/// <summary>
		/// Frames are 0.02 s of scaled time.
		/// </summary>
		public static float deltaTime => 0.02f * timeScale;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// Loads the scene at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index) => PlayerLoop.nextLevel = index;
	}

	/// <summary>
	/// Strings kept in a file: each line a key, a tab and its value.
	/// </summary>
	public class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		static string file;

		internal static void Load(string path)
		{
			file = path;
			values.Clear();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
				if (line.Contains('\t')) values[line.Substring(0, line.IndexOf('\t'))] = line.Substring(line.IndexOf('\t') + 1);
		}

		public static string GetString(string key) => values.TryGetValue(key, out string value) ? value : "";

		public static void SetString(string key, string value) => values[key] = value;

		public static void Save() => File.WriteAllLines(file, values.Select(pair => pair.Key + "\t" + pair.Value));
	}

	public class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);

		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }

		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}
}

namespace UnityEngine.UI
{
	/// <summary>
	/// Only so that the scripts' using UnityEngine.UI finds its namespace; they use nothing in it.
	/// </summary>
	internal class Placeholder { }
}
