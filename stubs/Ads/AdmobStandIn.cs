// Stand-in for the AdMob banner and interstitial plug-in, which can't be had here: the "Admob" and "AdmobInterstitial"
// objects carry this component, which only prints what the ads would do.
using UnityEngine;

public class AdmobStandIn : MonoBehaviour {

	public void ShowAdsOnFail () {
		Debug.Log ("Admob: " + name + " would show an ad");
	}

	public void DestroyADS () {
		Debug.Log ("Admob: " + name + " would remove its ads");
	}
}
