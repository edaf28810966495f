/*
 * Moves the camera along direction at speed until told to stop.
 */
using UnityEngine;

public class MyCameraMove : MonoBehaviour {
	public float speed;
	public Vector3 direction;
	private bool isStop;

	void FixedUpdate () {
		if (isStop == false) {
			Move ();
		}
	}

	void Move () {
		transform.Translate (direction * speed * Time.deltaTime);
	}

	void SpeedUp () {
		// Increases shrink in tiers: 0.1 up to 2, 0.05 up to 3, then 0.01, with a hard cap of 4.
		if (speed <= 2) {
			speed += 0.1f;
		} else if (speed <= 3) {
			speed += 0.05f;
		} else {
			speed += 0.01f;
		}

		if (speed > 4) {
			speed = 4f;
		}
	}

	void SetStop () {
		isStop = true;
	}
}
