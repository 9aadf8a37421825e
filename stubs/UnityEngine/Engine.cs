// A stand-in for the Unity engine (Unity 4 API): the frame loop, levels, time, input and GUI text.
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
	// The engine's loop, which the host (the start, the tests) drives a frame at a time.
	public static class Engine
	{
		public static readonly List<GameObject> Objects = new List<GameObject>();
		static readonly HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
		internal static string pending;

		// Every object of the running level goes and the level of that name is built.
		public static void Load(string level)
		{
			foreach (var g in Objects)
				g.destroyed = true;
			Objects.Clear();
			touching.Clear();
			pending = null;
			Application.loadedLevelName = level;
			Application.levels[level]();
		}

		public static void Frame()
		{
			var scripts = Objects.SelectMany(g => g.scripts).ToList();
			foreach (var s in scripts.Where(s => !s.started))
			{
				s.started = true;
				s.Call("Start");
			}
			foreach (var s in scripts)
				s.Call("Update");
			var solid = Objects.Where(g => g.radius > 0).ToList();
			for (int i = 0; i < solid.Count; i++)
				for (int j = i + 1; j < solid.Count; j++)
				{
					var (a, b) = (solid[i], solid[j]);
					if (N.Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius)
						touching.Remove((a, b));
					else if (touching.Add((a, b)))
					{
						Touch(a, b);
						Touch(b, a);
					}
				}
			GUI.texts.Clear();
			foreach (var s in Objects.SelectMany(g => g.scripts).ToList())
				s.Call("OnGUI");
			foreach (var g in Objects.Where(g => g.dieAt <= Time.time).ToList())
			{
				g.destroyed = true;
				Objects.Remove(g);
			}
			if (pending != null)
				Load(pending);
			Time.time += Time.deltaTime;
		}

		static void Touch(GameObject g, GameObject other)
		{
			foreach (var s in g.scripts.ToList())
				s.Call("OnCollisionEnter", new Collision { gameObject = other });
		}
	}

	public static class Application
	{
		// The levels by name, as the host builds them.
		public static readonly Dictionary<string, System.Action> levels = new Dictionary<string, System.Action>();

		public static string loadedLevelName { get; internal set; }

		// The level loads at the end of the frame.
		public static void LoadLevel(string name) => Engine.pending = name;
	}

	public static class Time
	{
		public static float deltaTime => 1f / 60;
		public static float time { get; internal set; }
	}

	public static class Input
	{
		// The axes' values, which the host sets from its input.
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;
	}

	public static class Debug
	{
		// An editor-only line: nothing to draw here.
		public static void DrawLine(Vector3 start, Vector3 end, Color color)
		{
		}
	}

	public static class GUI
	{
		// The texts drawn this frame, for the host to show.
		public static readonly List<string> texts = new List<string>();

		public static void Label(Rect position, string text) => texts.Add(text);
		public static void Box(Rect position, string text) => texts.Add(text);
	}
}

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();

		public void Push(object value) => items.Add(value);

		public object this[int index] => items[index];
	}
}
