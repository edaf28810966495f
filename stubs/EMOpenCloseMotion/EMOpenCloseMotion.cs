// Stand-in for the EMOpenCloseMotion UI-motion plug-in, which can't be had here: no motion, the object is only shown or hidden.
using UnityEngine;

public class EMOpenCloseMotion : MonoBehaviour {

	public void Open () {
		gameObject.SetActive (true);
	}

	public void Close () {
		gameObject.SetActive (false);
	}
}
