/*
 * Lets the player change lanes with W and S by swapping places with the racer in the neighbouring
 * lane. Lane x positions are fixed at start, and the racer array is kept in lane order. Both
 * swapped racers glide to their new x over the following frames, and further input is blocked
 * until they arrive.
 */
using UnityEngine;

public class VPRace_SwipeLaneController : MonoBehaviour
{
	public int playerIndex = 2;
	[Header ("Public Data")]
	public GameObject[] allDinoRacing;

	/// <summary>
	/// One lane a racer; SetAllPosX reads each racer's x at the start.
	/// </summary>
	private float[] xPosLane;
	[Tooltip ("Normal Variable")]
	private GameObject dino_1;
	private float newDinoPosX_1;
	private Vector3 newDinoPos_1;
	private GameObject dino_2;
	private float newDinoPosX_2;
	private Vector3 newDinoPos_2;
	private bool isDelaySwipeLane;


	//-------------------- Unity UI Function --------------------//

	void Start ()
	{
		SetAllPosX ();
	}

	void Update ()
	{
		CheckSwipeLane ();
		CheckMoveSwipeLane ();
	}


	//-------------------- My Function --------------------//

	private void SetAllPosX ()
	{
		xPosLane = new float[allDinoRacing.Length];
		for (int index = 0; index < xPosLane.Length; index++) {
			xPosLane [index] = allDinoRacing [index].transform.position.x;
		}
	}

	private void CheckSwipeLane ()
	{
		if (isDelaySwipeLane || StaticPetStatus_Race.isGameEnd || !StaticPetStatus_Race.isRunning) {
			return;
		}

		// W moves toward index 0 and S toward the last lane, e.g. from lane 2, W swaps with lane 1
		// and playerIndex becomes 1.
		if (Input.GetKeyDown (KeyCode.W) && playerIndex > 0) {
			SwipeLaneIndex (playerIndex, playerIndex - 1);
			playerIndex--;
		} else if (Input.GetKeyDown (KeyCode.S) && playerIndex < allDinoRacing.Length - 1) {
			SwipeLaneIndex (playerIndex, playerIndex + 1);
			playerIndex++;
		}
	}

	private void SwipeLaneIndex (int index_1, int index_2)
	{
		isDelaySwipeLane = true;
        
		dino_1 = allDinoRacing [index_1];
		newDinoPosX_1 = xPosLane [index_2];
		newDinoPos_1 = new Vector3 (newDinoPosX_1, dino_1.transform.position.y, dino_1.transform.position.z);

		dino_2 = allDinoRacing [index_2];
		newDinoPosX_2 = xPosLane [index_1];
		newDinoPos_2 = new Vector3 (newDinoPosX_2, dino_2.transform.position.y, dino_2.transform.position.z);

		// Swapping the array entries keeps allDinoRacing[i] as the racer in lane i, so playerIndex
		// keeps pointing at the player.
		allDinoRacing [index_2] = dino_1;
		allDinoRacing [index_1] = dino_2;
	}

	private void CheckMoveSwipeLane ()
	{
		if (!isDelaySwipeLane) {
			return;
		}

		// Only the player's racer is checked; both cover the same x distance at the same rate, so
		// they reach their lanes together.
		if (Vector3.Distance (dino_1.transform.position, newDinoPos_1) < 0.1f) {
			isDelaySwipeLane = false;
		} else {
			newDinoPos_1 = new Vector3 (newDinoPosX_1, dino_1.transform.position.y, dino_1.transform.position.z);
			// Only x changes; each frame closes a deltaTime × 10 share of the gap, so the move
			// eases out.
			dino_1.transform.position = Vector3.Lerp (dino_1.transform.position, newDinoPos_1, Time.deltaTime * 10f);

			newDinoPos_2 = new Vector3 (newDinoPosX_2, dino_2.transform.position.y, dino_2.transform.position.z);
			dino_2.transform.position = Vector3.Lerp (dino_2.transform.position, newDinoPos_2, Time.deltaTime * 10f);
		}
	}
}
