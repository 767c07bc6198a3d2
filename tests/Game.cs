using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game's statics are shared, as in Unity.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game afresh at a scene of the example, with a PlayerPrefs file of its own, and types
/// commands into it.
/// </summary>
static class Game
{
	/// <summary>
	/// What the last run left in its PlayerPrefs file.
	/// </summary>
	public static string Saved;

	/// <summary>
	/// Runs the commands and returns what the game printed. change, when given, alters each scene
	/// once it is built.
	/// </summary>
	public static string Play(int level, string commands, string prefs = "", Action change = null)
	{
		// A new start of the game: its statics as they are before any script runs.
		foreach (Type type in typeof(marin).Assembly.GetTypes())
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly)
					field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		string file = Path.GetTempFileName();
		File.WriteAllText(file, prefs);
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			PlayerLoop.Run(n => { Program.Build(n); change?.Invoke(); }, level, new StringReader(commands), file);
		}
		finally
		{
			Console.SetOut(console);
			Saved = File.ReadAllText(file);
			File.Delete(file);
		}
		return output.ToString();
	}

	/// <summary>
	/// Shoots the zombie ahead n times, each time waiting until its body is gone.
	/// </summary>
	public static string Kills(int n) => string.Concat(Enumerable.Repeat("button Fire1\nwait 3.5\n", n));

	/// <summary>
	/// The lines that `scene` printed for an object, in order.
	/// </summary>
	public static string[] Seen(string output, string name) => Lines(output, name + " ");

	public static string[] Lines(string output, string start) => output.Split('\n').Where(line => line.StartsWith(start)).ToArray();

	/// <summary>
	/// The health that each `screen` showed.
	/// </summary>
	public static float[] Health(string output) => Lines(output, "label \"Health: ").Select(line => float.Parse(line.Split('"')[1].Substring(8), CultureInfo.InvariantCulture)).ToArray();
}
