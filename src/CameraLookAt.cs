/*
 * Keeps the camera trailing the player at the offset measured in Start, easing toward that spot
 * each physics step until ReleaseCamera is called. The static holder exposes the latest started
 * instance so other code can release it.
 */
using UnityEngine;

public class CameraLookAt : MonoBehaviour {
	
	// Normal Variable
	public GameObject player;
	
	private float firstX;
	public float delX;
	public float tagetY = 0.84f;
	public float delY;
	public float delZ;
	private bool isActive = false;
	
	// Make Camera Don't Lag
	public float speed = 5.0f;
	
	
	void Start () {
		StaticVPRace_CameraLookAt.cameraLookAt = this;
		// Fixed Camera Not Lag With Player
		delX = player.transform.position.x - this.transform.position.x;
		delY = player.transform.position.y - this.transform.position.y;
		delZ = player.transform.position.z - this.transform.position.z;
		
		isActive = true;
	
	}

	void FixedUpdate () {
		
		if(isActive){
			// Move Camera
			Vector3 newPos = new Vector3(player.transform.position.x - delX,player.transform.position.y - delY,player.transform.position.z - delZ);

			// With speed 5 and a 0.02 s physics step, t is 0.1, so each step covers a tenth of the
			// remaining gap.
			this.transform.position = Vector3.Lerp(this.transform.position,newPos,Time.fixedDeltaTime*speed);
		}
	
	}

	// Stops following; the camera stays where it is.
	public void ReleaseCamera () {
		isActive = false;
	}
	
}

public static class StaticVPRace_CameraLookAt {
	public static CameraLookAt cameraLookAt;

	public static void ReleaseCamera () {
		cameraLookAt.ReleaseCamera ();
	}
}
