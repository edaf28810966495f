/*
 * Initializes Unity Ads in test mode on supported platforms and shows the default placement on
 * request.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class TestMyUnityADS : MonoBehaviour {
	
	private static System.Action<ShowResult> ayn;

    void Start () {
    if (Advertisement.isSupported) { // If the platform is supported, initialize
      Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", true);
    } else {
      Debug.Log("Platform not supported");
    }
  }
	
	public void ShowUnityADS() {
		
		ShowOptions opt = new ShowOptions();
		// The callback receives how the ad ended: Finished sets the flag to true, while Failed and
		// Skipped set it to false.
		opt.resultCallback = delegate(ShowResult result){
			bool canPlayADS = true;

			switch (result) {
				case ShowResult.Finished :
					canPlayADS = true;
					break;
			
				case ShowResult.Failed :
					canPlayADS = false;
					break;
			
				case ShowResult.Skipped :
					canPlayADS = false;
					break;
					
			}
			
		};
		
		Advertisement.Show(null,opt);
	}
	
	
}
