/*
 * Plays open or close motions on every direct child. Each child needs an EMOpenCloseMotion, and
 * calling Close before Open restarts the opening.
 */
using UnityEngine;

public class ChildMenuRunAnimation : MonoBehaviour {
	
	void RunAnimationStart(){
		foreach (Transform transformChild in this.transform) { 
			transformChild.GetComponent<EMOpenCloseMotion>().Close();
			transformChild.GetComponent<EMOpenCloseMotion>().Open();
		}
	}
	
	
	void RunAnimationClose(){
		foreach (Transform transformChild in this.transform) { 
			transformChild.GetComponent<EMOpenCloseMotion>().Close();
		}
	}	

}
