/*
 * Keeps a remove-ads flag in PlayerPrefs. When the flag is set on Awake, or when a purchase
 * arrives, it destroys the ads button and the ad objects it finds by name.
 */
using UnityEngine;

public class MyRemoveAdsController : MonoBehaviour {
	
	void Awake(){
		int removeAdsState = PlayerPrefs.GetInt("RemoveADS");
		if(removeAdsState == 1){
			RemoveButton();
			RemoveAllAds();
		}
	}
	
	void RemoveAllAds(){
		// Each object is looked up by name and skipped if absent. The first two receive DestroyADS
		// before being destroyed.
		if(GameObject.Find("Admob")){
			GameObject.Find("Admob").SendMessage("DestroyADS");
			Destroy (GameObject.Find("Admob").gameObject);
		}
		
		if ( GameObject.Find("AdmobInterstitial")) {
			GameObject.Find("AdmobInterstitial").gameObject.SendMessage("DestroyADS");
			Destroy ( GameObject.Find("AdmobInterstitial").gameObject );
		}
		
		if(GameObject.Find("ChartBoostInterstitial")){
			Destroy ( GameObject.Find("ChartBoostInterstitial").gameObject );
		}
	}
	
	void RemoveButton(){
		if(GameObject.Find("ADS Button")){
			Destroy(GameObject.Find("ADS Button").gameObject);
		}
	}
	
	void ActiveRemoveAds(){
		PlayerPrefs.SetInt("RemoveADS",1);
		RemoveButton();
		RemoveAllAds();
	}

}
