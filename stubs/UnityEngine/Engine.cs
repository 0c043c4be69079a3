// Stand-in for the Unity engine: time, input, screen, application, saved settings, resources, log,
// coroutine helpers and attributes.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		internal static KeyCode? keyUp;

		// in screen pixels
		public static Vector3 mousePosition { get; internal set; }

		// true for the one frame after the key was released
		public static bool GetKeyUp(KeyCode key) { return keyUp == key; }
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed at 1000 by 600, while Unity reports the real window size.
		/// </summary>
		public static int width { get { return 1000; } }
		public static int height { get { return 600; } }
	}

	public static class Application
	{
		internal static List<string> openedURLs = new List<string>();

		// at the end of the frame
		public static void LoadLevel(int index) { SceneManagement.SceneManager.pending = index; }
		public static void LoadLevel(string name) { SceneManagement.SceneManager.pending = name; }

		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation operation = new AsyncOperation { scene = name };
			SceneManagement.SceneManager.loading.Add(operation);
			return operation;
		}

		public static void OpenURL(string url)
		{
			// The URL is only recorded and logged, while Unity hands it to the system to open.
			openedURLs.Add(url);
			Debug.Log("OpenURL " + url);
		}

		public static string loadedLevelName { get { return SceneManagement.SceneManager.loaded; } }
	}

	// kept in memory for the run
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values = new Dictionary<string, object>();

		public static string GetString(string key, string defaultValue) { return values.ContainsKey(key) ? (string)values[key] : defaultValue; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static int GetInt(string key, int defaultValue) { return values.ContainsKey(key) ? (int)values[key] : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
	}

	public static class Resources
	{
		internal static Dictionary<string, GameObject> registered = new Dictionary<string, GameObject>();

		public static T Load<T>(string path) where T : Object
		{
			GameObject go;
			if (!registered.TryGetValue(path, out go)) return null;
			return go as T ?? go.GetComponent<T>();
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	// nothing is drawn
	public static class Gizmos
	{
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawSphere(Vector3 center, float radius) { }
	}

	public enum SendMessageOptions { DontRequireReceiver = 1 }

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string method;
		internal bool done;
		internal int frame;
		internal float resumeAt;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation
	{
		internal string scene;
		internal bool isDone;

		public float progress { get; internal set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal Type type;

		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	public class NotRenamedAttribute : Attribute { }

	public class NotConvertedAttribute : Attribute { }
}

namespace UnityEngine.SceneManagement
{
	// the scenes the host registered, by build index and name, and the load that waits for the end of the frame
	public static class SceneManager
	{
		internal static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static List<AsyncOperation> loading = new List<AsyncOperation>();
		internal static object pending;
		internal static string loaded = "";

		internal static void Load(object scene)
		{
			int index = scene is int ? (int)scene : scenes.FindIndex(s => s.Key == (string)scene);
			Host.Clear(false);
			loading.Clear();
			if (index < 0 || index >= scenes.Count) {
				Debug.Log("Scene " + scene + " couldn't be loaded: it was not registered");
				return;
			}
			loaded = scenes[index].Key;
			Host.playing = false;
			scenes[index].Value();
			Host.Start();
		}
	}
}
