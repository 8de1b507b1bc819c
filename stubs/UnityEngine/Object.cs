// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour and
// Transform. Lifecycle calls (Awake, OnEnable, Start, Update, OnDisable ...) are made by Host.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator == (Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) { return !(a == b); }

		public static void Destroy (Object obj) { Host.DestroyLater (obj); }

		public static T Instantiate<T> (T original) where T : Object { return Host.Instantiate (original, null, null); }

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return Host.Instantiate (original, position, rotation);
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			foreach (var go in Host.objects.ToArray ())
				if (go.activeInHierarchy)
					foreach (var c in go.components)
						if (!c.destroyed && c is T found)
							return found;
			return null;
		}

		public static void DontDestroyOnLoad (Object target)
		{
			var go = target as GameObject ?? ((Component)target).gameObject;
			go.keepOnLoad = true;
		}

		public override string ToString () { return name; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool active = true;
		internal bool keepOnLoad;
		public string tag = "Untagged";

		public GameObject () : this ("New Game Object") { }

		public GameObject (string name)
		{
			this.name = name;
			var t = new Transform ();
			t.owner = this;
			components.Add (t);
			Host.objects.Add (this);
		}

		public Transform transform { get { return (Transform)components [0]; } }
		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			if (active == value)
				return;
			active = value;
			Host.Refresh (this);
		}

		public T GetComponent<T> ()
		{
			foreach (var c in components)
				if (!c.destroyed && c is T found)
					return found;
			return default (T);
		}

		public Component GetComponent (string type)
		{
			foreach (var c in components)
				if (!c.destroyed && c.GetType ().Name == type)
					return c;
			return null;
		}

		public T AddComponent<T> () where T : Component, new () { return Host.Add (this, new T ()); }

		// As in Unity, an inactive object gets no message (and so no animation event).
		public void SendMessage (string methodName, object value = null) { if (activeInHierarchy) Host.Send (this, methodName, value, true); }

		public static GameObject Find (string name)
		{
			// The name is matched whole, so a path such as a/b finds nothing here, whereas Unity's
			// GameObject.Find follows the slashes through the hierarchy.
			return Host.objects.Find (go => go.activeInHierarchy && go.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			// Any tag string is accepted and an unknown one just finds nothing; Unity throws when
			// the tag is not defined.
			return Host.objects.Find (go => go.activeInHierarchy && go.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Host.objects.FindAll (go => go.activeInHierarchy && go.tag == tag).ToArray ();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }

		public T GetComponent<T> () { return owner.GetComponent<T> (); }
		public Component GetComponent (string type) { return owner.GetComponent (type); }
		public void SendMessage (string methodName, object value = null) { owner.SendMessage (methodName, value); }

		// Called once the component sits on its GameObject.
		internal virtual void OnAdded () { }

		// The copy Instantiate puts on the clone; references are remapped afterwards by Host.
		internal virtual Component CloneFor (GameObject target)
		{
			var copy = (Component)MemberwiseClone ();
			copy.owner = target;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		internal bool isEnabled = true;

		public bool enabled {
			get { return isEnabled; }
			set {
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (this is MonoBehaviour)
					Host.Refresh (owner);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, live, started;

		public Coroutine StartCoroutine (IEnumerator routine) { return Host.StartCoroutine (this, routine); }

		public Coroutine StartCoroutine (string methodName)
		{
			var routine = (IEnumerator)Host.Call (this, methodName, null);
			return routine == null ? null : Host.StartCoroutine (this, routine);
		}

		public void StopCoroutine (IEnumerator routine) { Host.StopCoroutines (co => co.owner == this && co.routine == routine); }

		public void Invoke (string methodName, float time) { Host.Schedule (this, methodName, time, -1); }

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Host.Schedule (this, methodName, time, repeatRate);
		}

		public void CancelInvoke (string methodName) { Host.CancelInvokes (this, methodName); }

		public static void print (object message) { Debug.Log (message); }

		// Only the fields Unity serializes are copied; the others start as a new instance has them.
		internal override Component CloneFor (GameObject target)
		{
			var copy = (MonoBehaviour)Activator.CreateInstance (GetType ());
			foreach (var f in Host.SerializedFields (GetType ()))
				f.SetValue (copy, CopyValue (f.GetValue (this)));
			copy.isEnabled = isEnabled;
			copy.owner = target;
			return copy;
		}

		static object CopyValue (object value)
		{
			if (value is Array array)
				return array.Clone ();
			if (value is IList && value.GetType ().IsGenericType)
				return Activator.CreateInstance (value.GetType (), value);
			// Any other reference, such as an instance of a serializable plain class, is shared
			// between original and clone; Unity's Instantiate gives the clone its own copy of such
			// serialized data.
			return value;
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal Vector3 localPos, scale = Vector3.one;
		internal Quaternion localRot = Quaternion.identity;
		internal Transform parentT;
		internal List<Transform> children = new List<Transform> ();

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Vector3 localScale { get { return scale; } set { scale = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
		public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler (value); } }

		// Rotations are stored but do not move children: world position = parent position + scaled
		// local position.
		public Vector3 position {
			get { return parentT is null ? localPos : parentT.position + Vector3.Scale (parentT.lossyScale, localPos); }
			set { localPos = parentT is null ? value : Divide (value - parentT.position, parentT.lossyScale, localPos); }
		}

		public Quaternion rotation {
			get { return parentT is null ? localRot : parentT.rotation * localRot; }
			set {
				var p = parentT is null ? Quaternion.identity : parentT.rotation;
				localRot = new Quaternion (-p.x, -p.y, -p.z, p.w) * value;
			}
		}

		public Vector3 lossyScale { get { return parentT is null ? scale : Vector3.Scale (parentT.lossyScale, scale); } }

		// Setting the parent keeps the world position and scale, as Unity does.
		public Transform parent { get { return parentT; } set { SetParent (value); } }

		public void SetParent (Transform newParent)
		{
			if (ReferenceEquals (newParent, parentT))
				return;
			// Only world position and scale are carried over: localRotation stays as it was, so
			// the world rotation changes under a rotated parent, whereas Unity keeps it.
			Vector3 worldPosition = position, worldScale = lossyScale;
			if (parentT is object)
				parentT.children.Remove (this);
			parentT = newParent;
			if (newParent is object)
				newParent.children.Add (this);
			position = worldPosition;
			scale = newParent is null ? worldScale : Divide (worldScale, newParent.lossyScale, scale);
			Host.Refresh (owner);
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children [index]; }
		public IEnumerator GetEnumerator () { return children.ToArray ().GetEnumerator (); }

		/// <summary>
		/// relativeTo is ignored and the move is always along world axes; Unity's Space.Self moves
		/// along the object's own rotated axes.
		/// </summary>
		public void Translate (Vector3 translation, Space relativeTo) { position = position + translation; }

		static Vector3 Divide (Vector3 a, Vector3 b, Vector3 keep)
		{
			return new Vector3 (b.x != 0 ? a.x / b.x : keep.x, b.y != 0 ? a.y / b.y : keep.y, b.z != 0 ? a.z / b.z : keep.z);
		}

		internal override Component CloneFor (GameObject target)
		{
			var copy = (Transform)base.CloneFor (target);
			copy.parentT = null;
			copy.children = new List<Transform> ();
			return copy;
		}
	}

	public class RectTransform : Transform
	{
		/// <summary>
		/// These fields are plain storage that nothing here reads, so setting them moves and
		/// resizes nothing, unlike Unity's RectTransform.
		/// </summary>
		public Vector2 anchorMin, anchorMax, pivot, sizeDelta, anchoredPosition;
	}

	public enum Space { World, Self }

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal double resumeAt;
		internal int resumeFrame;
		internal bool done;
	}

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }
}
