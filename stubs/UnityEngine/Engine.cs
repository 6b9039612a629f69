// A plain stand-in for the Unity engine: the loaded level, the frame, input, the GUI, the ray and the console.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>What the host drives: the levels it registers, the level loaded and one frame step.</summary>
	public static class Engine
	{
		public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static string loadedLevel;
		public static bool quit;
		internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();
		internal static string levelToLoad;
		private static string buttonsShown = "";
		private static string lastMessage;

		public static void Print(string line) => Console.WriteLine(line);

		/// <summary>A console message: identical messages in a row show once, as the console collapses them.</summary>
		internal static void Message(string message)
		{
			if (message != lastMessage)
				Print(message);
			lastMessage = message;
		}

		/// <summary>The active objects of the loaded level, as Find and the frame see them.</summary>
		public static IEnumerable<GameObject> Active() => objects.Where(o => o.activeInHierarchy).ToList();

		/// <summary>Takes an object out of the level, to be copied by Instantiate.</summary>
		public static GameObject Prefab(GameObject gameObject)
		{
			objects.Remove(gameObject);
			return gameObject;
		}

		public static void Load(string level)
		{
			if (!levels.TryGetValue(level, out var build))
			{
				Print("can't load " + level + ": there is no such level");
				return;
			}
			objects.Clear();
			destroyed.Clear();
			buttonsShown = "";
			loadedLevel = level;
			build();
			Print("loaded " + level);
		}

		/// <summary>One frame: Start then Update on each script of an active object, then OnGUI (a pass for the
		/// click, then the drawing pass); Destroy and LoadLevel take effect at its end.</summary>
		public static void Step(string click = null)
		{
			var scripts = Active().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var script in scripts.Where(s => !s.started))
				if (Running(script))
				{
					script.started = true;
					Call(script, "Start");
				}
			foreach (var script in scripts.Where(s => s.started))
				if (Running(script))
					Call(script, "Update");
			if (click != null)
				OnGUI(scripts, click);
			OnGUI(scripts, null);
			var buttons = string.Join(" | ", GUI.drawn);
			if (buttons != buttonsShown)
				Print("buttons: " + (buttons == "" ? "none" : buttons));
			buttonsShown = buttons;
			Input.down.Clear();
			Input.up.Clear();
			foreach (var gone in objects.Where(o => destroyed.Any(d => o == d || IsChildOf(o, d))).ToList())
			{
				objects.Remove(gone);
				Print("destroyed " + gone.name);
			}
			destroyed.Clear();
			if (levelToLoad != null)
			{
				var level = levelToLoad;
				levelToLoad = null;
				Load(level);
			}
		}

		private static void OnGUI(List<MonoBehaviour> scripts, string click)
		{
			GUI.clicked = click;
			GUI.drawn.Clear();
			foreach (var script in scripts.Where(s => s.started))
				if (Running(script))
					Call(script, "OnGUI");
			GUI.clicked = null;
		}

		private static bool Running(MonoBehaviour script) => script.enabled && script.gameObject.activeInHierarchy;

		private static bool IsChildOf(GameObject child, GameObject parent) =>
			child.transform.parent != null && (child.transform.parent.gameObject == parent || IsChildOf(child.transform.parent.gameObject, parent));

		private static void Call(MonoBehaviour script, string method)
		{
			var found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			try
			{
				found?.Invoke(script, null);
			}
			catch (TargetInvocationException e)
			{
				Message(script.GetType().Name + "." + method + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}

	public static class Time
	{
		public static float deltaTime => 1f / 60;
	}

	public enum KeyCode
	{
		W
	}

	/// <summary>Button names are key names. The host fills the sets; down and up last one frame.</summary>
	public static class Input
	{
		public static readonly HashSet<string> down = new HashSet<string>();
		public static readonly HashSet<string> up = new HashSet<string>();
		public static readonly HashSet<string> held = new HashSet<string>();

		public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);
		public static bool GetKeyDown(KeyCode key) => down.Contains(key.ToString());
		public static bool GetKeyUp(KeyCode key) => up.Contains(key.ToString());

		/// <summary>Held W/S give Vertical 1/-1, D/A Horizontal 1/-1.</summary>
		public static float GetAxis(string axisName)
		{
			var (plus, minus) = axisName == "Vertical" ? ("W", "S") : axisName == "Horizontal" ? ("D", "A") : ("", "");
			return (held.Contains(plus) ? 1 : 0) - (held.Contains(minus) ? 1 : 0);
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name) => Engine.levelToLoad = name;

		public static void Quit()
		{
			Engine.Print("quit");
			Engine.quit = true;
		}
	}

	public static class Screen
	{
		public static bool showCursor = true;
	}

	public static class GUI
	{
		internal static readonly List<string> drawn = new List<string>();
		internal static string clicked;

		/// <summary>True for the label the host clicks in this frame.</summary>
		public static bool Button(Rect position, string text)
		{
			drawn.Add(text);
			return text == clicked;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>The nearest active collider whose box the ray enters within distance; a box that holds the
		/// ray's start is not hit.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = default;
			direction.Normalize();
			float nearest = distance;
			foreach (var collider in Engine.Active().Select(o => o.GetComponent<Collider>()).Where(c => c != null))
			{
				Vector3 centre = collider.transform.position;
				float enter = float.NegativeInfinity, leave = float.PositiveInfinity;
				foreach (var (o, d, c, s) in new[] { (origin.x, direction.x, centre.x, collider.size.x), (origin.y, direction.y, centre.y, collider.size.y), (origin.z, direction.z, centre.z, collider.size.z) })
				{
					float a = c - s / 2, b = c + s / 2;
					if (d == 0)
					{
						if (o < a || o > b)
							leave = float.NegativeInfinity;
						continue;
					}
					enter = Math.Max(enter, Math.Min((a - o) / d, (b - o) / d));
					leave = Math.Min(leave, Math.Max((a - o) / d, (b - o) / d));
				}
				if (enter >= 0 && enter <= leave && enter <= nearest)
				{
					nearest = enter;
					hitInfo.collider = collider;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Message(message.ToString());

		/// <summary>Draws nothing.</summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color)
		{
		}
	}
}
