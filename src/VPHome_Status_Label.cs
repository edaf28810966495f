/*
 * Home status panel that shows level, stamina and speed, and lets the player browse skills and
 * pick the active one. selectSkill is a local cursor over skillName that wraps at both ends. Each
 * position is drawn as USED (the current skill), SELECT (unlocked, with index up to
 * numberUnlockSkill) or LOCK (name hidden). Choosing writes the cursor into
 * StaticPetStatus_Player.nowUnlockSkill.
 */
using UnityEngine;
using UnityEngine.UI;

// This script attach to "Status_Label"
public class VPHome_Status_Label : MonoBehaviour
{
	[Tooltip ("UI Object")]
	public Text ShowLevel_text;
	public Text ShowHP_text;
	public Text ShowSpeed_text;
	public Text ShowEffect_text;
	public Text SelectButton_text;

	[Header ("Sound")]
	public AudioClip click_sound;

	[Tooltip ("Normal Variable")]
	int selectSkill = 0;

	void OnEnable ()
	{
		// The cursor starts on the skill in use, so the first draw shows it as USED.
		selectSkill = StaticPetStatus_Player.nowUnlockSkill;
		SetLabel ();
	}

	void SetLabel ()
	{
		ShowLevel_text.text = "LEVEL : " + StaticPetStatus_Player.level;

		ShowHP_text.text = "STAMINA : " + StaticPetStatus_Player.nowHP;
		ShowSpeed_text.text = "SPEED : " + StaticPetStatus_Player.nowSpeed;
		// selectSkill equals nowUnlockSkill here, so the number and the name describe the same
		// skill.
		ShowEffect_text.text = (selectSkill + 1) + ". " + StaticPetStatus_Player.skillName [StaticPetStatus_Player.nowUnlockSkill];
		SelectButton_text.text = "USED";
		selectSkill = StaticPetStatus_Player.nowUnlockSkill;
	}

	public void SelectNext_Button ()
	{
		//play sound
		AudioSource.PlayClipAtPoint (click_sound, transform.position);

		// Wraps forward: with seven names, index 6 goes to 0.
		selectSkill += 1;
		if (selectSkill > StaticPetStatus_Player.skillName.Length - 1) {
			selectSkill = 0;
		}

		// The current skill is tested first, so it reads USED even if numberUnlockSkill is below
		// it.
		if (selectSkill == StaticPetStatus_Player.nowUnlockSkill) {
			ShowEffect_text.text = (selectSkill + 1) + ". " + StaticPetStatus_Player.skillName [StaticPetStatus_Player.nowUnlockSkill];
			SelectButton_text.text = "USED";
		} else if (selectSkill <= StaticPetStatus_Player.numberUnlockSkill) {
			ShowEffect_text.text = (selectSkill + 1) + ". " + StaticPetStatus_Player.skillName [selectSkill];
			SelectButton_text.text = "SELECT";
		} else {
			ShowEffect_text.text = (selectSkill + 1) + ". ???????";
			SelectButton_text.text = "LOCK";
		}
	}

	public void SelectBack_Button ()
	{
		//play sound
		AudioSource.PlayClipAtPoint (click_sound, transform.position);

		// Wraps backward: index 0 goes to 6.
		selectSkill -= 1;
		if (selectSkill < 0) {
			selectSkill = StaticPetStatus_Player.skillName.Length - 1;
		}

		if (selectSkill == StaticPetStatus_Player.nowUnlockSkill) {
			ShowEffect_text.text = (selectSkill + 1) + ". " + StaticPetStatus_Player.skillName [StaticPetStatus_Player.nowUnlockSkill];
			SelectButton_text.text = "USED";
		} else if (selectSkill <= StaticPetStatus_Player.numberUnlockSkill) {
			ShowEffect_text.text = (selectSkill + 1) + ". " + StaticPetStatus_Player.skillName [selectSkill];
			SelectButton_text.text = "SELECT";
		} else {
			ShowEffect_text.text = (selectSkill + 1) + ". ???????";
			SelectButton_text.text = "LOCK";
		}
	}

	public void SelectSkill_Button ()
	{
		// Does nothing for locked skills or the one already in use. Only the button text changes;
		// ShowEffect_text already shows the chosen name.
		if (selectSkill <= StaticPetStatus_Player.numberUnlockSkill) {
			if (selectSkill != StaticPetStatus_Player.nowUnlockSkill) {
				//play sound
				AudioSource.PlayClipAtPoint (click_sound, transform.position);

				StaticPetStatus_Player.nowUnlockSkill = selectSkill;
				SelectButton_text.text = "USED";
				return;
			}
		}
	}
}
