// Small helpers for the scene builders: objects with a name, parent and place, prefabs, labels and boxes.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Extension and factory helpers that the scene builders import with using static.
/// </summary>
public static class Kit {
	public static GameObject Obj (string name, GameObject parent = null, float x = 0, float y = 0, float z = 0) {
		GameObject g = new GameObject (name);
		// SetParent with false keeps local values, so x, y and z below are relative to the parent,
		// or are world values when there is no parent.
		if (parent != null) g.transform.SetParent (parent.transform, false);
		g.transform.localPosition = new Vector3 (x, y, z);
		return g;
	}

	/// <summary>An object outside the scene, for Instantiate.</summary>
	public static GameObject Prefab (string name) { return Runtime.MakePrefab (new GameObject (name)); }

	/// <summary>
	/// A shorter form of AddComponent that returns the new component for chaining.
	/// </summary>
	public static T Add<T> (this GameObject g) where T : Component, new() { return g.AddComponent<T> (); }

	public static T Label<T> (string name, GameObject parent, string text = "") where T : Text, new() {
		T label = Obj (name, parent).Add<T> ();
		label.text = text;
		return label;
	}
	public static Text Label (string name, GameObject parent, string text = "") { return Label<Text> (name, parent, text); }

	/// <summary>
	/// Returns the Collider so that callers can set its centre.
	/// </summary>
	public static Collider Box (this GameObject g, float sx, float sy, float sz, bool trigger = false) {
		Collider c = g.Add<BoxCollider> ();
		c.size = new Vector3 (sx, sy, sz);
		c.isTrigger = trigger;
		return c;
	}

	public static AudioSource Sound (GameObject g) { return g.Add<AudioSource> (); }

	/// <summary>
	/// Returns the same object, so hiding fits into a chain.
	/// </summary>
	public static GameObject Inactive (this GameObject g) {
		g.SetActive (false);
		return g;
	}

	public static GameObject Tagged (this GameObject g, string tag) {
		g.tag = tag;
		return g;
	}
}
