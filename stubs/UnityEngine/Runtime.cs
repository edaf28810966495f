// Stand-in for Unity's player loop and scene manager (UnityEngine is not rebuilt here). The host (example/, tests/)
// registers a builder for each scene, loads one, and drives frames; this class sends the messages that Unity would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Runtime {
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action> ();
		static readonly List<string> sceneOrder = new List<string> ();
		static List<GameObject> objects = new List<GameObject> ();
		static List<Invocation> invokes = new List<Invocation> ();
		static List<Coroutine> coroutines = new List<Coroutine> ();
		static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>> ();
		static HashSet<string> touching = new HashSet<string> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		static bool loading;
		static string pendingScene;
		static float fixedAccumulator;
		internal static bool inFixedStep;
		internal static int sceneIndex;

		class Invocation {
			public MonoBehaviour owner;
			public string name;
			public float time, repeat;
		}

		/// <summary>True once the game asked to quit (Application.Quit) or the host quit.</summary>
		public static bool QuitRequested { get; internal set; }

		public static void RegisterScene (string name, Action builder) {
			builders [name] = builder;
			if (!sceneOrder.Contains (name)) sceneOrder.Add (name);
		}

		/// <summary>A fresh engine: no objects, timers or keys, and PlayerPrefs read again from the data folder.</summary>
		public static void Reset () {
			objects = new List<GameObject> ();
			invokes = new List<Invocation> ();
			coroutines = new List<Coroutine> ();
			destroys = new List<KeyValuePair<Object, float>> ();
			touching = new HashSet<string> ();
			pendingScene = null;
			fixedAccumulator = 0;
			QuitRequested = false;
			Time.Reset ();
			Input.Reset ();
			PlayerPrefs.Reload ();
			AudioListener.pause = false;
			Social.Active = null;
			Application.loadedLevelName = null;
		}

		/// <summary>Replaces the scene's objects with the builder's, then Awake, OnEnable and OnLevelWasLoaded.</summary>
		public static void LoadScene (string name) {
			if (!builders.ContainsKey (name)) {
				Debug.LogError ("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			foreach (GameObject g in objects.ToList ()) if (g.transform.parent == null && !g.destroyed) DestroyNow (g);
			objects = objects.Where (g => !g.inScene && !g.destroyed).ToList ();
			invokes.Clear ();
			coroutines.Clear ();
			destroys.Clear ();
			touching.Clear ();
			loading = true;
			try {
				builders [name] ();
			} finally {
				loading = false;
			}
			Application.loadedLevelName = name;
			sceneIndex = sceneOrder.IndexOf (name);
			foreach (GameObject g in SceneObjects ().ToList ()) if (g.activeInHierarchy) Wake (g);
			foreach (MonoBehaviour b in Behaviours ()) Call (b, "OnLevelWasLoaded", sceneIndex);
		}

		/// <summary>Takes an object and its children out of the scene: a prefab gets no messages and is not found.</summary>
		public static GameObject MakePrefab (GameObject g) {
			g.inScene = false;
			foreach (Transform child in g.transform) MakePrefab (child.gameObject);
			return g;
		}

		internal static void Register (GameObject g) { objects.Add (g); }
		/// <summary>The scene's objects, in the order they were made.</summary>
		public static IEnumerable<GameObject> Objects () { return SceneObjects (); }
		internal static IEnumerable<GameObject> SceneObjects () { return objects.Where (g => g.inScene && !g.destroyed); }

		static IEnumerable<MonoBehaviour> Behaviours () {
			return SceneObjects ().Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<MonoBehaviour> ())
				.Where (b => b.enabled && !b.destroyed).ToList ();
		}

		static void Wake (GameObject g) {
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour> ().ToList ()) {
				if (!b.awoken) {
					b.awoken = true;
					Call (b, "Awake", null);
				}
				if (b.enabled && g.activeInHierarchy) Call (b, "OnEnable", null);
			}
		}

		internal static void Added (Component c) {
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null || loading || !c.gameObject.inScene || !c.gameObject.activeInHierarchy) return;
			b.awoken = true;
			Call (b, "Awake", null);
			Call (b, "OnEnable", null);
		}

		internal static void ActiveChanged (GameObject g, bool nowActive) {
			if (!g.inScene || loading) return;
			if (nowActive) {
				Wake (g);
			} else {
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour> ().ToList ()) {
					if (b.awoken && b.enabled) Call (b, "OnDisable", null);
					coroutines.RemoveAll (co => co.owner == b);
				}
			}
			foreach (Transform child in g.transform) {
				if (child.gameObject.activeSelf) ActiveChanged (child.gameObject, nowActive);
			}
		}

		/// <summary>Finds a message method by name, private ones too, preferring the form that takes the value.</summary>
		internal static MethodInfo FindMethod (Type type, string name, object value) {
			string key = type.FullName + ":" + name + ":" + (value == null ? "" : value.GetType ().FullName);
			MethodInfo found;
			if (methods.TryGetValue (key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType) {
				MethodInfo[] named = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where (m => m.Name == name && m.GetParameters ().Length <= 1).ToArray ();
				found = named.FirstOrDefault (m => m.GetParameters ().Length == 1 && value != null && m.GetParameters () [0].ParameterType.IsInstanceOfType (value))
					?? named.FirstOrDefault (m => m.GetParameters ().Length == 0)
					?? named.FirstOrDefault (m => value == null);
			}
			methods [key] = found;
			return found;
		}

		/// <summary>Calls a message; an exception is logged and the frame goes on. False when no method has that name.</summary>
		internal static bool Call (Component c, string name, object value) {
			MethodInfo m = FindMethod (c.GetType (), name, value);
			if (m == null) return false;
			ParameterInfo[] ps = m.GetParameters ();
			object[] args = ps.Length == 0 ? new object[0] : new[] { value ?? (ps [0].ParameterType.IsValueType ? Activator.CreateInstance (ps [0].ParameterType) : null) };
			try {
				object result = m.Invoke (c, args);
				if (result is IEnumerator) StartCoroutine ((MonoBehaviour)c, (IEnumerator)result, name);
			} catch (TargetInvocationException e) {
				Debug.LogException (e.InnerException);
			} catch (ArgumentException e) {
				Debug.LogException (e);
			}
			return true;
		}

		/// <summary>One frame: Start, FixedUpdate with physics every 0.02 s of game time, Update, Invoke timers,
		/// coroutines, animators, OnGUI, end of frame, delayed Destroy and scene loads.</summary>
		public static void Frame (float deltaTime) {
			Time.frameCount++;
			Time.frameDelta = deltaTime * Time.timeScale;
			RunStarts ();
			fixedAccumulator += Time.frameDelta;
			// The number of catch-up steps in one frame has no limit here, whereas Unity caps them
			// through Time.maximumDeltaTime.
			while (fixedAccumulator >= Time.fixedDeltaTime - 1e-6f) {
				fixedAccumulator -= Time.fixedDeltaTime;
				Time.fixedTime += Time.fixedDeltaTime;
				inFixedStep = true;
				foreach (MonoBehaviour b in Behaviours ()) Call (b, "FixedUpdate", null);
				Physics.Step (touching);
				inFixedStep = false;
				RunStarts ();
			}
			Time.time += Time.frameDelta;
			foreach (MonoBehaviour b in Behaviours ()) Call (b, "Update", null);
			RunInvokes ();
			RunCoroutines (false);
			foreach (MonoBehaviour b in Behaviours ()) Call (b, "LateUpdate", null);
			// Animators step after LateUpdate here, whereas Unity runs its internal animation
			// update before LateUpdate.
			foreach (Animator a in SceneObjects ().Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<Animator> ()).ToList ()) a.Tick (Time.frameDelta);
			// OnGUI is called once per frame here, whereas Unity calls it once for each GUI event,
			// so usually several times per frame.
			foreach (MonoBehaviour b in Behaviours ()) Call (b, "OnGUI", null);
			RunCoroutines (true);
			RunDestroys ();
			Input.EndFrame ();
			if (pendingScene != null) {
				string name = pendingScene;
				pendingScene = null;
				LoadScene (name);
			}
		}

		static void RunStarts () {
			foreach (MonoBehaviour b in Behaviours ()) {
				if (b.awoken && !b.started) {
					b.started = true;
					Call (b, "Start", null);
				}
			}
		}

		internal static void RequestScene (string name) { pendingScene = name; }

		/// <summary>Ends the game as Unity does: OnApplicationPause(true), then OnApplicationQuit.</summary>
		public static void Quit () {
			foreach (MonoBehaviour b in Behaviours ()) Call (b, "OnApplicationPause", true);
			foreach (MonoBehaviour b in Behaviours ()) Call (b, "OnApplicationQuit", null);
			// The scene's objects stay alive here, whereas Unity then destroys them, sending
			// OnDisable and OnDestroy.
			QuitRequested = true;
		}

		// ---- Invoke ----
		internal static void AddInvoke (MonoBehaviour owner, string name, float delay, float repeat) {
			invokes.Add (new Invocation { owner = owner, name = name, time = Time.time + delay, repeat = repeat });
		}
		static void RunInvokes () {
			foreach (Invocation i in invokes.ToList ()) {
				if (i.owner.IsGone) {
					invokes.Remove (i);
				} else if (i.time <= Time.time + 1e-5f && i.owner.gameObject.activeInHierarchy && invokes.Contains (i)) {
					if (i.repeat > 0) i.time += i.repeat; else invokes.Remove (i);
					if (!Call (i.owner, i.name, null)) Debug.LogError ("Trying to Invoke method: " + i.owner.GetType ().Name + "." + i.name + " couldn't be called.");
				}
			}
		}

		// ---- Coroutines ----
		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine, string name) {
			Coroutine co = new Coroutine { owner = owner, methodName = name };
			co.stack.Push (routine);
			coroutines.Add (co);
			Advance (co);
			co.startFrame = Time.frameCount;
			return co;
		}
		static void Advance (Coroutine co) {
			co.waiting = null;
			while (co.stack.Count > 0) {
				IEnumerator top = co.stack.Peek ();
				bool more;
				try {
					more = top.MoveNext ();
				} catch (Exception e) {
					Debug.LogException (e);
					co.stack.Clear ();
					break;
				}
				if (!more) {
					co.stack.Pop ();
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator) {
					co.stack.Push ((IEnumerator)current);
					continue;
				}
				if (current is WaitForSeconds) co.resumeAt = Time.time + ((WaitForSeconds)current).seconds;
				co.waiting = current ?? new object ();
				return;
			}
			co.done = true;
			coroutines.Remove (co);
		}
		static void RunCoroutines (bool endOfFrame) {
			foreach (Coroutine co in coroutines.ToList ()) {
				if (co.done || !coroutines.Contains (co)) continue;
				if (co.owner.IsGone) {
					coroutines.Remove (co);
					continue;
				}
				if (co.waiting is WaitForEndOfFrame) {
					if (endOfFrame) Advance (co);
				} else if (endOfFrame || co.startFrame == Time.frameCount) {
					continue;
				} else if (co.waiting is WaitForSeconds) {
					if (Time.time + 1e-5f >= co.resumeAt) Advance (co);
				} else if (co.waiting is Coroutine) {
					if (((Coroutine)co.waiting).done) Advance (co);
				} else {
					Advance (co);
				}
			}
		}

		// ---- Destroy ----
		internal static void ScheduleDestroy (Object obj, float delay) {
			destroys.Add (new KeyValuePair<Object, float> (obj, Time.time + delay));
		}
		static void RunDestroys () {
			foreach (KeyValuePair<Object, float> d in destroys.ToList ()) {
				if (d.Value <= Time.time + 1e-5f) {
					destroys.Remove (d);
					if (d.Key) DestroyNow (d.Key);
				}
			}
		}
		static void DestroyNow (Object obj) {
			GameObject g = obj as GameObject;
			if (g == null) {
				Component c = obj as Component;
				// An asset, such as a texture, is only marked destroyed.
				if (ReferenceEquals (c, null)) {
					obj.destroyed = true;
					return;
				}
				// No OnDestroy message is sent anywhere in this stub, whereas Unity calls
				// OnDestroy on each destroyed script that was awoken.
				if (c is MonoBehaviour && ((MonoBehaviour)c).awoken && ((MonoBehaviour)c).enabled && c.gameObject.activeInHierarchy && c.gameObject.inScene) Call (c, "OnDisable", null);
				c.destroyed = true;
				c.gameObject.components.Remove (c);
				return;
			}
			if (g.activeInHierarchy && g.inScene) ActiveChanged (g, false);
			MarkDestroyed (g);
			if (g.transform.parent != null) g.transform.parent.children.Remove (g.transform);
		}
		static void MarkDestroyed (GameObject g) {
			g.destroyed = true;
			foreach (Component c in g.components) c.destroyed = true;
			foreach (Transform child in g.transform.children) MarkDestroyed (child.gameObject);
		}

		// ---- Instantiate ----
		internal static T Copy<T> (T original, GameObject source, Vector3 position, Quaternion rotation) where T : Object {
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			bool wasLoading = loading;
			loading = true;
			GameObject clone = CloneTree (source, map);
			foreach (KeyValuePair<Object, Object> pair in map.ToList ()) {
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields (pair.Key, pair.Value, map);
			}
			loading = wasLoading;
			clone.name = source.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			if (!loading && clone.activeInHierarchy) WakeTree (clone);
			return (T)map [original];
		}
		static void WakeTree (GameObject g) {
			if (!g.activeInHierarchy) return;
			Wake (g);
			foreach (Transform child in g.transform) WakeTree (child.gameObject);
		}
		static GameObject CloneTree (GameObject source, Dictionary<Object, Object> map) {
			GameObject g = new GameObject (source.name);
			g.tag = source.tag;
			g.layer = source.layer;
			g.isActive = source.isActive;
			g.transform.localPosition = source.transform.localPosition;
			g.transform.localRotation = source.transform.localRotation;
			g.transform.localScale = source.transform.localScale;
			map [source] = g;
			map [source.transform] = g.transform;
			foreach (Component c in source.components) {
				if (c is Transform) continue;
				Component copy = (Component)Activator.CreateInstance (c.GetType ());
				g.Attach (copy);
				map [c] = copy;
			}
			foreach (Transform child in source.transform.children) {
				GameObject childCopy = CloneTree (child.gameObject, map);
				childCopy.transform.parentTransform = g.transform;
				g.transform.children.Add (childCopy.transform);
			}
			return g;
		}
		/// <summary>Copies what Unity serializes: public fields, and the stand-in's own state;
		/// references into the copied hierarchy point at the copies.</summary>
		static void CopyFields (Object source, Object target, Dictionary<Object, Object> map) {
			for (Type t = source.GetType (); t != typeof (Component) && t != null; t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.GetCustomAttribute<NonSerializedAttribute> () != null) continue;
					// A private field of game code is never copied, even one Unity would serialize
					// through SerializeField.
					if (!f.IsPublic && t.Assembly != typeof (Object).Assembly) continue;
					f.SetValue (target, MapValue (f.GetValue (source), map));
				}
			}
		}
		static object MapValue (object value, Dictionary<Object, Object> map) {
			Object o = value as Object;
			if (!ReferenceEquals (o, null)) return map.ContainsKey (o) ? map [o] : o;
			Array array = value as Array;
			if (array != null) {
				Array copy = (Array)array.Clone ();
				for (int i = 0; i < copy.Length; i++) copy.SetValue (MapValue (copy.GetValue (i), map), i);
				return copy;
			}
			IList list = value as IList;
			if (list != null && value.GetType ().IsGenericType) {
				IList copy = (IList)Activator.CreateInstance (value.GetType ());
				foreach (object item in list) copy.Add (MapValue (item, map));
				return copy;
			}
			// Any other value, including an instance of a serializable class or a type Unity does
			// not serialize, such as a Dictionary, is shared by reference here; Unity deep-copies
			// serializable class instances and leaves fields it does not serialize out of the
			// copy.
			return value;
		}
	}
}
