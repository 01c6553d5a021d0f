// Stand-in for the engine's UI (UnityEngine.UI) and scene loading (UnityEngine.SceneManagement).
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class InputField : Behaviour
	{
		public string text = "";
	}

	public class Slider : Behaviour
	{
		public float value = 1;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The scene last loaded, for the host to build.
		public static string loaded;

		public static void LoadScene (string sceneName)
		{
			Console.WriteLine ("loads scene " + sceneName);
			loaded = sceneName;
		}
	}
}
