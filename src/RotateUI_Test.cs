using UnityEngine;

public class RotateUI_Test : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Copies the camera's x and y rotation but keeps this object's own z tilt.
		transform.eulerAngles = new Vector3 (Camera.main.transform.eulerAngles.x, Camera.main.transform.eulerAngles.y, transform.eulerAngles.z);
	}
}
