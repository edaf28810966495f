using UnityEngine;

public class WaveControl : MonoBehaviour {
	
	public Vector3 direction;
	public float speed;
	public float amplitude;
	private Vector3 firstPos;
	private float offset;
		
	void Start () {
		firstPos = this.transform.localPosition;
		offset = Random.Range(-3.14f,3.14f);
	}
	
	// Update is called once per frame
	void Update () {
		Move();
	}
	
	/// <summary>
	/// The object moves between firstPos and firstPos + 2*amplitude*direction, and the random phase
	/// keeps copies out of step.
	/// </summary>
	void Move(){
		// Need Math^^
		
		// Code From Book Unity pp.261
		transform.localPosition = firstPos + amplitude*(1 + Mathf.Sin(Time.time*speed + offset))*direction;
	}
}
