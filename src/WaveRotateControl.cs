/*
 * Swings local rotation between its start angles and the start plus twice amplitude times
 * direction, with offset shifting the sine phase.
 */
using UnityEngine;

public class WaveRotateControl : MonoBehaviour {
	
	public float amplitude ;
	public float speed ;
	public float offset;
	public Vector3 direction;
	private Vector3 firstEulerAngles;
	
	void Start () {
		firstEulerAngles = this.transform.localEulerAngles;
	}

	void Update () {
		transform.localEulerAngles = firstEulerAngles + amplitude*(1 + Mathf.Sin(offset + Time.time*speed))*direction;
	}
}
