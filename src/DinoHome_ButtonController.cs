/*
 * Runs the home scene's menu buttons by switching panels on and off, moving the camera and playing
 * click or close sounds. The main menu leads to character selection through MainMenu_Mission.
 * SelectThisCharacter then leads to mission selection, and SelectThisMission saves and fades into
 * that mission's scene. The item shop has a gold tab and a gem tab as children 1 and 2 of
 * mainMenu_ItemShop. Start records each tab's nested content position so that reopening a tab puts
 * it back there. The upgrade, setting and mini-shop panels are toggled on their own.
 */
using UnityEngine;
using System.Collections;

public class DinoHome_ButtonController : MonoBehaviour {

	[Header ("Controller")]
	public DinoHome_CameraMove cameraMove;
	public DinoHome_SelectCharacterController selectCharacterController;

	[Header ("UI Object")]
	public GameObject mainMenu;

	public GameObject selectChar_TopLeft;
	public GameObject selectChar_TopMid;
	public GameObject selectChar_MidRight;
	public GameObject selectChar_BottomMid;

	public GameObject selectMission;
	public DinoHome_FreeItem_Label freeItem;

	public GameObject mainMenu_ItemShop;
	public GameObject mainMenu_Upgrade;
	public GameObject mainMenu_Setting;
	public GameObject MiniShop;

	public GameObject show_Gold;
	public GameObject show_Gem;

	public GameObject allAbilityGroup;
	public GameObject exp_group;

	[Header ("Object")]
	public GameObject showModel_select;

	[Header ("Sound")]
	public AudioClip click_sound;
	public AudioClip close_sound;

	[Tooltip ("Normal Variable")]
	Vector3 firstPos_GoldItemShop;
	Vector3 firstPos_GemItemShop;

	// Use this for initialization
	void Start () {
		// Start must run before either shop-tab method, otherwise the tabs would be reset to a
		// zero position.
		firstPos_GoldItemShop = mainMenu_ItemShop.transform.GetChild (1).GetChild (0).GetChild (0).localPosition;
		firstPos_GemItemShop = mainMenu_ItemShop.transform.GetChild (2).GetChild (0).GetChild (0).localPosition;

		// Opens the mini shop automatically when dieCount is a nonzero multiple of 4. For example,
		// 4 or 8 open it, while 0 or 6 do not.
		if (StaticStatus_Game.dieCount != 0 && StaticStatus_Game.dieCount % 4 == 0) {
			ShowMiniShop ();
		}
	}
	
	/// <summary>
	/// The static selection check runs before the controller applies the selection to the scene.
	/// The gold and gem counters are hidden along with the menu.
	/// </summary>
	public void MainMenu_Mission () {
		HideMainMenu ();
		Utility_SelectCharacter.CheckSelectionCharacter ();
		selectCharacterController.SetSelectCharacter ();
		cameraMove.MoveToSelect ();
		AudioSource.PlayClipAtPoint (click_sound, this.transform.position);
	}
	
	public void MainMenu_Upgrade () {
		mainMenu_Upgrade.SetActive (true);
		AudioSource.PlayClipAtPoint (click_sound, this.transform.position);
	}
	
	/// <summary>
	/// The shop button always opens on the gold tab.
	/// </summary>
	public void MainMenu_Shop () {
		MainMenu_GoldItemShop ();
	}

	public void MainMenu_Setting () {
		mainMenu_Setting.SetActive (true);
		AudioSource.PlayClipAtPoint (click_sound, this.transform.position);
	}

	/// <summary>
	/// Opens the panel without a sound. Only Start calls it.
	/// </summary>
	void ShowMiniShop () {
		MiniShop.SetActive (true);
	}

	public void MainMenu_MiniShop () {
		MiniShop.SetActive (true);
		AudioSource.PlayClipAtPoint (click_sound, this.transform.position);
	}

	public void MainMenu_MiniShop_Close () {
		MiniShop.SetActive (false);
		AudioSource.PlayClipAtPoint (close_sound, this.transform.position);
	}
	
	/// <summary>
	/// Leaves MiniShop as it is, because that panel has its own close button.
	/// </summary>
	public void MainMenu_Close () {
		mainMenu_ItemShop.SetActive (false);
		mainMenu_Upgrade.SetActive (false);
		mainMenu_Setting.SetActive (false);
		AudioSource.PlayClipAtPoint (close_sound, this.transform.position);
	}
	
	/// <summary>
	/// Closes the upgrade and mini-shop panels, resets the gold tab's content to its Start
	/// position, and shows child 1 while hiding child 2. The gem tab method below mirrors this with
	/// the two children swapped.
	/// </summary>
	public void MainMenu_GoldItemShop () {
		mainMenu_Upgrade.SetActive (false);
		MiniShop.SetActive (false);
		mainMenu_ItemShop.transform.GetChild (1).GetChild (0).GetChild (0).localPosition = firstPos_GoldItemShop;
		mainMenu_ItemShop.transform.GetChild (1).gameObject.SetActive (true);
		mainMenu_ItemShop.transform.GetChild (2).gameObject.SetActive (false);
		mainMenu_ItemShop.SetActive (true);
		AudioSource.PlayClipAtPoint (click_sound, this.transform.position);
	}
	
