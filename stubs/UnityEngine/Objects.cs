// Stand-in for Unity's object model (UnityEngine is not rebuilt here): objects, game objects, components, the
// transform hierarchy, Instantiate/Destroy and SendMessage by reflection. The player loop is in Runtime.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		[NonSerialized] internal bool destroyed;
		[NonSerialized] string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool IsGone { get { return destroyed; } }
		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null) && !o.IsGone; }
		public static bool operator == (Object a, Object b) {
			bool aNull = ReferenceEquals (a, null) || a.IsGone, bNull = ReferenceEquals (b, null) || b.IsGone;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode () { return base.GetHashCode (); }
		public override string ToString () { return name + " (" + GetType ().Name + ")"; }

		public static void Destroy (Object obj) { Destroy (obj, 0); }
		/// <summary>The object goes at the end of the frame, or once the delay has passed.</summary>
		public static void Destroy (Object obj, float delay) {
			// A Transform is destroyed here like any other component, whereas Unity refuses to
			// destroy a Transform and logs an error.
			if (obj) Runtime.ScheduleDestroy (obj, delay);
		}

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject source = original is Component ? ((Component)(Object)original).gameObject : (GameObject)(Object)original;
			return Runtime.Copy (original, source, position, rotation);
		}
	}

	public class GameObject : Object {
		[NonSerialized] internal List<Component> components = new List<Component> ();
		[NonSerialized] internal bool isActive = true;
		/// <summary>False for a prefab: outside every scene, it gets no messages and is not found.</summary>
		[NonSerialized] internal bool inScene;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }

		public GameObject (string name) {
			this.name = name;
			transform = new Transform ();
			Attach (transform);
			inScene = true;
			Runtime.Register (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return isActive; } }
		public bool activeInHierarchy { get { return isActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) {
			if (isActive == value) return;
			bool wasActive = activeInHierarchy;
			isActive = value;
			if (wasActive != activeInHierarchy) Runtime.ActiveChanged (this, !wasActive);
		}

		internal void Attach (Component c) {
			c.go = this;
			components.Add (c);
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			Attach (c);
			Runtime.Added (c);
			return c;
		}

		public T GetComponent<T> () where T : class {
			foreach (Component c in components) if (c is T && !c.destroyed) return c as T;
			return null;
		}
		public T[] GetComponents<T> () where T : class {
			return components.Where (c => c is T && !c.destroyed).Cast<T> ().ToArray ();
		}

		/// <summary>
		/// Only a whole-name match counts here, whereas Unity treats a name containing '/' as a
		/// path down the hierarchy.
		/// </summary>
		public static GameObject Find (string name) {
			return Runtime.SceneObjects ().FirstOrDefault (g => g.name == name && g.activeInHierarchy);
		}

		public void SendMessage (string methodName) { SendMessage (methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage (string methodName, object value) { SendMessage (methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage (string methodName, SendMessageOptions options) { SendMessage (methodName, null, options); }
		/// <summary>Calls the method of that name, private ones too, on every script of an active object.</summary>
		public void SendMessage (string methodName, object value, SendMessageOptions options) {
			bool received = false;
			if (activeInHierarchy && !IsGone) {
				foreach (Component c in components.ToList ()) {
					if (c is MonoBehaviour && Runtime.Call (c, methodName, value)) received = true;
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver) Debug.LogError ("SendMessage " + methodName + " has no receiver!");
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Component : Object {
		[NonSerialized] internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		internal override bool IsGone { get { return destroyed || go == null || go.destroyed; } }
		public T GetComponent<T> () where T : class { return go.GetComponent<T> (); }
		public T GetComponentInParent<T> () where T : class {
			for (Transform t = transform; t != null; t = t.parent) {
				// Inactive game objects on the way up are searched too, whereas Unity by default
				// skips components on inactive game objects.
				T c = t.gameObject.GetComponent<T> ();
				if (c != null) return c;
			}
			return null;
		}
		public void SendMessage (string methodName) { go.SendMessage (methodName); }
	}

	public class Behaviour : Component {
		[NonSerialized] bool isEnabled = true;
		public bool enabled {
			get { return isEnabled; }
			set {
				if (isEnabled == value) return;
				isEnabled = value;
				if (this is MonoBehaviour && go.activeInHierarchy && go.inScene) Runtime.Call (this, value ? "OnEnable" : "OnDisable", null);
			}
		}
	}

	public class Transform : Component, IEnumerable {
		[NonSerialized] internal Transform parentTransform;
		[NonSerialized] internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return parentTransform; } }
		public Transform GetChild (int index) { return children [index]; }
		public IEnumerator GetEnumerator () { return children.ToList ().GetEnumerator (); }

		public void SetParent (Transform p) { SetParent (p, true); }
		public void SetParent (Transform p, bool worldPositionStays) {
			Vector3 pos = position, scale = lossyScale;
			Quaternion rot = rotation;
			if (parentTransform != null) parentTransform.children.Remove (this);
			parentTransform = p;
			if (p != null) p.children.Add (this);
			if (worldPositionStays) {
				position = pos;
				rotation = rot;
				Vector3 ps = p == null ? Vector3.one : p.lossyScale;
				localScale = new Vector3 (scale.x / ps.x, scale.y / ps.y, scale.z / ps.z);
			}
		}

		public Vector3 lossyScale { get { return parentTransform == null ? localScale : Vector3.Scale (parentTransform.lossyScale, localScale); } }
		public Vector3 TransformPoint (Vector3 p) { return position + rotation * Vector3.Scale (lossyScale, p); }
		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint (localPosition); }
			set {
				if (parentTransform == null) { localPosition = value; return; }
				Vector3 l = Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position), s = parentTransform.lossyScale;
				localPosition = new Vector3 (l.x / s.x, l.y / s.y, l.z / s.z);
			}
		}
		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler (value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		/// <summary>Moves in the object's own space.</summary>
		public void Translate (Vector3 v) { position += rotation * v; }
		public void Rotate (Vector3 eulers) { localRotation = localRotation * Quaternion.Euler (eulers); }
		public void LookAt (Vector3 target) { rotation = Quaternion.LookRotation (target - position); }
	}

	public class MonoBehaviour : Behaviour {
		[NonSerialized] internal bool awoken, started;

		public void Invoke (string methodName, float time) { Runtime.AddInvoke (this, methodName, time, -1); }
		public void InvokeRepeating (string methodName, float time, float repeatRate) { Runtime.AddInvoke (this, methodName, time, repeatRate); }

		public Coroutine StartCoroutine (IEnumerator routine) { return Runtime.StartCoroutine (this, routine, null); }
		public Coroutine StartCoroutine (string methodName) { return StartCoroutine (methodName, null); }
		/// <summary>By name, with at most one argument, as Unity allows.</summary>
		public Coroutine StartCoroutine (string methodName, object value) {
			// A name with no matching method throws here, whereas Unity logs an error and starts
			// no coroutine.
			MethodInfo m = Runtime.FindMethod (GetType (), methodName, value);
			object[] args = m.GetParameters ().Length == 1 ? new[] { value } : new object[0];
			return Runtime.StartCoroutine (this, (IEnumerator)m.Invoke (this, args), methodName);
		}
	}

	public class Coroutine {
		internal MonoBehaviour owner;
		internal string methodName;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator> ();
		internal object waiting;
		internal float resumeAt;
		internal bool done;
		internal int startFrame;
	}
	public class YieldInstruction { }
	public class WaitForSeconds : YieldInstruction {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
	public class WaitForEndOfFrame : YieldInstruction { }

	[AttributeUsage (AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute { public HeaderAttribute (string header) { } }
	[AttributeUsage (AttributeTargets.Field, AllowMultiple = true)]
	public class TooltipAttribute : Attribute { public TooltipAttribute (string tooltip) { } }
}
