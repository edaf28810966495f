using UnityEngine;
using TextFx;

public class DinoHome_GameController : MonoBehaviour {

	[Header ("Controller")]
	public DinoHome_SelectCharacterController selectCharacterController;
	public DinoHome_ButtonController buttonController;
	public DinoHome_GoldGemBuyEffectController goldGemBuyEffectController;
	public DinoHome_NotificationController notificationController;
	
	[Header ("GameObject")]
	public TextFxUGUI showGold_text;
	public TextFxUGUI showGem_text;

	[Tooltip ("Sound")]
	public AudioClip click_sound;
	public AudioClip close_sound;

	/// <summary>
	/// First-play setup runs before loading. On a fresh install it saves defaults and sets
	/// isLoadData, so LoadGameData then skips reading saved data.
	/// </summary>
	void Awake () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Keeps the screen from dimming and caps the frame rate at 80.
		Application.targetFrameRate = 80;

		SetStatusFirstPlay ();
		LoadGameData ();
		Utility_GameTesting.LoadDataForTesting ();
	}
	
	// Use this for initialization
	void Start () {
		SaveTimeFirstPlay ();
		SetShowGoldGem ();
	}
	
	// Update is called once per frame
	void Update () {
		// The editor only, so a player's key press never erases the saved progress.
		#if UNITY_EDITOR
		if (Input.GetKeyDown (KeyCode.M)) {
			PlayerPrefs.DeleteAll ();
			Debug.Log ("Delete All PlayerPrefs");
		}
		#endif
	}

	void SaveTimeFirstPlay () {
		if (PlayerPrefs.GetString ("firstTimePlay") == string.Empty) {
			PlayerPrefs.SetString ("firstTimePlay", System.DateTime.Now.ToString());
		}
	}

	void SetStatusFirstPlay () {
		// A missing checkFirstPlayGame key reads as 0, so this block runs once per install. The
		// flag is written only after SaveData.
		if (PlayerPrefs.GetInt("checkFirstPlayGame") == 0) {
			StaticStatus_Game.nowGem = 0;
			StaticStatus_Game.nowGold = 0;

			StaticStatus_Player.NowPlayer.nowCharacterIndex = 0;
			StaticStatus_Player.NowPlayer.nowLevel = 1;
			StaticStatus_Player.NowPlayer.nowExp = 0;
			// maxExp depends on the level, so it is set after nowLevel and before CheckExpLevelUp.
			StaticStatus_Player.NowPlayer.maxExp = DinoEquationFormula.DF_Player.MaxExp (StaticStatus_Player.NowPlayer.nowLevel);
			Utility_Player.CheckExpLevelUp ();

			StaticStatus_Player.Ability_HP.level = 1;
			// Each ability's level is set before its stats are calculated. The combined result is
			// computed last, from all three.
			Utility_Player.CalculatePlayerAbility ("HP");
	
			StaticStatus_Player.Ability_Attack.level = 1;
			Utility_Player.CalculatePlayerAbility ("Attack");
			
			StaticStatus_Player.Ability_Energy.level = 1;
			Utility_Player.CalculatePlayerAbility ("Energy");

			Utility_ResultPlayerAbility.CalculateResultAbility ();

			StaticStatus_Player.Character_1.isUnlock = true;
			StaticStatus_Player.Character_2.isUnlock = false;

			StaticStatus_Mission.Mission_1.isCleared = false;
			StaticStatus_Mission.Mission_2.isCleared = false;
			StaticStatus_Mission.Mission_3.isCleared = false;
			StaticStatus_Mission.Mission_4.isCleared = false;
			StaticStatus_Mission.Mission_5.isCleared = false;
			StaticStatus_Mission.Mission_6.isCleared = false;
			StaticStatus_Mission.Mission_7.isCleared = false;
			StaticStatus_Mission.Mission_8.isCleared = false;
			StaticStatus_Mission.Mission_9.isCleared = false;
			StaticStatus_Mission.Mission_10.isCleared = false;
			StaticStatus_Mission.Mission_11.isCleared = false;
			StaticStatus_Mission.Mission_12.isCleared = false;

			Utility_SaveLoadGame.SaveData ();
			PlayerPrefs.SetInt("checkFirstPlayGame", 1);
			StaticStatus_Game.isLoadData = true;
		}
	}
	
	void LoadGameData () {
		// isLoadData is static and survives scene loads. On later visits to this scene only the
		// derived stats are recalculated from memory.
		if (StaticStatus_Game.isLoadData == false) {
			Utility_SaveLoadGame.LoadData ();
			StaticStatus_Player.NowPlayer.maxExp = DinoEquationFormula.DF_Player.MaxExp (StaticStatus_Player.NowPlayer.nowLevel);
			Utility_Player.CheckExpLevelUp ();
			Utility_Player.CalculatePlayerAbility ("HP");
			Utility_Player.CalculatePlayerAbility ("Attack");
			Utility_Player.CalculatePlayerAbility ("Energy");
			Utility_ResultPlayerAbility.CalculateResultAbility ();
			notificationController.CheckNotification ();
			StaticStatus_Game.isLoadData = true;
		} else {
			StaticStatus_Player.NowPlayer.maxExp = DinoEquationFormula.DF_Player.MaxExp (StaticStatus_Player.NowPlayer.nowLevel);
			Utility_Player.CheckExpLevelUp ();
			Utility_Player.CalculatePlayerAbility ("HP");
			Utility_Player.CalculatePlayerAbility ("Attack");
			Utility_Player.CalculatePlayerAbility ("Energy");
			Utility_ResultPlayerAbility.CalculateResultAbility ();
			notificationController.CheckNotification ();
		}
	}

	void SaveGameData () {
		Utility_SaveLoadGame.SaveData ();
	}

	/// <summary>
	/// Saves when the app goes to the background as well as on quit. Mobile platforms may end a
	/// paused app without calling OnApplicationQuit.
	/// </summary>
	void OnApplicationPause (bool paused) {
		if (paused) {
			SaveGameData ();
		}
	}

	void OnApplicationQuit () {
		SaveGameData ();
	}

	void SetShowGoldGem () {
		showGold_text.text = ChangeNumberToUnit.ChangeToUnit (StaticStatus_Game.nowGold);
		// Gold is shortened with ChangeToUnit, while gems are shown as the plain number.
		showGem_text.text = StaticStatus_Game.nowGem +"";
	}

	//* =========================
	//* Button: Ability
	//* =========================
	public void AbilityButton_Upgrade (string abilityName) {
		UpgradeAbilityPlayer (abilityName);
		buttonController.SetAllAbilityLabel ();
		notificationController.CheckNotification ();
	}
	
	public void AbilityButton_Evolve (string abilityName) {
		UpgradeAbilityPlayer (abilityName);
		buttonController.SetAllAbilityLabel ();
		notificationController.CheckNotification ();
	}
	
	public void AbilityButton_Ultimate (string abilityName) {
		UpgradeAbilityPlayer (abilityName);
		buttonController.SetAllAbilityLabel ();
		notificationController.CheckNotification ();
	}

	//* =========================
	//* Button: Exp
	//* =========================
	public void ExpButton_Ultimate () {
		UpgradeExpPlayer ();
		buttonController.SetExpLabel ();
		buttonController.SetAllAbilityLabel ();
		goldGemBuyEffectController.UseGemEffect ();
		notificationController.CheckNotification ();
	}
	
	public void ExpButton_Upgrade () {
		UpgradeExpPlayer ();
		buttonController.SetExpLabel ();
		buttonController.SetAllAbilityLabel ();
		goldGemBuyEffectController.UseGemEffect ();
		notificationController.CheckNotification ();
	}

	//* =========================
	//* Button: Shop
	//* =========================
	public void BuyGemPack (string pack) {
		Utility_BuyItem.BuyGemPack (pack);
		if(pack == "ultimateCharacter") {
			if(PlayerPrefs.GetInt("expiredFreeItems") == 0) {
				goldGemBuyEffectController.SpawnBuyEffect ("UNLOCK ULTIMATE CHARACTER + FREE ITEMS");
				Utility_SelectCharacter.LoadDataSelection ();
				selectCharacterController.SetSelectButton ();
				// With free items unclaimed, the ultimate pack adds a fixed 550 gems and turns on
				// removeAds. valueGemReward is set first because SpawnGemEffect displays it.
				StaticStatus_Game.valueGemReward = 550;
				StaticStatus_Game.nowGem += StaticStatus_Game.valueGemReward;
				goldGemBuyEffectController.SpawnGemEffect ();
				PlayerPrefs.SetInt("removeAds", 1);
				GameObject.Find ("RemoveAdsController").SendMessage ("ActiveRemoveAds");
			} else {
				goldGemBuyEffectController.SpawnBuyEffect ("UNLOCK ULTIMATE CHARACTER");
				Utility_SelectCharacter.LoadDataSelection ();
				selectCharacterController.SetSelectButton ();
			}
		} else if (pack == "removeAds") {
			GameObject.Find ("RemoveAdsController").SendMessage ("ActiveRemoveAds");
			goldGemBuyEffectController.SpawnBuyEffect ("REMOVE INTERSTITIAL ADS");
		} else {
			// This message and the effect show the valueGemReward left by
			// Utility_BuyItem.BuyGemPack above.
			goldGemBuyEffectController.SpawnBuyEffect ("RECEIVE "+ StaticStatus_Game.valueGemReward +" GEMS");
			goldGemBuyEffectController.SpawnGemEffect ();
		}

		SaveGameData ();
	}

	public void RestorePurchasePack (string pack) {
		// A restore grants the pack through the same call as a purchase, but shows no buy text or
		// gem effect.
		Utility_BuyItem.BuyGemPack (pack);
		
		if(pack == "ultimateCharacter") {
			Utility_SelectCharacter.LoadDataSelection ();
			selectCharacterController.SetSelectButton ();
		} else if (pack == "removeAds") {
			GameObject.Find ("RemoveAdsController").SendMessage ("ActiveRemoveAds");
		}

		SaveGameData ();
	}

	public void BuyGoldPack (string pack) {
		Utility_BuyItem.BuyGoldPack (pack);
		// Effects run only for pack names containing "moreGold". The gem counter is refreshed too,
		// because gold packs are paid in gems.
		if (pack.Contains ("moreGold")) {
			goldGemBuyEffectController.SpawnBuyEffect ("RECEIVE "+ ChangeNumberToUnit.ChangeToUnit (StaticStatus_Game.valueGoldReward) +" GOLD");
			goldGemBuyEffectController.SpawnGoldEffect ();
			goldGemBuyEffectController.UseGemEffect ();
		}
		notificationController.CheckNotification ();
		SaveGameData ();
	}

	public void NextSelectCharacter () {
		Utility_SelectCharacter.NextSelection ();
		selectCharacterController.SetSelectCharacter ();
		AudioSource.PlayClipAtPoint (click_sound, this.transform.position);
	}


	public void BackSelectCharacter () {
		Utility_SelectCharacter.BackSelection ();
		selectCharacterController.SetSelectCharacter ();
		AudioSource.PlayClipAtPoint (click_sound, this.transform.position);
	}

	void UpgradeExpPlayer () {
		Utility_Player.LevelUpBuyGem ();
		Utility_ResultPlayerAbility.CalculateResultAbility ();
	}

	void UpgradeAbilityPlayer (string abilityName) {
		Utility_Player.UpgradePlayerAbility (abilityName);

		// The gold effect plays only when the upgrade reported a cost above zero.
		if (Utility_Player.costUpgrade > 0) {
			goldGemBuyEffectController.UseGoldEffect ();
		}

		Utility_Player.CalculatePlayerAbility (abilityName);
		Utility_ResultPlayerAbility.CalculateResultAbility ();
	}

}
