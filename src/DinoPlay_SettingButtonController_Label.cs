using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using TextFx;

public class DinoPlay_SettingButtonController_Label : MonoBehaviour {
	[Header("AudioSource BG")]
	public AudioSource BG_sound;

	[Header("UI Object")]
	public Toggle toggle_BG;
	public Toggle toggle_SFX;

	public TextFxUGUI showGold_text;
	public TextFxUGUI showGem_text;

	[Header("Sound")]
	public AudioClip click_sound;
	public AudioClip close_sound;

	[Tooltip("Normal Variable")]
	float minTimeShowAds = 60f;

	void Awake () {
		BG_sound.ignoreListenerPause = true;
		LoadPlayerPrefs ();
		BG_sound.mute = StaticStatus_Game.isMuteBG;
		AudioListener.pause = StaticStatus_Game.isMuteSFX;
		SetLabel ();
		SetShowGoldAndGem ();
	}

	void Update () {
		CheckMinTimeShowAds ();
	}

	void CheckMinTimeShowAds () {
		if (minTimeShowAds > 0) {
			minTimeShowAds -= Time.deltaTime;
		}
	}

	void SetShowGoldAndGem () {
		showGold_text.text = ChangeNumberToUnit.ChangeToUnit (StaticStatus_Game.nowGold);
		showGem_text.text = StaticStatus_Game.nowGem + "";

	}

	public void Home_Button () {
		Time.timeScale = 1;
		AudioSource.PlayClipAtPoint (click_sound, transform.position);
		Utility_SaveLoadGame.SaveData ();
		StartCoroutine("LoadScene", "DinoSimulator_Home");
	}

	IEnumerator LoadScene(string sceneName){
		float waitTime = this.gameObject.GetComponent<Fading>().BeginFade(1);
		yield return new WaitForSeconds(waitTime);
		Application.LoadLevel(sceneName);
	}

	public void Rate_Button () {
		Time.timeScale = 1;
		AudioSource.PlayClipAtPoint (click_sound, transform.position);
		Time.timeScale = 0;

		#if UNITY_ANDROID
		Application.OpenURL (StaticWord.androidMarket);
		#elif UNITY_IPHONE
		Application.OpenURL (StaticWord.iOSMarket);
		#endif
	}

	public void MoreGames_Button () {
		Time.timeScale = 1;
		AudioSource.PlayClipAtPoint (click_sound, transform.position);
		Time.timeScale = 0;

		#if UNITY_ANDROID
		Application.OpenURL ("market://search?q=pub:SampleStudio");
		#elif UNITY_IPHONE
		Application.OpenURL ("https://itunes.apple.com/developer/sample-studio/id000000000");
		#endif
	}

	public void SetLabel () {
		if (StaticStatus_Game.isMuteBG) {
			toggle_BG.isOn = false;
		} else {
			toggle_BG.isOn = true;
		}

		if (StaticStatus_Game.isMuteSFX) {
			toggle_SFX.isOn = false;
		} else {
			toggle_SFX.isOn = true;
		}
	}

	public void CheckBG_Toggle (bool newToggle) {
		StaticStatus_Game.isMuteBG = !toggle_BG.isOn;
		BG_sound.mute = StaticStatus_Game.isMuteBG;
		SavePlayerPrefs ();
	}

	public void CheckSFX_Toggle (bool newToggle) {
		StaticStatus_Game.isMuteSFX = !toggle_SFX.isOn;
		AudioListener.pause = StaticStatus_Game.isMuteSFX;
		SavePlayerPrefs ();
	}

	void SavePlayerPrefs () {
		if (StaticStatus_Game.isMuteBG) {
			PlayerPrefs.SetInt ("MuteBG", 1);
		} else {			
			PlayerPrefs.SetInt ("MuteBG", 0);
		}

		if (StaticStatus_Game.isMuteSFX) {
			PlayerPrefs.SetInt ("isMuteSFX", 1);
		} else {
			PlayerPrefs.SetInt ("isMuteSFX", 0);
		}
	}

	void LoadPlayerPrefs () {
		if (PlayerPrefs.GetString ("firstTimePlay") == string.Empty) {
			return;
		}

		if (PlayerPrefs.GetInt ("MuteBG") == 1) {
			StaticStatus_Game.isMuteBG = true;
		} else {
			StaticStatus_Game.isMuteBG = false;
		}

		if (PlayerPrefs.GetInt ("isMuteSFX") == 1) {
			StaticStatus_Game.isMuteSFX = true;
		} else {
			StaticStatus_Game.isMuteSFX = false;
		}
	}
}
