/*
 * Drives the home scene's buttons. Opening a window stops character movement, and closing it
 * resumes movement. Scene buttons may show an interstitial and then fade out before loading. A
 * static counter rises on every Start and controls how often ads show. The static wrapper exposes
 * the last started instance.
 */
using UnityEngine;
using System.Collections;

public class VPHome_ButtonController : MonoBehaviour {
	
	[Header("UI Object")]
	public GameObject Window_Status;
	public GameObject Window_Mission;
	public GameObject Window_MiniShop;
	
	[Header("Sound")]
	public AudioClip click_sound;
	public AudioClip close_sound;
	
	[Tooltip("Normal Variable")]
	public static int countAds = 0;
	

	void Start () {
		StaticVPHome_ButtonController.buttonController = this;
		
		// countAds is static, so it survives scene reloads and counts each time the home scene
		// starts.
		countAds += 1;
		
		// After every fourth loss counted in the race scene, the mini shop opens on arrival. Zero
		// losses is excluded because 0 % 4 is also 0.
		if(StaticPetStatus_Race.countLose != 0 && StaticPetStatus_Race.countLose % 4 == 0){
			AudioSource.PlayClipAtPoint(click_sound,this.transform.position);
			Window_MiniShop.SetActive(true);
			Invoke("DelaySetStopMove",0.1f);
		}
			
	}
		
	void DelaySetStopMove(){
		StaticVPHome_CharacterMoveController.SetStopMove();
	}
	
	void CheckShowAds(){
		// Shows an ad only when the count is a multiple of 3, for example on the 3rd, 6th and 9th
		// start, and the saved flag is 0. GetInt also returns 0 when the key is missing.
		if(countAds % 3 == 0 && PlayerPrefs.GetInt("removeAds") == 0){

			if(GameObject.Find("AdmobInterstitial")){
				GameObject.Find("AdmobInterstitial").SendMessage("ShowAdsOnFail");
			}
			
		}
	}
	
	// Button
	public void MiniShop_CloseButton(){
		AudioSource.PlayClipAtPoint(close_sound,this.transform.position);
		Window_MiniShop.SetActive(false);
		StaticVPHome_CharacterMoveController.SetResumeMove();
	}
	
	
	// Button Action
	public void Hunt_Button(){
		AudioSource.PlayClipAtPoint(click_sound,this.transform.position);
		CheckShowAds();
		StartCoroutine("LoadScene", "VirrtualPet_Hunt");
	}
	
	public void Race_Button(){
		AudioSource.PlayClipAtPoint(click_sound,this.transform.position);
		Window_Mission.SetActive(true);
		StaticVPHome_CharacterMoveController.SetStopMove();
	}
	
	public void GoToRaceScene(){
		CheckShowAds();
		StartCoroutine("LoadScene", "VirrtualPet_Race");
	}
	
	public void CloseRace_Button(){
		AudioSource.PlayClipAtPoint(close_sound,this.transform.position);
		Window_Mission.SetActive(false);
		StaticVPHome_CharacterMoveController.SetResumeMove();
	}
	
	
	public void MoreGames_Button(){
		AudioSource.PlayClipAtPoint(click_sound,this.transform.position);
		Application.OpenURL("market://search?q=pub:alreVan");
	}
	
	public void Rate_Button(){
		AudioSource.PlayClipAtPoint(click_sound,this.transform.position);
		Application.OpenURL(StaticWord.androidMarket);
	}
	
	public void ShowStatus_Button(){
		AudioSource.PlayClipAtPoint(click_sound,this.transform.position);
		Window_Status.SetActive(true);
		StaticVPHome_CharacterMoveController.SetStopMove();
	}
	
	public void CloseShowStatus_Button(){
		AudioSource.PlayClipAtPoint(close_sound,this.transform.position);
		Window_Status.SetActive(false);
		StaticVPHome_CharacterMoveController.SetResumeMove();
	}
	
	public void CloseAllWindow(){
		Window_Mission.SetActive(false);
		Window_Status.SetActive(false);
	}
	
	// Platform Game
	// Change Scene FadeIn FadeOut
	IEnumerator LoadScene(string sceneName){

		// Requires a Fading component on this object. BeginFade(1) fades to opaque and returns the
		// 0.8 s to wait before loading.
		float waitTime =  this.gameObject.GetComponent<Fading>().BeginFade(1);
		yield return new WaitForSeconds(waitTime);
		
		Application.LoadLevel(sceneName);
	}
	
}

// Static VPHome_ButtonController
public static class StaticVPHome_ButtonController {
	
	public static VPHome_ButtonController buttonController;
	
	// For Static
	
	public static void CloseAllWindow(){
		buttonController.CloseAllWindow();
	}
	
	public static void GoToRaceScene(){
		buttonController.GoToRaceScene();
	}
	
	
}
