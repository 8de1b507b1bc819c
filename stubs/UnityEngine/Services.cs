// Stand-in for Unity's static services: input, time, screen, application, PlayerPrefs, Resources,
// Debug, scene loading and immediate-mode GUI. The host (Host) sets what a device would supply.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position, deltaPosition;
		public float deltaTime;
		public TouchPhase phase;
	}

	// One finger, which the player also reports as mouse button 0 (as a phone does). A press or a
	// release lasts one frame.
	public static class Input
	{
		internal static bool down, pressed, released;
		static Vector2 position, delta;

		internal static void Clear () { down = pressed = released = false; position = delta = Vector2.zero; }
		internal static void Press (Vector2 screen) { down = pressed = true; position = screen; delta = Vector2.zero; }
		internal static void Move (Vector2 screen) { delta = delta + (screen - position); position = screen; }
		internal static void Release () { down = false; released = true; }
		internal static void EndFrame () { pressed = released = false; delta = Vector2.zero; }

		public static Vector3 mousePosition { get { return position; } }
		public static bool GetMouseButtonDown (int button) { return button == 0 && pressed; }
		public static bool GetMouseButton (int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && released; }

		public static int touchCount { get { return down || released ? 1 : 0; } }

		public static Touch[] touches {
			get {
				if (touchCount == 0)
					return new Touch[0];
				var phase = pressed ? TouchPhase.Began : released ? TouchPhase.Ended
					: delta != Vector2.zero ? TouchPhase.Moved : TouchPhase.Stationary;
				return new [] { new Touch { position = position, deltaPosition = delta, deltaTime = Time.deltaTime, phase = phase } };
			}
		}
	}

	public static class Time
	{
		public static float time { get { return (float)Host.time; } }
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// Screen size is fixed at 720 by 1280 unless the host sets it, unlike Unity, which reports
		/// the real display.
		/// </summary>
		public static int width { get; internal set; } = 720;
		public static int height { get; internal set; } = 1280;
	}

	public enum RuntimePlatform { LinuxEditor = 16, IPhonePlayer = 8, Android = 11 }

	public static class Application
	{
		public static bool isEditor { get; internal set; } = true;
		public static string persistentDataPath { get; internal set; }
		/// <summary>
		/// Only LinuxEditor or Android comes back here, chosen by isEditor alone, unlike Unity,
		/// which reports the platform it actually runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return isEditor ? RuntimePlatform.LinuxEditor : RuntimePlatform.Android; } }

		public static void LoadLevel (int index) { SceneManagement.SceneManager.LoadScene (index); }
		public static void LoadLevel (string name) { SceneManagement.SceneManager.LoadScene (name); }
		public static void Quit () { Host.QuitRequested = true; }
	}

	// Kept in PlayerPrefs.json in the persistent data folder.
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int> ();
			public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string> ();
		}

		static Store store;
		static string FilePath { get { return Path.Combine (Application.persistentDataPath, "PlayerPrefs.json"); } }

		internal static void Unload () { store = null; }

		static Store Data {
			get {
				if (store == null)
					store = File.Exists (FilePath) ? JsonSerializer.Deserialize<Store> (File.ReadAllText (FilePath)) : new Store ();
				return store;
			}
		}

		static void Save () { File.WriteAllText (FilePath, JsonSerializer.Serialize (store)); }

		public static int GetInt (string key) { return Data.Ints.TryGetValue (key, out var v) ? v : 0; }
		public static void SetInt (string key, int value) { Data.Ints [key] = value; Save (); }
		public static string GetString (string key) { return Data.Strings.TryGetValue (key, out var v) ? v : ""; }
		public static void SetString (string key, string value) { Data.Strings [key] = value; Save (); }
	}

	public static class Resources
	{
		// Reads <Host.ResourcesPath>/<path>.png as a sprite named after the file; null when absent.
		public static T Load<T> (string path) where T : Object
		{
			// Any type other than Sprite gives null in this stub, unlike Unity, which also loads
			// textures, prefabs and other assets.
			if (typeof (T) != typeof (Sprite) || Host.ResourcesPath == null)
				return null;
			var file = Path.Combine (Host.ResourcesPath, path + ".png");
			if (!File.Exists (file))
				return null;
			var texture = new Texture2D (1, 1);
			texture.LoadImage (File.ReadAllBytes (file));
			var sprite = Sprite.Create (texture, new Rect (0, 0, texture.width, texture.height), new Vector2 (0.5f, 0.5f), 100);
			sprite.name = texture.name = Path.GetFileName (path);
			return sprite as T;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			var line = message == null ? "Null" : message.ToString ();
			Host.Log.Add (line);
			Console.WriteLine (line);
		}

		public static void LogError (object message)
		{
			Host.Errors.Add (message.ToString ());
			Console.Error.WriteLine (message);
		}

		public static void LogException (Exception exception) { LogError (exception); }
	}

	// No IMGUI events reach the host, so buttons are never pressed; windows and scroll views run
	// their contents.
	public static class GUI
	{
		public delegate void WindowFunction (int id);

		public static Rect Window (int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
		{
			func (id);
			return clientRect;
		}

		public static Vector2 BeginScrollView (Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
		{
			return scrollPosition;
		}

		public static void EndScrollView () { }

		public static bool Button (Rect position, string text, GUIStyle style) { return false; }
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState ();
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
		public int buildIndex { get; internal set; }
	}

	// A load takes effect at the end of the frame: every object not kept by DontDestroyOnLoad goes.
	public static class SceneManager
	{
		static Scene active;
		internal static Scene? pending;

		internal static void Clear () { active = new Scene { name = "", buildIndex = -1 }; pending = null; }
		internal static void Activate () { active = pending.Value; pending = null; }

		/// <summary>
		/// A scene loaded by index gets an empty name here, and one loaded by name gets build index
		/// -1, unlike Unity, where the active scene reports both.
		/// </summary>
		public static void LoadScene (int sceneBuildIndex) { pending = new Scene { name = "", buildIndex = sceneBuildIndex }; }
		public static void LoadScene (string sceneName) { pending = new Scene { name = sceneName, buildIndex = -1 }; }
		public static Scene GetActiveScene () { return active; }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public RectTransform rectTransform { get { return (RectTransform)transform; } }

		// UI graphics live on a RectTransform.
		internal override void OnAdded ()
		{
			if (!(transform is RectTransform))
				gameObject.AddComponent<RectTransform> ();
		}
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public class RawImage : Graphic
	{
		public Texture texture;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}
