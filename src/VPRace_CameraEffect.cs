/*
 * Drives two camera motions in FixedUpdate: a decaying shake applied to the parent's position and
 * an optional circular drift of the camera itself. Start registers the instance in a static holder
 * so other code can trigger a shake without a reference.
 */
using UnityEngine;

public class VPRace_CameraEffect : MonoBehaviour
{
	//-------------------- Unity UI Function --------------------//

	private Vector3 restPosition;
	private Vector3 forcePower;
	private float speedShake;
	private bool isCameraCircle;

	void Start ()
	{
		StaticVPRace_CameraEffect.cameraEffect = this;
		restPosition = transform.parent.localPosition;
	}


	//-------------------- My Function --------------------//

	public void Shake (Vector3 power, float newSpeed)
	{
		forcePower = -power;
		speedShake = newSpeed;
	}

	private void ShakeEffect ()
	{
		if (Vector3.Distance (forcePower, Vector3.zero) > 0.01f) {
			// Each step removes a fixedDeltaTime × speed share of the force, e.g. with a 0.02 step
			// and speed 1 it keeps 98%; the cosine at 80 rad/s swings the offset back and forth
			// around restPosition.
			forcePower = Vector3.Lerp (forcePower, Vector3.zero, Time.fixedDeltaTime * speedShake);
			transform.parent.localPosition = restPosition + new Vector3 (Mathf.Cos (Time.fixedTime * 80f) * forcePower.x, Mathf.Cos (Time.fixedTime * 80f) * forcePower.y, Mathf.Cos (Time.fixedTime * 80f) * forcePower.z);
		}
	}

	public void StartMoveCameraCircle ()
	{
		isCameraCircle = true;
	}

	public void StoptMoveCameraCircle ()
	{
		isCameraCircle = false;
	}

	public void DisableCameraComponent ()
	{
		gameObject.GetComponent<Camera> ().enabled = false;
	}

	public void EnableCameraComponent ()
	{
		gameObject.GetComponent<Camera> ().enabled = true;
	}

	private void MoveCameraCircle ()
	{
		if (isCameraCircle) {
			// A circle of radius 0.4 in x and y, one turn every 2π seconds; z is kept.
			transform.localPosition = new Vector3 (Mathf.Sin (Time.fixedTime) * 0.4f, Mathf.Cos (Time.fixedTime) * 0.4f, transform.localPosition.z);
		}
	}

	void FixedUpdate ()
	{
		ShakeEffect ();
		MoveCameraCircle ();
	}
}

public static class StaticVPRace_CameraEffect
{
	public static VPRace_CameraEffect cameraEffect;

	public static void SpeedEffectShake ()
	{
		// Needs the camera's Start to have run first, since cameraEffect is set there.
		cameraEffect.Shake (new Vector3 (0.2f, 0.2f, 0.2f), 1f);
	}
}
