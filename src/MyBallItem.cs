/*
 * Once given a target by message, eases toward it each frame and destroys itself within 0.5 units.
 */
using UnityEngine;

public class MyBallItem : MonoBehaviour {
	private bool isActive;
	private Vector3 target;

	void Update () {
		if (isActive) {
			if (Vector3.Distance (transform.position, target) < 0.5f) {
				Destroy (gameObject);
			} else {
				transform.position = Vector3.Lerp (transform.position, target, 3 * Time.deltaTime);
			}
		}
	}

	void SetActive (Vector3 newTarget) {
		target = newTarget;
		isActive = true;
	}
}
