// Does Unity's part: loads a scene through its builder, drives frames of 1/60 s and turns commands into the
// touches, keys and tilts that Unity would deliver.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays a scene from a script of text commands, one command per line.
/// </summary>
public class Host {
	public const float FrameTime = 1f / 60f;

	/// <summary>
	/// The order matters: builders are registered before the reset, then the scene loads, then one
	/// frame runs so that a frame has passed before the first command.
	/// </summary>
	public void Start (string scene) {
		Scenes.Register ();
		Runtime.Reset ();
		Runtime.LoadScene (scene);
		Runtime.Frame (FrameTime);
	}

	/// <summary>
	/// Reads until the input ends or a quit is requested, and quits itself when the input runs out.
	/// </summary>
	public void Run (TextReader input) {
		string line;
		while (!Runtime.QuitRequested && (line = input.ReadLine ()) != null) Execute (line);
		if (!Runtime.QuitRequested) Runtime.Quit ();
	}

	public void Wait (float seconds) {
		// The frame count is seconds / FrameTime, rounded; for example, 0.5 s is 30 frames. A quit
		// stops the loop partway through a wait.
		for (int i = 0; i < Math.Round (seconds / FrameTime) && !Runtime.QuitRequested; i++) Runtime.Frame (FrameTime);
	}

	/// <summary>One command: click, toggle, tap, drag, key, tilt, move, wait, screen or quit.</summary>
	public void Execute (string line) {
		// Text after '#' is dropped, and quoted words keep their spaces: click "Main Camera" X
		// gives three words.
		string[] w = Regex.Matches (line.Split ('#') [0], "\"([^\"]*)\"|(\\S+)").Select (m => m.Groups [1].Success ? m.Groups [1].Value : m.Value).ToArray ();
		if (w.Length == 0) return;
		// key, tilt and wait take no object. For the other commands the second word names one,
		// looked up with GameObject.Find, which finds active objects only.
		GameObject target = w.Length > 1 && w [0] != "key" && w [0] != "tilt" && w [0] != "wait" ? GameObject.Find (w [1]) : null;
		if (w.Length > 1 && target == null && w [0] != "key" && w [0] != "tilt" && w [0] != "wait") {
			Console.WriteLine ("[Host] no active object named " + w [1]);
			return;
		}
		switch (w [0]) {
		case "click":
			// The optional fourth word becomes the method's argument.
			Click (target, w [2], w.Length > 3 ? Parse (w [3]) : null);
			break;
		case "toggle":
			Toggle toggle = target.GetComponent<Toggle> ();
			toggle.isOn = !toggle.isOn;
			break;
		case "tap":
			// The mouse position is set to the object's screen point before OnMouseDown is sent,
			// so handlers that read Input.mousePosition see where the tap landed.
			Input.mousePosition = Camera.main.WorldToScreenPoint (target.transform.position);
			target.SendMessage ("OnMouseDown", SendMessageOptions.DontRequireReceiver);
			break;
		case "drag":
			Input.mousePosition = new Vector3 (Number (w [2]), Number (w [3]), 0);
			target.SendMessage ("OnMouseDrag", SendMessageOptions.DontRequireReceiver);
			break;
		case "key":
			// Key names match KeyCode regardless of case.
			Input.PressKey ((KeyCode)Enum.Parse (typeof (KeyCode), w [1], true));
			break;
		case "tilt":
			// Only x is set. tilt, move, wait, screen and quit return without the extra frame that
			// the other commands get.
			Input.acceleration = new Vector3 (Number (w [1]), 0, 0);
			return;
		case "move":
			target.transform.position = new Vector3 (Number (w [2]), Number (w [3]), Number (w [4]));
			return;
		case "wait":
			Wait (Number (w [1]));
			return;
		case "screen":
			Screen ();
			return;
		case "quit":
			Runtime.Quit ();
			return;
		default:
			Console.WriteLine ("[Host] unknown command: " + w [0]);
			return;
		}
		Runtime.Frame (FrameTime);
	}

	/// <summary>A UI button press: the public method of that name on a script of the active object.</summary>
	static void Click (GameObject target, string method, object arg) {
		foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour> ()) {
			// The first script in component order that has a public method with this name and the
			// right parameter count handles the press.
			MethodInfo m = b.GetType ().GetMethods ().FirstOrDefault (x => x.Name == method && x.GetParameters ().Length == (arg == null ? 0 : 1));
			if (m == null) continue;
			// The parsed argument is converted to the parameter's type, so "3" arrives as 3f for a
			// float parameter.
			object[] args = arg == null ? new object[0] : new[] { Convert.ChangeType (arg, m.GetParameters () [0].ParameterType, CultureInfo.InvariantCulture) };
			try {
				m.Invoke (b, args);
			} catch (TargetInvocationException e) {
				// An exception thrown inside the method is logged, and the run continues.
				UnityEngine.Debug.LogException (e.InnerException);
			}
			return;
		}
		Console.WriteLine ("[Host] " + target.name + " has no button method " + method);
	}

	static object Parse (string s) {
		int i;
		float f;
		bool b;
		// Tried in order: "2" becomes an int, "2.5" a float, "true" a bool, and anything else
		// stays a string.
		if (int.TryParse (s, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return i;
		if (float.TryParse (s, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) return f;
		if (bool.TryParse (s, out b)) return b;
		return s;
	}

	static float Number (string s) { return float.Parse (s, CultureInfo.InvariantCulture); }

	/// <summary>The scene name, then each active object that shows a text.</summary>
	public static void Screen () {
		Console.WriteLine ("[Screen] " + Application.loadedLevelName);
		foreach (Text t in Runtime.Objects ().Where (g => g.activeInHierarchy).Select (g => g.GetComponent<Text> ()).Where (t => t != null)) {
			Console.WriteLine ("  " + t.gameObject.name + ": " + t.text.Replace ("\n", " "));
		}
	}
}
