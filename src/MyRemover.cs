/*
 * Destroys the parent object of any trigger collider tagged Block.
 */
using UnityEngine;

public class MyRemover : MonoBehaviour {

	void OnTriggerEnter (Collider col) {
		if (col.tag == "Block") {
			Destroy (col.transform.parent.gameObject);
		}
	}

}
