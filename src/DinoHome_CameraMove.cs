using UnityEngine;

/// <summary>
/// Slides the home camera between the main menu view and the character select view.
/// </summary>
public class DinoHome_CameraMove : MonoBehaviour {

	[Header ("Camera Pos")]
	public Transform mainMenuPos;
	public Transform selectPos;
	public float speedMove = 3f;

	[Tooltip ("Normal Variable")]
	Transform targetPos;

	void Update () {
		if (targetPos) {
			transform.position = Vector3.Lerp (transform.position, targetPos.position, speedMove * Time.deltaTime);
		}
	}

	public void MoveToSelect () {
		targetPos = selectPos;
	}

	public void MoveToMainMenu () {
		targetPos = mainMenuPos;
	}
}
