using UnityEngine;

/// <summary>
/// You Should Attached To The Gameobject That You Want To Muve
/// </summary>

public class TextureMove : MonoBehaviour {
	
	// Variables
	public float scollSpeedX = 0.9f;
	public float scollSpeedY = 0.9f;
	
	
	void Start () {
	
	}

	void FixedUpdate () {
		// The offset comes from total time rather than a running sum, so it stays tied to the
		// clock.
		float offsetX = Time.time * scollSpeedX;
		float offsetY = Time.time * scollSpeedY;
		this.gameObject.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(offsetX,offsetY);
	}
}
