// Stand-in for the player loop that Unity runs, with Time and Application: the host (the start,
// or a test) calls RunFrame once a frame. Message methods are found by name, private or not.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();

		// Awake for each component of an active object, then Start before a component's first
		// Update, then Update; an object shown meanwhile joins in with its Awake and Start. Then the
		// pending destroys and scene load; then Time advances.
		public static void RunFrame(float deltaTime)
		{
			if (!Application.isPlaying)
				return;
			Time.deltaTime = deltaTime;
			Begin();
			foreach (var component in Live())
				if (component.gameObject.active)
					Call(component, "Update");
			Begin();
			foreach (var obj in pendingDestroy)
				Unload(obj as GameObject);
			pendingDestroy.Clear();
			SceneManager.LoadPending();
			Time.time += deltaTime;
		}

		static void Begin()
		{
			for (var woken = true; woken;) {
				woken = false;
				foreach (var component in Live().Where(c => !c.awoken)) {
					component.awoken = woken = true;
					Call(component, "Awake");
				}
			}
			foreach (var component in Live().Where(c => !c.started)) {
				component.started = true;
				Call(component, "Start");
			}
		}

		// A new play: no objects, time 0, playing.
		public static void Reset()
		{
			UnloadAll();
			SceneManager.pending = null;
			Time.time = 0;
			Application.isPlaying = true;
		}

		internal static void UnloadAll()
		{
			objects.ToList().ForEach(Unload);
			pendingDestroy.Clear();
		}

		internal static void Unload(GameObject obj)
		{
			obj.destroyed = true;
			obj.components.ForEach(c => c.destroyed = true);
			objects.Remove(obj);
		}

		internal static void Call(Component component, string message, params object[] args) =>
			component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);

		static List<Component> Live() => objects.Where(o => o.active).SelectMany(o => o.components).ToList();
	}

	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime { get; internal set; }
	}

	public static class Application
	{
		public static bool isPlaying { get; internal set; } = true;

		public static void Quit() => isPlaying = false;
	}

	// The player's log is standard error.
	public static class Debug
	{
		public static void Log(object message) => System.Console.Error.WriteLine(message);
	}
}
