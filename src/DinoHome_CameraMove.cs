using UnityEngine;

/// <summary>
/// Slides the home camera between the main menu view and the character select view; on arrival the
/// panels of that view are shown.
/// </summary>
public class DinoHome_CameraMove : MonoBehaviour {

	[Header ("Controller")]
	public DinoHome_ButtonController buttonController;

	[Header ("Camera Pos")]
	public Transform mainMenuPos;
	public Transform selectPos;
	public float speedMove = 3f;

	[Tooltip ("Normal Variable")]
	Transform targetPos;

	void Update () {
		if (targetPos) {
			transform.position = Vector3.Lerp (transform.position, targetPos.position, speedMove * Time.deltaTime);
			// Lerp only approaches the view, so it snaps once within 0.05.
			if (Vector3.Distance (transform.position, targetPos.position) < 0.05f) {
				transform.position = targetPos.position;
				if (targetPos == selectPos) {
					buttonController.ShowSelectChar ();
				} else {
					buttonController.ShowMainMenu ();
				}
				targetPos = null;
			}
		}
	}

	public void MoveToSelect () {
		targetPos = selectPos;
	}

	public void MoveToMainMenu () {
		targetPos = mainMenuPos;
	}
}
