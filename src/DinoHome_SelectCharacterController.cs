using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows one model of allCharacter (by character index): the browsed one with its name and lock
/// on the select screen, the one in use on the main menu.
/// </summary>
public class DinoHome_SelectCharacterController : MonoBehaviour {

	[Header ("Object")]
	public GameObject[] allCharacter;

	[Header ("UI Object")]
	public Text name_text;
	public GameObject lock_pic;
	public GameObject select_button;

	void Start () {
		SetMainMenuCharacter ();
	}

	public void SetSelectCharacter () {
		ShowCharacter (Utility_SelectCharacter.selectionIndex);
		name_text.text = Utility_SelectCharacter.selectionName;
		SetSelectButton ();
	}

	public void SetMainMenuCharacter () {
		ShowCharacter (StaticStatus_Player.NowPlayer.nowCharacterIndex);
	}

	// The select button only for an unlocked character, the lock only for a locked one.
	public void SetSelectButton () {
		lock_pic.SetActive (!Utility_SelectCharacter.selectionIsUnlock);
		select_button.SetActive (Utility_SelectCharacter.selectionIsUnlock);
	}

	void ShowCharacter (int index) {
		for (int i = 0; i < allCharacter.Length; i++) {
			allCharacter [i].SetActive (i == index);
		}
	}
}
