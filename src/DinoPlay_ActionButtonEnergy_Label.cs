/*
 * Drives a toggle button for an action named Run or Skill, choosing one of four looks from a level
 * lock and a string state. Action_Button flips the state between "using" and empty and copies it
 * into the player's isRunning or isUsingSkill flag, while other scripts can force any state
 * through SetState or SetStateNoSound. Every change ends in SetLabel, which rereads the player
 * level before drawing.
 */
using UnityEngine;
using UnityEngine.UI;

public class DinoPlay_ActionButtonEnergy_Label : MonoBehaviour {
	[Header("UI Object")]
	public GameObject using_pic;
	public GameObject cannot_pic;
	public Text unlock_text;

	[Header("GameController")]
	public DinoPlay_CharacterController characterController;

	[Header("Button Parameter")]
	public string actionName;

	[Header("Sound")]
	public AudioClip click_sound;
	public AudioClip close_sound;

	[Tooltip("Normal Variable")]
	int level;
	int unlockLevel;
	string state;

	void Start () {
		SetLabel ();
	}

	void SetLabel () {
		level = StaticStatus_Player.NowPlayer.nowLevel;
		if (actionName == "Skill") {
			unlockLevel = StaticStatus_Player.NowPlayer.canUseSkillLevel;
		}

		// The lock outranks any state, and unlockLevel is set only for Skill, so for other actions
		// it stays 0. Example: level 3 with canUseSkillLevel 5 shows "UNLOCK Lv. 5".
		if (level < unlockLevel) {
			using_pic.SetActive (true);
			cannot_pic.SetActive (false);
			unlock_text.gameObject.SetActive (true);
			unlock_text.text = "UNLOCK\n" + "Lv. " + unlockLevel;
		} else if (state == "using") {
			using_pic.SetActive (true);
			cannot_pic.SetActive (false);
			unlock_text.gameObject.SetActive (false);
		} else if (state == "cannotUsing") {
			using_pic.SetActive (true);
			cannot_pic.SetActive (true);
			unlock_text.gameObject.SetActive (false);
		} else {
			using_pic.SetActive (false);
			cannot_pic.SetActive (false);
			unlock_text.gameObject.SetActive (false);
		}
	}

	// FromOtherScript
	public void SetState (string newState) {
		state = newState;
		SetLabel ();

		AudioSource.PlayClipAtPoint (close_sound, transform.position);
	}

	public void SetStateNoSound (string newState) {
		state = newState;
		SetLabel ();
	}

	public void Action_Button () {
		// Reads level and unlockLevel as cached by the last SetLabel, so a level gained since then
		// counts only after the next refresh.
		if (level < unlockLevel) {
			return;
		}

		if (state == "using") {
			state = "";

			if (actionName == "Run") {
				StaticStatus_Player.NowPlayer.isRunning = false;
			} else if (actionName == "Skill") {
				StaticStatus_Player.NowPlayer.isUsingSkill = false;
			}

			AudioSource.PlayClipAtPoint (close_sound, transform.position);

		} else if (state == "cannotUsing") {
			SetLabel ();
			return;
		} else {
			state = "using";

			if (actionName == "Run") {
				StaticStatus_Player.NowPlayer.isRunning = true;
			} else if (actionName == "Skill") {
				StaticStatus_Player.NowPlayer.isUsingSkill = true;
			}

			AudioSource.PlayClipAtPoint (click_sound, transform.position);
		}
		SetLabel ();
	}

}
