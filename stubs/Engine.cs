// Stand-in for the Unity engine (UnityEngine): the player loop, time, coroutines, levels, input and
// saved preferences. A host builds each scene in code through Engine.levelLoader and calls
// Engine.Step once a frame.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The game objects of the loaded scene.</summary>
		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>Builds scene n; the host registers it.</summary>
		public static System.Action<int> levelLoader;
		/// <summary>Set by Application.Quit: the host ends its loop.</summary>
		public static bool quit;
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static int pendingLevel = -1;
		static double now;

		/// <summary>Unloads the scene (OnDestroy on each behaviour) and builds scene level.</summary>
		public static void Load(int level)
		{
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components.ToArray()) Send(c, "OnDestroy");
			objects.Clear();
			coroutines.Clear();
			pendingLevel = -1;
			Application.loadedLevel = level;
			if (levelLoader != null) levelLoader(level);
		}

		/// <summary>One frame of the given length: Start where due, Update, then the coroutines whose
		/// wait has passed in scaled time; a level asked for during the frame loads at its end.</summary>
		public static void Step(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			List<MonoBehaviour> running = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components.ToArray())
					if (c is MonoBehaviour) running.Add((MonoBehaviour)c);
			foreach (MonoBehaviour b in running)
				if (Runs(b) && !b.started) { b.started = true; Send(b, "Start"); }
			foreach (MonoBehaviour b in running)
				if (Runs(b) && b.started) Send(b, "Update");
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (!c.owner.gameObject.activeInHierarchy) c.stopped = true;
				if (!c.stopped && now >= c.resumeAt - 1e-6) Resume(c);
			}
			coroutines.RemoveAll(c => c.stopped);
			Input.clicked = false;
			if (pendingLevel >= 0) Load(pendingLevel);
		}

		static bool Runs(MonoBehaviour b) { return b.enabled && b.gameObject.activeInHierarchy; }

		/// <summary>Calls the message method (Start, Update, OnEnable...) if the component has one.</summary>
		internal static void Send(Component target, string message)
		{
			MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			if (method != null) method.Invoke(target, null);
		}

		/// <summary>Runs a coroutine up to its next yield and schedules the step after it.</summary>
		internal static void Resume(Coroutine c)
		{
			if (!c.routine.MoveNext()) { c.stopped = true; return; }
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.resumeAt = now + (wait == null ? 0 : wait.seconds);
			if (!coroutines.Contains(c)) coroutines.Add(c);
		}
	}

	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		internal readonly string name;
		internal readonly IEnumerator routine;
		internal double resumeAt;
		internal bool stopped;

		internal Coroutine(MonoBehaviour owner, string name, IEnumerator routine) { this.owner = owner; this.name = name; this.routine = routine; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		/// <summary>The frame's length in scaled time.</summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Loads scene index at the end of this frame.</summary>
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }
		public static void Quit() { Engine.quit = true; }
	}

	public static class Input
	{
		/// <summary>Screen point of the mouse, set by the host.</summary>
		public static Vector3 mousePosition;
		/// <summary>Set by the host for the frame of a click; cleared when the frame ends.</summary>
		public static bool clicked;

		public static bool GetMouseButtonDown(int button) { return button == 0 && clicked; }
	}

	/// <summary>Saved integers, kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) { int value; return values.TryGetValue(key, out value) ? value : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
	}
}
