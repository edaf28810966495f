/*
 * Runs once on Awake and sets this object's local x from the main camera's aspect ratio, keeping y
 * and z unchanged.
 */
using UnityEngine;

public class VPHome_BoundChangePosRatio : MonoBehaviour {
	
	public float pos_3_4; // Aspect 0.75 - 640x480(1.34)/768x1024(0.75)/1050x1680(0.63) Change X
	public float pos_2_3; // Aspect 0.75 - 640x480(1.34)/768x1024(0.75)/1050x1680(0.63) Change X
	public float pos_5_8; // Aspect 0.62 - 768x1024(0.75)/1080x1920(0.56)/800x1280(0.63)			16:10
	public float pos_3_5; // Aspect 0.6 -
	public float pos_9_16; // Aspect 0.56 -
	
	void Awake(){
		ChangePosRatio();
	}
	
	void ChangePosRatio(){
		// Aspect is width over height, and the thresholds are tested from widest down. For a
		// full-screen camera, 768x1024 gives 0.75 and takes pos_3_4, and 800x1280 gives 0.625 and
		// takes pos_5_8. 1080x1920 gives 0.5625, which is below 0.6, so it takes pos_9_16.
		if(Camera.main.aspect >= 0.75f){
			this.transform.localPosition = new Vector3(pos_3_4,this.transform.localPosition.y,this.transform.localPosition.z);
		}else if(Camera.main.aspect >= 0.66f){
			this.transform.localPosition = new Vector3(pos_2_3,this.transform.localPosition.y,this.transform.localPosition.z);
		}else if(Camera.main.aspect >= 0.62f){
			this.transform.localPosition = new Vector3(pos_5_8,this.transform.localPosition.y,this.transform.localPosition.z);
		}else if(Camera.main.aspect >= 0.6f){
			this.transform.localPosition = new Vector3(pos_3_5,this.transform.localPosition.y,this.transform.localPosition.z);
		}else{
			this.transform.localPosition = new Vector3(pos_9_16,this.transform.localPosition.y,this.transform.localPosition.z);
		}
	}
	
}
