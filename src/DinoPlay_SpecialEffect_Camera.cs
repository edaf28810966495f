using UnityEngine;

/// <summary>
/// Stage-clear camera: shakes the parent transform and circles this transform, as
/// VPRace_CameraEffect does, and moves the parent to a new point.
/// </summary>
public class DinoPlay_SpecialEffect_Camera : MonoBehaviour {

	private Vector3 restPosition;
	private Vector3 forcePower;
	private float speedShake;
	private bool isCameraCircle;

	void Start () {
		StaticDinoPlay_SpecialEffect_Camera.cameraEffect = this;
		restPosition = transform.parent.localPosition;
	}

	public void Shake (Vector3 power, float newSpeed) {
		forcePower = -power;
		speedShake = newSpeed;
	}

	private void ShakeEffect () {
		if (Vector3.Distance (forcePower, Vector3.zero) > 0.01f) {
			forcePower = Vector3.Lerp (forcePower, Vector3.zero, Time.fixedDeltaTime * speedShake);
			transform.parent.localPosition = restPosition + new Vector3 (Mathf.Cos (Time.fixedTime * 80f) * forcePower.x, Mathf.Cos (Time.fixedTime * 80f) * forcePower.y, Mathf.Cos (Time.fixedTime * 80f) * forcePower.z);
		}
	}

	public void StartMoveCameraCircle () {
		isCameraCircle = true;
	}

	/// <summary>
	/// The parent takes the point's position and rotation; later shakes centre on it.
	/// </summary>
	public void SetCameraNewPos (Transform newPos) {
		transform.parent.position = newPos.position;
		transform.parent.rotation = newPos.rotation;
		restPosition = transform.parent.localPosition;
	}

	private void MoveCameraCircle () {
		if (isCameraCircle) {
			transform.localPosition = new Vector3 (Mathf.Sin (Time.fixedTime) * 0.4f, Mathf.Cos (Time.fixedTime) * 0.4f, transform.localPosition.z);
		}
	}

	void FixedUpdate () {
		ShakeEffect ();
		MoveCameraCircle ();
	}
}

public static class StaticDinoPlay_SpecialEffect_Camera {
	public static DinoPlay_SpecialEffect_Camera cameraEffect;

	public static void FireWorkShake () {
		cameraEffect.Shake (new Vector3 (0.15f, 0.15f, 0.15f), 3f);
	}

	public static void StartMoveCameraCircle () {
		cameraEffect.StartMoveCameraCircle ();
	}

	public static void SetCameraNewPos (Transform newPos) {
		cameraEffect.SetCameraNewPos (newPos);
	}
}
