// Stand-in for Unity's UI Text and Button and its SceneManager: only what the game's scripts,
// the tests and the start call.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
		public Color color;
	}

	public class Button : MonoBehaviour
	{
		public bool interactable = true;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
		internal static int? pending;

		// The host says how the scene of each build index is built, as Unity's build settings do.
		public static void Register(int sceneBuildIndex, Action build) => builders[sceneBuildIndex] = build;

		// At the end of the frame the current objects are unloaded and that scene is built.
		public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;

		internal static void LoadPending()
		{
			if (pending is int index) {
				pending = null;
				PlayerLoop.UnloadAll();
				builders[index]();
			}
		}
	}
}
