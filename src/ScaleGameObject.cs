/*
 * Pulses scale between its start value and that value minus scaleVector, since 0.5(1+sin) spans 0
 * to 1.
 */
using UnityEngine;

public class ScaleGameObject : MonoBehaviour {
	
	public Vector3 scaleVector;
	public float speed;
	private Vector3 firstScale;
	
	void Start () {
		firstScale = transform.localScale;
	}
	

	void Update () {
		transform.localScale = firstScale - 0.5f*(scaleVector*(1+Mathf.Sin(Time.time*speed)));
	}
}
