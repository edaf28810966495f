// Stand-ins for Unity's sound, drawing and animation (no renderer, sound or animation is rebuilt here): they keep
// their values and draw or play nothing. The Animator keeps parameters and a plain state model.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine {
	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public bool mute;
		public bool ignoreListenerPause;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true from here on in this stub, whereas in Unity it goes back to false
		/// once the clip ends or playback stops.
		/// </summary>
		public void Play () { isPlaying = true; }
		/// <summary>
		/// Nothing is played and no object is made here, whereas Unity creates a temporary game
		/// object with an audio source to play the clip.
		/// </summary>
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) { }
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position, float volume) { }
	}

	public static class AudioListener {
		public static bool pause;
	}

	public class Texture : Object { }

	public class Texture2D : Texture {
		public int width, height;
		/// <summary>
		/// The format and mipChain arguments are ignored in this stub.
		/// </summary>
		public Texture2D (int width, int height, TextureFormat format, bool mipChain) { this.width = width; this.height = height; }
		/// <summary>
		/// No pixels are copied here, unlike Unity, which reads them from the active render target
		/// into the texture.
		/// </summary>
		public void ReadPixels (Rect source, int destX, int destY) { }
		public void Apply () { }
		/// <summary>A blank (black) picture of the texture's size: nothing is rendered here.</summary>
		public byte[] EncodeToPNG () {
			MemoryStream png = new MemoryStream ();
			png.Write (new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			byte[] header = new byte[13];
			BigEndian (header, 0, (uint)width);
			BigEndian (header, 4, (uint)height);
			header [8] = 8;
			header [9] = 2;
			Chunk (png, "IHDR", header);
			MemoryStream pixels = new MemoryStream ();
			using (ZLibStream z = new ZLibStream (pixels, CompressionLevel.Fastest, true)) {
				byte[] row = new byte[1 + width * 3];
				for (int y = 0; y < height; y++) z.Write (row, 0, row.Length);
			}
			Chunk (png, "IDAT", pixels.ToArray ());
			Chunk (png, "IEND", new byte[0]);
			return png.ToArray ();
		}
		static void BigEndian (byte[] b, int at, uint v) {
			b [at] = (byte)(v >> 24);
			b [at + 1] = (byte)(v >> 16);
			b [at + 2] = (byte)(v >> 8);
			b [at + 3] = (byte)v;
		}
		static void Chunk (Stream s, string type, byte[] data) {
			byte[] b = new byte[12 + data.Length];
			BigEndian (b, 0, (uint)data.Length);
			for (int i = 0; i < 4; i++) b [4 + i] = (byte)type [i];
			Array.Copy (data, 0, b, 8, data.Length);
			uint crc = 0xffffffff;
			for (int i = 4; i < 8 + data.Length; i++) {
				crc ^= b [i];
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xedb88320 ^ (crc >> 1) : crc >> 1;
			}
			BigEndian (b, 8 + data.Length, ~crc);
			s.Write (b, 0, b.Length);
		}
	}

	public class Material : Object {
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component {
		public Material material = new Material ();
		public int sortingOrder;
	}
	public class TrailRenderer : Renderer { }

	public static class GUI {
		public static Color color = Color.white;
		public static int depth;
		public static void DrawTexture (Rect position, Texture image) { }
	}

	public class WWWForm {
		public byte[] data { get; private set; }
		/// <summary>
		/// data keeps only the last contents given and drops the field and file names, whereas
		/// Unity's data is the whole encoded multipart form.
		/// </summary>
		public void AddBinaryData (string fieldName, byte[] contents, string fileName) { data = contents; }
	}

	/// <summary>Parameters are kept. The state is the last bool set true while its clip plays (one second); its last
	/// frame is a transition, then the base state "Idle" comes back.</summary>
	public class Animator : Behaviour {
		public const float ClipLength = 1f;
		public const string BaseState = "Idle";
		readonly Dictionary<string, object> parameters = new Dictionary<string, object> ();
		string state = BaseState;
		float stateTime;
		bool inTransition;

		public void SetFloat (string name, float value) { parameters [name] = value; }
		public float GetFloat (string name) { object v; return parameters.TryGetValue (name, out v) && v is float ? (float)v : 0f; }
		public void SetBool (string name, bool value) {
			parameters [name] = value;
			if (value) {
				state = name;
				stateTime = 0;
				inTransition = false;
			}
		}
		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex) { return new AnimatorStateInfo (state); }
		public bool IsInTransition (int layerIndex) { return inTransition; }

		internal void Tick (float deltaTime) {
			if (!enabled || state == BaseState) return;
			if (inTransition) {
				state = BaseState;
				inTransition = false;
				return;
			}
			stateTime += deltaTime;
			if (stateTime >= ClipLength) inTransition = true;
		}
	}

	public struct AnimatorStateInfo {
		readonly string name;
		internal AnimatorStateInfo (string name) { this.name = name; }
		public bool IsName (string stateName) { return name == stateName; }
	}

	public class StateMachineBehaviour : Object {
		public virtual void OnStateEnter (Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}
}

namespace UnityEngine.Events {
	public delegate void UnityAction<T0> (T0 arg0);
	public class UnityEvent<T0> {
		readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>> ();
		public void AddListener (UnityAction<T0> call) { listeners.Add (call); }
		public void Invoke (T0 arg0) { foreach (UnityAction<T0> call in listeners.ToArray ()) call (arg0); }
	}
}

namespace UnityEngine.UI {
	public class Graphic : MonoBehaviour {
		public Color color = Color.white;
	}

	public class Text : Graphic {
		public string text = "";
	}

	public class Image : Graphic {
		public float fillAmount = 1;
	}

	public class Toggle : MonoBehaviour {
		public class ToggleEvent : Events.UnityEvent<bool> { }
		[NonSerialized] public ToggleEvent onValueChanged = new ToggleEvent ();
		bool on = true;
		/// <summary>A change sends the new value to the wired handlers, as Unity does.</summary>
		public bool isOn {
			get { return on; }
			set {
				if (on == value) return;
				on = value;
				onValueChanged.Invoke (value);
			}
		}
	}
}

namespace UnityEngine.EventSystems {
	public class EventSystem {
		public static EventSystem current = new EventSystem ();
		/// <summary>No pointer is ever over the UI here.</summary>
		public bool IsPointerOverGameObject () { return false; }
	}
}