	public void MainMenu_GemItemShop () {
		mainMenu_Upgrade.SetActive (false);
		MiniShop.SetActive (false);
		mainMenu_ItemShop.transform.GetChild (2).GetChild (0).GetChild (0).localPosition = firstPos_GemItemShop;
		mainMenu_ItemShop.transform.GetChild (1).gameObject.SetActive (false);
		mainMenu_ItemShop.transform.GetChild (2).gameObject.SetActive (true);
		mainMenu_ItemShop.SetActive (true);
		AudioSource.PlayClipAtPoint (click_sound, this.transform.position);
	}

	/// <summary>
	/// Returns the characters and the camera to the main-menu state.
	/// </summary>
	public void SelectChar_Back () {
		HideSelectChar ();
		Utility_SelectCharacter.CheckMainMenuCharacter ();
		selectCharacterController.SetMainMenuCharacter ();
		cameraMove.MoveToMainMenu ();
		AudioSource.PlayClipAtPoint (click_sound, this.transform.position);
	}

	/// <summary>
	/// Mission unlocks are recalculated, and the chosen character is passed to the mission, before
	/// the selection UI and model are hidden.
	/// </summary>
	public void SelectThisCharacter () {
		Utility_Mission.CalculateUnlockMission ();
		Utility_SelectCharacter.SelectCharacterToMission ();
		HideSelectChar ();
		showModel_select.SetActive (false);
		selectMission.SetActive (true);
		AudioSource.PlayClipAtPoint (click_sound, this.transform.position);
	}

	/// <summary>
	/// Reverses SelectThisCharacter. ShowSelectChar also opens the free-item label.
	/// </summary>
	public void CloseMission () {
		ShowSelectChar ();
		showModel_select.SetActive (true);
		selectMission.SetActive (false);
		AudioSource.PlayClipAtPoint (close_sound, this.transform.position);
	}

	/// <summary>
	/// The mission is loaded and the game saved before the scene change starts. The scene name is
	/// read from StaticStatus_Mission.NowMission after LoadMission has run.
	/// </summary>
	public void SelectThisMission (int mission) {
		AudioSource.PlayClipAtPoint (click_sound, this.transform.position);
		Utility_Mission.LoadMission (mission);
		Utility_SaveLoadGame.SaveData ();

		// The ad message is sent only when an object named AdmobInterstitial exists in the scene.
		// SendMessage expects that object to have a ShowAdsOnFail receiver.
		if (GameObject.Find ("AdmobInterstitial")) {
			GameObject.Find ("AdmobInterstitial").SendMessage ("ShowAdsOnFail");
		}
		StartCoroutine ("LoadScene", StaticStatus_Mission.NowMission.sceneName);
	}
	
	IEnumerator LoadScene (string sceneName) {
		// Needs a Fading component on this same GameObject. BeginFade(1) returns how long to wait.
		float waitTime = gameObject.GetComponent <Fading> ().BeginFade (1);
		// Gives the fade as long as it reports before the scene is replaced.
		yield return new WaitForSeconds (waitTime);
		Application.LoadLevel (sceneName);
	}

	public void SetAllAbilityLabel () {
		// Iterating a Transform visits only its direct children, and each child needs a SetLabel
		// receiver.
		foreach (Transform child in allAbilityGroup.transform) {
			child.SendMessage ("SetLabel");
		}
	}

	public void SetExpLabel () {
		exp_group.SendMessage ("SetLabel");
	}

	/// <summary>
	/// Toggles the same three objects as ShowMainMenu, in reverse.
	/// </summary>
	public void HideMainMenu () {
		mainMenu.SetActive (false);
		show_Gold.SetActive (false);
		show_Gem.SetActive (false);
	}
	
	public void HideSelectChar () {
		selectChar_TopLeft.SetActive (false);
		selectChar_TopMid.SetActive (false);
		selectChar_MidRight.SetActive (false);
		selectChar_BottomMid.SetActive (false);
	}
	
	public void ShowMainMenu () {
		mainMenu.SetActive (true);
		show_Gold.SetActive (true);
		show_Gem.SetActive (true);
	}
	
	public void ShowSelectChar () {
		selectChar_TopLeft.SetActive (true);
		selectChar_TopMid.SetActive (true);
		selectChar_MidRight.SetActive (true);
		selectChar_BottomMid.SetActive (true);
		// Only the show path opens the free-item label. HideSelectChar has no matching call.
		freeItem.OpenFreeItem ();
	}

}
