/*
 * Spins the object by direction times speed degrees per second.
 */
using UnityEngine;

public class RotateGameObject : MonoBehaviour {
	
	public Vector3 direction;
	public float speed;
	
	void Start () {
		
	}

	void Update () {
		transform.Rotate(direction * speed * Time.deltaTime);		
	}
}
