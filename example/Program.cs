// The engine's part: it loads a level of Levels.cs and runs frames of the engine stand-in, driven by typed commands.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Game
{
	const string Usage = "usage: click LABEL | press KEY | hold KEY | release KEY | goto X Y Z | look X Y Z | wait SECONDS | show [NAME]";

	public static void Main(string[] args)
	{
		// With no argument the game opens on MainMenu; the loop ends when Application.Quit sets
		// Engine.quit or input runs out.
		Start(args.Length > 0 ? args[0] : "MainMenu");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Run(line);
	}

	/// <summary>Loads the level and runs its first frame.</summary>
	public static void Start(string level)
	{
		Levels.Register();
		Engine.quit = false;
		// Input.down and Input.up are cleared at the end of every frame, but held is not, so a key
		// held before a restart would otherwise still count as held.
		Input.held.Clear();
		Engine.Load(level);
		// This first Step runs each active script's Start before any command is typed.
		Engine.Step();
	}

	public static void Run(string line)
	{
		var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		string rest = words.Length > 1 ? words[1].Trim() : null;
		// A word that isn't a number becomes NaN, and a null rest gives null numbers. The
		// invariant culture keeps "0.1" readable in any locale.
		var numbers = rest?.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(n => float.TryParse(n, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : float.NaN).ToArray();
		if (words[0] == "show")
			Show(rest);
		else if (rest == null)
			Console.WriteLine(Usage);
		else if (words[0] == "click")
			Engine.Step(rest);
		else if (words[0] == "press" || words[0] == "hold")
		{
			// A press is down and held for one frame, then moves to up, so GetKeyUp sees it in the
			// frame of the next command; hold leaves the key held until release.
			Input.down.Add(rest);
			Input.held.Add(rest);
			Engine.Step();
			if (words[0] == "press")
			{
				Input.held.Remove(rest);
				Input.up.Add(rest);
			}
		}
		else if (words[0] == "release")
		{
			Input.held.Remove(rest);
			Input.up.Add(rest);
			Engine.Step();
		}
		else if ((words[0] == "goto" || words[0] == "look") && numbers.Length == 3 && !numbers.Any(float.IsNaN))
		{
			var point = new Vector3(numbers[0], numbers[1], numbers[2]);
			// goto moves the Player-tagged object and look turns the RayCast's object, the camera.
			// For example, a camera at (10, 2, -1.5) told to look 10 2 0 faces along +z.
			var moved = words[0] == "goto" ? GameObject.FindGameObjectWithTag("Player")?.transform : (UnityEngine.Object.FindObjectOfType(typeof(RayCast)) as RayCast)?.transform;
			if (moved == null)
				Console.WriteLine("there is no player in " + Engine.loadedLevel);
			else if (words[0] == "goto")
				moved.position = point;
			else
				moved.rotation = Quaternion.LookRotation(point - moved.position);
			Engine.Step();
		}
		else if (words[0] == "wait" && numbers.Length == 1 && numbers[0] >= 0)
			for (int frame = 0; frame < Math.Round(numbers[0] * 60) && !Engine.quit; frame++)
				Engine.Step();
		else
			Console.WriteLine(Usage);
	}

	/// <summary>The loaded level and its active objects, or one object's components and their public fields.</summary>
	static void Show(string name)
	{
		if (name == null)
		{
			Console.WriteLine(Engine.loadedLevel + " (cursor " + (Screen.showCursor ? "shown" : "hidden") + ")");
			foreach (var shown in Engine.Active())
				Console.WriteLine("  " + shown.name + " at " + shown.transform.position);
			return;
		}
		// Searches every object of the level, inactive ones included, but not prefabs, which
		// Engine.Prefab took out.
		var found = Engine.objects.FirstOrDefault(o => o.name == name);
		if (found == null)
		{
			Console.WriteLine("no object " + name + " in " + Engine.loadedLevel);
			return;
		}
		Console.WriteLine(found.name + (found.activeInHierarchy ? "" : " (inactive)") + ", tag " + found.tag);
		foreach (var component in found.components)
		{
			var type = component.GetType();
			// Fields include inherited ones, but properties only the type's own, so Component's
			// gameObject and transform are not listed.
			var values = type.GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + "=" + Text(f.GetValue(component)))
				.Concat(type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Select(p => p.Name + "=" + Text(p.GetValue(component))));
			Console.WriteLine("  " + type.Name + ": " + string.Join(", ", values));
		}
	}

	/// <summary>
	/// A component shows as its object's name and a collection item by item; strings are kept out
	/// of the list case although they are IEnumerable.
	/// </summary>
	static string Text(object value) => value switch
	{
		null => "null",
		float f => f.ToString("0.##", CultureInfo.InvariantCulture),
		Component c => c.gameObject.name,
		System.Collections.IEnumerable list and not string => "[" + string.Join(", ", list.Cast<object>().Select(Text)) + "]",
		_ => value.ToString(),
	};
}
