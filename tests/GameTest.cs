// Each test starts from a fresh state: the scripts' static fields as at start, an empty data folder, no stand-in
// state left over, and the scene built by the example host's builder. Tests run one at a time.
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class GameTest : IDisposable {
	protected readonly Host host = new Host ();
	readonly StringWriter output = new StringWriter ();
	readonly TextWriter console = Console.Out;
	readonly string dataFolder = Path.Combine (Path.GetTempPath (), "game-tests-" + Guid.NewGuid ().ToString ("N"));

	protected GameTest () {
		Environment.SetEnvironmentVariable (UnityEngine.Application.DataFolderVariable, dataFolder);
		ResetStatics ();
		UnityEngine.Debug.errorCount = 0;
		UnityEngine.Random.InitState (1);
		OnePF.OpenIAB.inventory.purchases.Clear ();
		Console.SetOut (output);
	}

	/// <summary>What the game and the stand-ins printed so far.</summary>
	protected string Output { get { return output.ToString (); } }

	static Dictionary<FieldInfo, object> initialStatics;

	/// <summary>Game scripts: every static field back to its value at start. Stand-ins: their switches and event
	/// subscribers cleared.</summary>
	static void ResetStatics () {
		if (initialStatics == null) {
			initialStatics = new Dictionary<FieldInfo, object> ();
			foreach (Type type in typeof (GamePlay_GameController).Assembly.GetTypes ()) {
				RuntimeHelpers.RunClassConstructor (type.TypeHandle);
				foreach (FieldInfo f in StaticFields (type)) initialStatics [f] = f.GetValue (null);
			}
		}
		foreach (KeyValuePair<FieldInfo, object> pair in initialStatics) {
			Array array = pair.Value as Array;
			pair.Key.SetValue (null, array == null ? pair.Value : array.Clone ());
		}
		foreach (Type type in typeof (GameObject).Assembly.GetTypes ().Where (t => !t.ContainsGenericParameters)) {
			foreach (FieldInfo f in StaticFields (type).Where (f => typeof (Delegate).IsAssignableFrom (f.FieldType))) f.SetValue (null, null);
		}
		OnePF.OpenIAB.testPaid = false;
		UnityEngine.Social.scores.Clear ();
		UnityEngine.Social.achievements.Clear ();
		FB.photos.Clear ();
	}

	static IEnumerable<FieldInfo> StaticFields (Type type) {
		return type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where (f => !f.IsLiteral && !f.IsInitOnly);
	}

	/// <summary>Starts the scene as the example host does.</summary>
	protected void Start (string scene) { host.Start (scene); }

	/// <summary>Quits and starts again as a new process would: statics as at start, the data folder kept, or emptied as
	/// on a new install. The store keeps its purchases.</summary>
	protected void Restart (string scene, bool newInstall = false) {
		Runtime.Quit ();
		if (newInstall) Directory.Delete (dataFolder, true);
		ResetStatics ();
		host.Start (scene);
	}

	protected void Do (params string[] commands) { foreach (string c in commands) host.Execute (c); }

	protected static GameObject Find (string name) { return GameObject.Find (name); }
	protected static T Find<T> (string name) where T : class { return GameObject.Find (name).GetComponent<T> (); }
	protected static string TextOf (string name) { return Find<Text> (name).text; }

	public void Dispose () {
		Console.SetOut (console);
		Assert.True (UnityEngine.Debug.errorCount == 0, Output);
		try {
			Directory.Delete (dataFolder, true);
		} catch (IOException) {
		}
	}
}
