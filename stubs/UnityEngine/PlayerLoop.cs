// Stand-in for the Unity engine: the player loop. It loads the scenes that the host builds, runs
// their frames in Unity's order on typed commands, and prints what a frame drew and what a scene
// holds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double due;
			public int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<(Object target, double due)> destroys = new List<(Object, double)>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly List<string> drawn = new List<string>();
		static Action<int> build;
		internal static int? nextLevel;
		static double now;
		static int frame;

		/// <summary>
		/// Builds the scene of that build index with the host's builder, then runs one command a
		/// line from input until it ends: wait S, click X Y, key NAME, button NAME, screen, scene.
		/// </summary>
		public static void Run(Action<int> buildScene, int level, TextReader input, string prefsFile = "playerprefs.txt")
		{
			build = buildScene;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			PlayerPrefs.Load(prefsFile);
			Load(level);
			for (string line; (line = input.ReadLine()) != null;)
				Command(line);
		}

		static void Command(string line)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) return;
			string command = words[0] + "/" + (words.Length - 1);
			float x = 0, y = 0;
			if (command == "wait/1" && Number(words[1], out x))
				for (int i = (int)Math.Round(x / 0.02); i > 0; i--) Frame();
			else if (command == "click/2" && Number(words[1], out x) && Number(words[2], out y))
				Frame(() => Input.touch = (x, y));
			else if (command == "key/1" && Enum.TryParse(words[1], out KeyCode key))
				Frame(() => Input.key = key);
			else if (command == "button/1")
				Frame(() => Input.button = words[1]);
			else if (command == "screen/0")
				drawn.ForEach(Console.WriteLine);
			else if (command == "scene/0")
				foreach (GameObject o in objects)
				{
					Animation clips = o.animation;
					Console.WriteLine($"{o.name} {(o.activeInHierarchy ? "active" : "inactive")} {o.transform.position} y={Vector3.Number(o.transform.eulerAngles.y)}"
						+ (clips && clips.playing.Count > 0 ? " playing " + string.Join(",", clips.playing) : ""));
				}
			else
				Console.WriteLine("error: unknown command: " + line);
		}

		static bool Number(string word, out float value) => float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

		/// <summary>
		/// One frame: Start where due, Update, coroutines and invokes, bodies, triggers, OnGUI, then
		/// destroys and a scene load. The input lasts the frame.
		/// </summary>
		static void Frame(Action input = null)
		{
			input?.Invoke();
			frame++;
			now += 0.02 * Time.timeScale;
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				if (b.isActiveAndEnabled && !b.started)
				{
					b.started = true;
					Send(b, "Start");
				}
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				if (b.isActiveAndEnabled && b.started) Send(b, "Update");
			foreach (Routine r in routines.ToArray())
				if (!r.owner || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (frame > r.frame && now >= r.due - 1e-6 && !Step(r)) routines.Remove(r);
			foreach (Rigidbody body in Live<Rigidbody>()) body.Step();
			Triggers();
			drawn.Clear();
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				if (b.isActiveAndEnabled && b.started) Send(b, "OnGUI");
			foreach (var d in destroys.ToArray())
				if (now >= d.due - 1e-6)
				{
					destroys.Remove(d);
					if (d.target) d.target.Kill();
				}
			Input.touch = null;
			Input.key = null;
			Input.button = null;
			if (nextLevel is int level) Load(level);
		}

		static void Load(int level)
		{
			foreach (GameObject o in objects.ToArray()) o.Kill();
			routines.Clear();
			destroys.Clear();
			touching.Clear();
			drawn.Clear();
			nextLevel = null;
			Application.loadedLevel = level;
			build(level);
			Console.WriteLine("scene " + level + " loaded");
		}

		/// <summary>
		/// The components of that type on active objects, in the order they were made.
		/// </summary>
		internal static List<T> Live<T>() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();

		/// <summary>
		/// Calls a message such as Update by its name, as Unity does; an exception is printed and
		/// the game goes on.
		/// </summary>
		internal static void Send(MonoBehaviour target, string message, params object[] args)
		{
			MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				method?.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine($"error: {e.InnerException.GetType().Name} in {target.GetType().Name}.{message}: {e.InnerException.Message}");
			}
		}

		/// <summary>
		/// OnTriggerEnter goes to both objects when a collider first overlaps a trigger.
		/// </summary>
		static void Triggers()
		{
			List<Collider> colliders = Live<Collider>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (!a.isTrigger && !b.isTrigger) continue;
					if (Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius) touching.Remove((a, b));
					else if (touching.Add((a, b)))
					{
						foreach (MonoBehaviour m in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(m, "OnTriggerEnter", b);
						foreach (MonoBehaviour m in b.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(m, "OnTriggerEnter", a);
					}
				}
		}

		/// <summary>
		/// Runs the coroutine to its first yield; null resumes it next frame, WaitForSeconds after
		/// its time.
		/// </summary>
		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			if (Step(routine)) routines.Add(routine);
		}

		static bool Step(Routine routine)
		{
			try
			{
				if (!routine.body.MoveNext()) return false;
			}
			catch (Exception e)
			{
				Console.WriteLine($"error: {e.GetType().Name} in {routine.owner.GetType().Name}: {e.Message}");
				return false;
			}
			routine.frame = frame;
			routine.due = now + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
			return true;
		}

		internal static void Destroy(Object target, float t) => destroys.Add((target, now + t));

		internal static bool Draw(string kind, string name, Rect position)
		{
			drawn.Add($"{kind} \"{name}\" {position}");
			return kind == "button" && Input.touch is (float x, float y) && position.Contains(x, y);
		}
	}
}
