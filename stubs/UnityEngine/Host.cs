// Stand-in for the part of Unity that runs a player: it keeps the scene's objects, steps frames
// (Start, mouse events, Update, invokes, coroutines, OnGUI, end of frame, destruction, scene
// loads) and takes the input, screen size and folders from whoever hosts it (the tests or the
// example). The game's scripts never call Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static readonly List<Invocation> invocations = new List<Invocation> ();
		static readonly List<Object> doomed = new List<Object> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static bool loading;
		static GameObject mouseTarget;
		static string dataFolder;
		internal static int frame;
		internal static double time;

		// Errors and exceptions the scripts raised, as Unity's console would show them.
		public static readonly List<string> Errors = new List<string> ();
		// Every line written through Debug.Log or print.
		public static readonly List<string> Log = new List<string> ();
		// Folder that Resources.Load reads (<folder>/<path>.png).
		public static string ResourcesPath;
		public static bool QuitRequested { get; internal set; }

		public static bool IsEditor { get { return Application.isEditor; } set { Application.isEditor = value; } }
		public static string PersistentDataPath { get { return Application.persistentDataPath; } set { Application.persistentDataPath = value; } }

		public static void SetScreen (int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		// A fresh player: no objects, time zero, no input, an empty data folder.
		public static void Reset ()
		{
			foreach (var go in objects)
				go.destroyed = true;
			objects.Clear ();
			behaviours.Clear ();
			coroutines.Clear ();
			invocations.Clear ();
			doomed.Clear ();
			loading = false;
			mouseTarget = null;
			frame = 0;
			time = 0;
			Time.deltaTime = 0;
			Input.Clear ();
			SetScreen (720, 1280);
			Application.isEditor = true;
			if (dataFolder != null && Directory.Exists (dataFolder))
				Directory.Delete (dataFolder, true);
			Application.persistentDataPath = dataFolder = Directory.CreateTempSubdirectory ("player-").FullName;
			PlayerPrefs.Unload ();
			SceneManager.Clear ();
			QuitRequested = false;
			ResourcesPath = null;
			Errors.Clear ();
			Log.Clear ();
		}

		// Objects built between BeginScene and EndScene wake together, as a loaded scene does:
		// their fields can be wired before any Awake runs.
		public static void BeginScene () { loading = true; }

		public static void EndScene ()
		{
			loading = false;
			foreach (var go in objects.ToArray ())
				if (go.transform.parent is null)
					Refresh (go);
		}

		// One frame of dt seconds; the first frame is at time zero.
		public static void Step (float dt = 1f / 60f)
		{
			if (loading)
				EndScene ();
			if (frame > 0)
				time += dt;
			frame++;
			Time.deltaTime = dt;

			// Only Start, Update and OnGUI are called in a frame here; Unity also calls
			// FixedUpdate and LateUpdate, which no script method ever receives in this stub.
			foreach (var b in behaviours.ToArray ())
				if (b.live && !b.started) {
					b.started = true;
					Call (b, "Start", null);
				}
			MouseEvents ();
			foreach (var b in behaviours.ToArray ())
				if (b.live && b.started)
					Call (b, "Update", null);
			RunInvokes ();
			RunCoroutines (false);
			foreach (var b in behaviours.ToArray ())
				if (b.live && b.started)
					Call (b, "OnGUI", null);
			RunCoroutines (true);

			while (doomed.Count > 0) {
				var o = doomed [0];
				doomed.RemoveAt (0);
				DestroyNow (o);
			}
			behaviours.RemoveAll (b => b.destroyed);
			if (SceneManager.pending.HasValue) {
				foreach (var go in objects.ToArray ())
					if (go.transform.parent is null && !go.keepOnLoad)
						DestroyNow (go);
				SceneManager.Activate ();
			}
			Input.EndFrame ();
		}

		public static void Steps (int count, float dt = 1f / 60f)
		{
			for (int i = 0; i < count; i++)
				Step (dt);
		}

		// The pointer (a finger, also seen as mouse button 0) in screen pixels, for the next Step.
		public static void Press (Vector2 screen) { Input.Press (screen); }
		public static void Move (Vector2 screen) { Input.Move (screen); }
		public static void Release () { Input.Release (); }

		internal static T Add<T> (GameObject go, T c) where T : Component
		{
			c.owner = go;
			if (c is Transform t) {
				var old = go.transform;
				t.localPos = old.localPos;
				t.localRot = old.localRot;
				t.scale = old.scale;
				t.parentT = old.parentT;
				t.children = old.children;
				foreach (var child in t.children)
					child.parentT = t;
				if (t.parentT is object)
					t.parentT.children [t.parentT.children.IndexOf (old)] = t;
				go.components [0] = t;
				return c;
			}
			go.components.Add (c);
			if (c is MonoBehaviour b) {
				behaviours.Add (b);
				SerializedDefaults (b);
			}
			c.OnAdded ();
			Refresh (go);
			return c;
		}

		// The fields Unity saves with a script: public ones and those marked [SerializeField].
		internal static IEnumerable<FieldInfo> SerializedFields (Type script)
		{
			for (var t = script; t != typeof (MonoBehaviour); t = t.BaseType)
				foreach (var f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic && !f.IsDefined (typeof (NonSerializedAttribute))) || f.IsDefined (typeof (SerializeField)))
						yield return f;
		}

		// Unity's serializer leaves no serialized array, list or string null.
		static void SerializedDefaults (MonoBehaviour b)
		{
			foreach (var f in SerializedFields (b.GetType ()))
				if (f.GetValue (b) == null)
					f.SetValue (b, EmptyValue (f.FieldType));
		}

		static object EmptyValue (Type type)
		{
			if (type.IsArray)
				return Array.CreateInstance (type.GetElementType (), 0);
			if (type == typeof (string))
				return "";
			if (type.IsGenericType && type.GetGenericTypeDefinition () == typeof (List<>))
				return Activator.CreateInstance (type);
			return null;
		}

		// Brings each script of go and its children in line with its state: Awake once the
		// object is active, then OnEnable / OnDisable as it becomes live or stops being live.
		internal static void Refresh (GameObject go)
		{
			if (loading || go.destroyed)
				return;
			foreach (var c in go.components.ToArray ()) {
				if (!(c is MonoBehaviour b) || b.destroyed)
					continue;
				if (go.activeInHierarchy && !b.awoken) {
					b.awoken = true;
					Call (b, "Awake", null);
				}
				bool live = go.activeInHierarchy && b.enabled && !b.destroyed;
				if (live && !b.live) {
					b.live = true;
					Call (b, "OnEnable", null);
				} else if (!live && b.live) {
					b.live = false;
					Call (b, "OnDisable", null);
				}
				if (!go.activeInHierarchy)
					StopCoroutines (co => co.owner == b);
			}
			foreach (var child in go.transform.children.ToArray ())
				Refresh (child.gameObject);
		}

		static MethodInfo FindMethod (Type type, string name)
		{
			if (methods.TryGetValue ((type, name), out var found))
				return found;
			for (var t = type; found == null && t != null && t != typeof (MonoBehaviour); t = t.BaseType)
				foreach (var m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters ().Length <= 1) {
						found = m;
						break;
					}
			return methods [(type, name)] = found;
		}

		// Calls a script's method by name, as Unity calls messages: an exception is logged, not
		// thrown to the caller.
		internal static object Call (MonoBehaviour b, string name, object value)
		{
			// A message whose method returns an IEnumerator only hands back the iterator, which
			// StartCoroutine(string) relies on; called as Start or an OnMouse message its body
			// never runs, whereas Unity starts such messages as coroutines.
			var m = FindMethod (b.GetType (), name);
			if (m == null)
				return null;
			try {
				return m.Invoke (b, m.GetParameters ().Length == 1 ? new [] { value } : null);
			} catch (TargetInvocationException e) {
				Debug.LogException (e.InnerException);
				return null;
			}
		}

		internal static void Send (GameObject go, string name, object value, bool requireReceiver)
		{
			bool received = false;
			foreach (var c in go.components.ToArray ())
				if (c is MonoBehaviour b && !b.destroyed && FindMethod (b.GetType (), name) != null) {
					received = true;
					Call (b, name, value);
				}
			if (!received && requireReceiver)
				Debug.LogError ("SendMessage " + name + " has no receiver!");
		}

		static void MouseEvents ()
		{
			// Only OnMouseDown, OnMouseDrag and OnMouseUp are sent; Unity also sends OnMouseEnter,
			// OnMouseOver, OnMouseExit and OnMouseUpAsButton.
			if (Input.pressed) {
				var cam = Camera.main;
				var hit = cam == null ? null : TopmostCollider (cam.ScreenToWorldPoint (Input.mousePosition));
				mouseTarget = hit == null ? null : hit.gameObject;
				if (mouseTarget != null)
					Send (mouseTarget, "OnMouseDown", null, false);
			} else if (Input.down && mouseTarget != null)
				Send (mouseTarget, "OnMouseDrag", null, false);
			if (Input.released && mouseTarget != null) {
				Send (mouseTarget, "OnMouseUp", null, false);
				mouseTarget = null;
			}
		}

		// The enabled collider on an active object that holds the point and lies nearest the
		// camera (lowest z).
		internal static Collider2D TopmostCollider (Vector2 point)
		{
			Collider2D best = null;
			foreach (var go in objects)
				foreach (var c in go.components)
					if (c is Collider2D col && !col.destroyed && col.OverlapPoint (point)
						&& (best == null || col.transform.position.z < best.transform.position.z))
						best = col;
			return best;
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add (co);
			Advance (co);
			return co;
		}

		static void Advance (Coroutine co)
		{
			bool more;
			try {
				more = co.routine.MoveNext ();
			} catch (Exception e) {
				Debug.LogException (e);
				more = false;
			}
			if (!more) {
				co.done = true;
				coroutines.Remove (co);
				return;
			}
			co.wait = co.routine.Current;
			if (co.wait is WaitForSeconds w)
				co.resumeAt = time + w.seconds;
			else if (co.wait is IEnumerator nested)
				co.wait = StartCoroutine (co.owner, nested);
			co.resumeFrame = frame + 1;
		}

		static void RunCoroutines (bool endOfFrame)
		{
			foreach (var co in coroutines.ToArray ()) {
				if (co.done)
					continue;
				bool ready;
				if (co.wait is WaitForEndOfFrame)
					ready = endOfFrame;
				else if (endOfFrame)
					ready = false;
				else if (co.wait is WaitForSeconds)
					ready = time >= co.resumeAt;
				else if (co.wait is Coroutine inner)
					ready = inner.done;
				else
					ready = frame >= co.resumeFrame;
				if (ready)
					Advance (co);
			}
		}

		internal static void StopCoroutines (Predicate<Coroutine> match)
		{
			foreach (var co in coroutines.FindAll (match))
				co.done = true;
			coroutines.RemoveAll (match);
		}

		class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
			public float repeatRate;
		}

		internal static void Schedule (MonoBehaviour owner, string method, float delay, float repeatRate)
		{
			invocations.Add (new Invocation { owner = owner, method = method, due = time + delay, repeatRate = repeatRate });
		}

		internal static void CancelInvokes (MonoBehaviour owner, string method)
		{
			invocations.RemoveAll (i => i.owner == owner && i.method == method);
		}

		static void RunInvokes ()
		{
			foreach (var inv in invocations.ToArray ()) {
				if (!invocations.Contains (inv) || time < inv.due)
					continue;
				if (inv.repeatRate > 0)
					inv.due += inv.repeatRate;
				else
					invocations.Remove (inv);
				if (inv.owner != null)
					Call (inv.owner, inv.method, null);
			}
			invocations.RemoveAll (i => i.owner == null);
		}

		internal static void DestroyLater (Object o)
		{
			if (!(o is null) && !o.destroyed && !doomed.Contains (o))
				doomed.Add (o);
		}

		static void DestroyNow (Object o)
		{
			if (o.destroyed)
				return;
			if (o is GameObject go) {
				Kill (go);
				var parent = go.transform.parentT;
				if (parent is object)
					parent.children.Remove (go.transform);
			} else if (o is Component c && !(c is Transform)) {
				Retire (c);
				c.owner.components.Remove (c);
			} else
				o.destroyed = true;
		}

		static void Kill (GameObject go)
		{
			foreach (var child in go.transform.children.ToArray ())
				Kill (child.gameObject);
			foreach (var c in go.components.ToArray ())
				Retire (c);
			go.destroyed = true;
			objects.Remove (go);
		}

		static void Retire (Component c)
		{
			if (c is MonoBehaviour b) {
				if (b.live) {
					b.live = false;
					Call (b, "OnDisable", null);
				}
				if (b.awoken)
					Call (b, "OnDestroy", null);
				StopCoroutines (co => co.owner == b);
			}
			c.destroyed = true;
		}

		// Clones the hierarchy with its components; references to parts of the original inside
		// the clone are pointed at the clone's own parts, as Unity does.
		internal static T Instantiate<T> (T original, Vector3? position, Quaternion? rotation) where T : Object
		{
			var source = original as GameObject ?? ((Component)(Object)original).gameObject;
			var map = new Dictionary<Object, Object> ();
			bool wasLoading = loading;
			loading = true;
			var copy = Clone (source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (var part in map.Values)
				if (part is Component c && !(c is Transform))
					Remap (c, map);
			if (position.HasValue)
				copy.transform.position = position.Value;
			if (rotation.HasValue)
				copy.transform.rotation = rotation.Value;
			loading = wasLoading;
			Refresh (copy);
			return (T)map [original];
		}

		static GameObject Clone (GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject (source.name) { tag = source.tag, active = source.active };
			copy.components [0] = source.transform.CloneFor (copy);
			map [source] = copy;
			map [source.transform] = copy.transform;
			if (parent is object) {
				copy.transform.parentT = parent;
				parent.children.Add (copy.transform);
			}
			foreach (var c in source.components.ToArray ())
				if (!(c is Transform) && !c.destroyed) {
					var part = c.CloneFor (copy);
					copy.components.Add (part);
					if (part is MonoBehaviour b)
						behaviours.Add (b);
					map [c] = part;
				}
			foreach (var child in source.transform.children.ToArray ())
				Clone (child.gameObject, copy.transform, map);
			return copy;
		}

		static void Remap (Component part, Dictionary<Object, Object> map)
		{
			for (var t = part.GetType (); t != typeof (Object); t = t.BaseType)
				foreach (var f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					var value = f.GetValue (part);
					if (value is Object o && map.TryGetValue (o, out var mapped))
						f.SetValue (part, mapped);
					else if (value is IList list && !(value is Array a && !typeof (Object).IsAssignableFrom (a.GetType ().GetElementType ())))
						for (int i = 0; i < list.Count; i++)
							if (list [i] is Object item && map.TryGetValue (item, out var mappedItem))
								list [i] = mappedItem;
				}
		}
	}
}
