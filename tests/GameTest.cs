using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

// Engine state is static, as in Unity, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test is a fresh start of the player: the host is reset and the scripts' static fields go
// back to the values they have when the game starts. The camera shows 100 screen pixels per unit
// with the world origin at the screen's centre.
public abstract class GameTest : IDisposable
{
	static readonly Dictionary<FieldInfo, object> initialStatics = SnapshotStatics ();

	protected GameTest ()
	{
		Host.Reset ();
		foreach (var pair in initialStatics)
			pair.Key.SetValue (null, Copy (pair.Value));
	}

	// No script raised an error or an exception.
	public void Dispose () { Assert.Empty (Host.Errors); }

	static Dictionary<FieldInfo, object> SnapshotStatics ()
	{
		var values = new Dictionary<FieldInfo, object> ();
		foreach (var type in typeof (AppController).Assembly.GetTypes ()) {
			if (type.ContainsGenericParameters)
				continue;
			RuntimeHelpers.RunClassConstructor (type.TypeHandle);
			foreach (var f in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!f.IsLiteral && !f.IsInitOnly)
					values [f] = Copy (f.GetValue (null));
		}
		return values;
	}

	static object Copy (object value)
	{
		if (value is Array array)
			return array.Clone ();
		if (value is ICollection && !(value is string))
			return Activator.CreateInstance (value.GetType (), value);
		return value;
	}

	protected static GameObject Obj (string name, float x = 0, float y = 0, GameObject parent = null)
	{
		var go = new GameObject (name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.position = new Vector3 (x, y, 0);
		return go;
	}

	// A tappable object: a unit box collider at (x, y).
	protected static GameObject Box (string name, float x = 0, float y = 0, GameObject parent = null)
	{
		var go = Obj (name, x, y, parent);
		go.AddComponent<BoxCollider2D> ();
		return go;
	}

	// An object showing a sprite.
	protected static GameObject Shown (string name, float x = 0, float y = 0, GameObject parent = null, Sprite sprite = null)
	{
		var go = Obj (name, x, y, parent);
		go.AddComponent<SpriteRenderer> ().sprite = sprite;
		return go;
	}

	protected static Camera MainCamera ()
	{
		var go = Obj ("Main Camera");
		go.tag = "MainCamera";
		go.transform.position = new Vector3 (0, 0, -10);
		var cam = go.AddComponent<Camera> ();
		cam.orthographicSize = 6.4f;
		return cam;
	}

	protected static Vector2 ScreenAt (float x, float y) { return new Vector2 (360 + 100 * x, 640 + 100 * y); }

	protected static void Tap (float x, float y) { TapAt (ScreenAt (x, y)); }

	protected static void TapAt (Vector2 screen)
	{
		Host.Press (screen);
		Host.Step ();
		Host.Release ();
		Host.Step ();
	}

	// Presses at (x0, y0), moves to (x1, y1) over the given frames, then lets go.
	protected static void Drag (float x0, float y0, float x1, float y1, int frames = 5)
	{
		Host.Press (ScreenAt (x0, y0));
		Host.Step ();
		for (int i = 1; i <= frames; i++) {
			Host.Move (ScreenAt (x0 + (x1 - x0) * i / frames, y0 + (y1 - y0) * i / frames));
			Host.Step ();
		}
		Host.Release ();
		Host.Step ();
	}

	protected static Sprite MakeSprite (string name, int width = 4, int height = 4)
	{
		var sprite = Sprite.Create (new Texture2D (width, height), new Rect (0, 0, width, height), new Vector2 (0.5f, 0.5f), 100);
		sprite.name = name;
		return sprite;
	}

	// The tap effects and the cheer that ShowParticles and trigerAnim give the scene; particle 0 is
	// the celebration.
	protected static GameObject[] Effects ()
	{
		var particles = new [] { Obj ("Celebration"), Obj ("Sparkle") };
		foreach (var p in particles)
			p.SetActive (false);
		Obj ("Particles").AddComponent<ShowParticles> ().particles = particles;
		var cheer = Obj ("Cheer", 9, 9);
		cheer.AddComponent<Animator> ();
		cheer.AddComponent<trigerAnim> ().position = new List<Vector3> { new Vector3 (1, 1, 0), new Vector3 (2, 2, 0) };
		return particles;
	}

	// The scene's sound player: clip 0 is the tap, clip 1 the cheer.
	protected static AudioSource Sounds ()
	{
		var go = Obj ("Sound");
		var source = go.AddComponent<AudioSource> ();
		go.AddComponent<soundHandLer> ().sound = new [] { new AudioClip { name = "tap" }, new AudioClip { name = "cheer" } };
		return source;
	}

	// Puts a blank PNG at <Resources>/<path>.png.
	protected static void ResourceSprite (string path)
	{
		if (Host.ResourcesPath == null)
			Host.ResourcesPath = System.IO.Path.Combine (Host.PersistentDataPath, "Resources");
		var file = System.IO.Path.Combine (Host.ResourcesPath, path + ".png");
		System.IO.Directory.CreateDirectory (System.IO.Path.GetDirectoryName (file));
		System.IO.File.WriteAllBytes (file, new Texture2D (2, 2).EncodeToPNG ());
	}

	protected static string Scene { get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene ().name; } }
	protected static int SceneIndex { get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene ().buildIndex; } }
}
