/*
 * Moves the ball sideways from the device tilt: acceleration x times 10, times 3, per second.
 * Contacts play a hit sound and effect, items send themselves toward the score marker, and a Dead
 * trigger ends the game and removes the ball.
 */
using UnityEngine;

public class MetalBallController : MonoBehaviour {
	public AudioSource getBallSound;
	public AudioSource hitSound;
	public GameObject hit_Effect;
	public GameObject Dead_Effect;
	public GameObject Score_Position;
	public GameObject GameController;

	void Start () {
	
	}

	void FixedUpdate () {
		Move ();
	}

	void Move () {
		float accelerationX;
		accelerationX = Input.acceleration.x*10;
		// With no tilt and no vertical motion, the rest of the velocity is cleared so the ball
		// stops drifting.
		if (accelerationX == 0) {
			if (gameObject.GetComponent<Rigidbody> ().velocity.y == 0) {
				gameObject.GetComponent<Rigidbody> ().velocity = Vector3.zero;
			}
		}
		transform.Translate (new Vector3 (accelerationX, 0, 0) * 3 * Time.deltaTime);
	}

	void OnCollisionEnter (Collision col) {
		hitSound.Play ();
		// The effect is offset 0.3 along negative z and removed after 2 seconds.
		Destroy (Instantiate (hit_Effect, col.contacts [0].point + new Vector3 (0, 0, -0.3f), transform.rotation), 2f);
	}


	void OnTriggerEnter (Collider col) {
		if (col.transform.tag.Contains ("ItemLevel")) {
			getBallSound.Play ();
			// The target object must handle a SetActive message taking a Vector3, as MyBallItem
			// does.
			col.gameObject.SendMessage ("SetActive", Score_Position.transform.position);
		} else if (col.transform.tag == "Dead") {
			Instantiate (Dead_Effect, transform.position, transform.rotation);
			GameController.SendMessage ("GameOver");
			Destroy (gameObject);
		}
	}
}
