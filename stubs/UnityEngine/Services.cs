// Stand-ins for Unity's services (UnityEngine is not rebuilt here): Application, PlayerPrefs kept in a file, Time,
// Input set by the host, Screen and an orthographic Camera, Debug and the local Social service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {
	public static class Application {
		/// <summary>The data folder is named by the environment variable UNITY_PERSISTENT_DATA.</summary>
		public const string DataFolderVariable = "UNITY_PERSISTENT_DATA";
		public static string loadedLevelName { get; internal set; }
		public static int targetFrameRate;
		public static string persistentDataPath {
			get {
				string path = Environment.GetEnvironmentVariable (DataFolderVariable);
				if (string.IsNullOrEmpty (path)) path = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "unity-stand-in");
				Directory.CreateDirectory (path);
				return path;
			}
		}
		/// <summary>The scene changes at the end of the frame.</summary>
		public static void LoadLevel (string name) { Runtime.RequestScene (name); }
		/// <summary>
		/// Only prints the address, unlike Unity, which hands it to the device's browser or the app
		/// that handles it.
		/// </summary>
		public static void OpenURL (string url) { Console.WriteLine ("[OpenURL] " + url); }
		public static void Quit () {
			Console.WriteLine ("[Application] Quit");
			Runtime.Quit ();
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, JsonElement> values;
		static string File { get { return Path.Combine (Application.persistentDataPath, "PlayerPrefs.json"); } }

		internal static void Reload () { values = null; }
		static Dictionary<string, JsonElement> Values {
			get {
				if (values == null) {
					values = System.IO.File.Exists (File) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>> (System.IO.File.ReadAllText (File)) : new Dictionary<string, JsonElement> ();
				}
				return values;
			}
		}
		static void Set (string key, object value) {
			Values [key] = JsonSerializer.SerializeToElement (value);
			// Every set rewrites the whole file at once, unlike Unity, which writes prefs to disk
			// only on PlayerPrefs.Save or on quit; this stub has no public Save.
			Save ();
		}
		static void Save () { System.IO.File.WriteAllText (File, JsonSerializer.Serialize (Values)); }

		public static int GetInt (string key) { return GetInt (key, 0); }
		public static int GetInt (string key, int defaultValue) {
			JsonElement e;
			int value;
			return Values.TryGetValue (key, out e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32 (out value) ? value : defaultValue;
		}
		public static void SetInt (string key, int value) { Set (key, value); }
		public static string GetString (string key) {
			JsonElement e;
			return Values.TryGetValue (key, out e) && e.ValueKind == JsonValueKind.String ? e.GetString () : string.Empty;
		}
		public static void SetString (string key, string value) { Set (key, value); }
		public static void DeleteAll () {
			Values.Clear ();
			Save ();
		}
	}

	public static class Time {
		internal static float frameDelta;
		public static float time;
		public static float fixedTime;
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1;
		public static int frameCount;
		/// <summary>Inside FixedUpdate this is the fixed step, as in Unity.</summary>
		public static float deltaTime { get { return Runtime.inFixedStep ? fixedDeltaTime : frameDelta; } }
		internal static void Reset () {
			frameDelta = time = fixedTime = 0;
			fixedDeltaTime = 0.02f;
			timeScale = 1;
		}
	}

	public enum KeyCode { A, M, S, W, Escape }

	public static class Input {
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode> ();
		public static Vector3 mousePosition;
		public static Vector3 acceleration;
		public static bool GetKeyDown (KeyCode key) { return down.Contains (key); }
		/// <summary>For the host: the key reads as pressed until the end of the next frame.</summary>
		public static void PressKey (KeyCode key) { down.Add (key); }
		internal static void EndFrame () { down.Clear (); }
		internal static void Reset () {
			down.Clear ();
			mousePosition = acceleration = Vector3.zero;
		}
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Screen {
		/// <summary>
		/// The size starts at 720 by 1280 and is a plain settable field, unlike Unity, where width
		/// and height report the real display or window.
		/// </summary>
		public static int width = 720;
		public static int height = 1280;
		public static int sleepTimeout;
	}

	public enum TextureFormat { RGB24 }

	public static class Debug {
		/// <summary>Errors and exceptions logged.</summary>
		public static int errorCount;
		public static void Log (object message) { Console.WriteLine ("[Log] " + message); }
		public static void LogWarning (object message) { Console.WriteLine ("[Warning] " + message); }
		public static void LogError (object message) {
			errorCount++;
			Console.WriteLine ("[Error] " + message);
		}
		public static void LogException (Exception e) {
			errorCount++;
			Console.WriteLine ("[Exception] " + e);
		}
	}

	public class Camera : Behaviour {
		public float orthographicSize = 5;
		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main {
			get {
				GameObject g = Runtime.SceneObjects ().FirstOrDefault (o => o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera> () != null);
				return g == null ? null : g.GetComponent<Camera> ();
			}
		}
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		Vector3 Offset (Vector3 screen) {
			return new Vector3 ((screen.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect, (screen.y / Screen.height - 0.5f) * 2 * orthographicSize, screen.z);
		}
		/// <summary>Orthographic: the ray starts on the camera plane and looks along the camera.</summary>
		public Ray ScreenPointToRay (Vector3 screen) {
			return new Ray (transform.position + transform.rotation * Offset (new Vector3 (screen.x, screen.y, 0)), transform.forward);
		}
		public Vector3 ScreenToWorldPoint (Vector3 screen) { return transform.position + transform.rotation * Offset (screen); }
		public Vector3 WorldToScreenPoint (Vector3 world) {
			Vector3 l = Quaternion.Inverse (transform.rotation) * (world - transform.position);
			return new Vector3 ((l.x / (2 * orthographicSize * aspect) + 0.5f) * Screen.width, (l.y / (2 * orthographicSize) + 0.5f) * Screen.height, l.z);
		}
	}

	/// <summary>The sign-in and leaderboard service: once a platform is active, a local user signs in and what is
	/// reported is kept.</summary>
	public static class Social {
		public static ISocialPlatform Active;
		public static readonly Dictionary<string, long> scores = new Dictionary<string, long> ();
		public static readonly Dictionary<string, double> achievements = new Dictionary<string, double> ();
		public static ILocalUser localUser { get { return user; } }
		static readonly LocalUser user = new LocalUser ();

		class LocalUser : ILocalUser {
			public bool authenticated { get; private set; }
			public void Authenticate (Action<bool> callback) {
				authenticated = Active != null;
				Console.WriteLine ("[Social] sign-in " + (authenticated ? "succeeded" : "failed: no platform active"));
				callback (authenticated);
			}
		}

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback) {
			bool ok = user.authenticated;
			if (ok) achievements [achievementID] = progress;
			callback (ok);
		}
		public static void ReportScore (long score, string board, Action<bool> callback) {
			bool ok = user.authenticated;
			if (ok) scores [board] = score;
			callback (ok);
		}
		public static void ShowAchievementsUI () {
			Console.WriteLine ("[Social] achievements: " + string.Join (", ", achievements.Select (a => a.Key + " " + a.Value + "%")));
		}
		public static void ShowLeaderboardUI () {
			Console.WriteLine ("[Social] leaderboard: " + string.Join (", ", scores.Select (s => s.Key + " " + s.Value)));
		}
	}
}

namespace UnityEngine.SocialPlatforms {
	public interface ISocialPlatform { }
	public interface ILocalUser {
		bool authenticated { get; }
		void Authenticate (Action<bool> callback);
	}
}
