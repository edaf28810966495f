/*
 * Destroys every child under AllBallLevel when SetAllBall is called.
 */
using UnityEngine;

public class MyObstacleLevel : MonoBehaviour {
	public GameObject AllBallLevel;
	public GameObject[] BallItems;

	void SetAllBall (int level) {
		foreach (Transform ball in AllBallLevel.transform) {
			Destroy (ball.gameObject);
		}
	}
}
