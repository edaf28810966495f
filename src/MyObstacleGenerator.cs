/*
 * Keeps obstacles ahead of the player: while the player is within 20 units, it spawns one random
 * obstacle per frame and steps 2 units down.
 */
using UnityEngine;

public class MyObstacleGenerator : MonoBehaviour {

	public GameObject player;
	public GameObject[] Obstacles;
	private int count;

	void Start () {
	}

	void Update () {
		GenerateObstacle ();
	}

	void GenerateObstacle () {
		if (Vector3.Distance (transform.position, player.transform.position) < 20) {
			int randomIndex = Random.Range (0, Obstacles.Length);
			Instantiate (Obstacles [randomIndex], transform.position, transform.rotation);
			count++;
			transform.position += new Vector3 (0, -2, 0);
		}
	}
}
