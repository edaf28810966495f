/*
 * Stage picker on the home screen. It keeps a local selectMissionNumber, loads that stage into
 * NowMission through UtilityVirtualPet_Mission.LoadMissionData, then draws it. Stages up to
 * nowUnlockMissionNumber show as cleared. The next stage shows as playable or level-locked,
 * depending on the player's level against unlockDinoLevel. Any later stage shows as hidden. Next
 * and Back wrap around 1..maxUnlockMissionNumber, and the select button repeats SetLabel's tests,
 * so it starts a race only for stages drawn as selectable.
 */
using UnityEngine;
using UnityEngine.UI;

// This script attach to "Mission_Label"
public class VPHome_Mission_Label : MonoBehaviour
{
	[Tooltip ("UI Object")]
	public GameObject[] AllPics;
	public GameObject LockPic;
	public GameObject LockLevelPic;
	public GameObject ClearText;
	public GameObject LockBG;
	public GameObject NormalBG;
	public Text ShowStageNo_text;
	public Text ShowName_text;
	public Text ShowStaminaPerTap_text;
	public Text ShowSpeed_text;
	public Text SelectButton_text;

	[Header ("Sound")]
	public AudioClip click_sound;

	[Tooltip ("Normal Variable")]
	int selectMissionNumber;

	void OnEnable ()
	{
		// Opens on the first stage not yet cleared. With nowUnlockMissionNumber 4 that is stage 5;
		// with 13 it would be 14, so the clamp below pulls it back to 13.
		selectMissionNumber = StaticPetStatus_Mission.NowMission.nowUnlockMissionNumber + 1;
		//set stage select on max unlocked mission number
		if (selectMissionNumber > StaticPetStatus_Mission.NowMission.maxUnlockMissionNumber) {
			selectMissionNumber = StaticPetStatus_Mission.NowMission.maxUnlockMissionNumber;
		}

		// Must run before SetLabel, because SetLabel reads only NowMission fields.
		UtilityVirtualPet_Mission.LoadMissionData (selectMissionNumber);
		SetLabel ();
	}

	void SetLabel ()
	{
		// Cleared stage: picture shown, "clear" tag on, button reads SELECT.
		if (selectMissionNumber <= StaticPetStatus_Mission.NowMission.nowUnlockMissionNumber) {
			//Set active pic
			SetActivePic (selectMissionNumber - 1);

			LockPic.SetActive (false);
			LockLevelPic.SetActive (false);
			ClearText.SetActive (true);
			SelectButton_text.text = "SELECT";
			LockBG.SetActive (false);
			NormalBG.SetActive (true);
			ShowStageNo_text.text = "STAGE NO : " + selectMissionNumber;
			ShowName_text.text = StaticPetStatus_Mission.NowMission.enemyName [0];
			ShowStaminaPerTap_text.text = "STAMINA/TAP : " + StaticPetStatus_Mission.NowMission.staminaPerTap;
			ShowSpeed_text.text = "SPEED : " + StaticPetStatus_Mission.NowMission.minSpeedEnemy +
			"~" + StaticPetStatus_Mission.NowMission.maxSpeedEnemy;
		} else if (selectMissionNumber == StaticPetStatus_Mission.NowMission.nowUnlockMissionNumber + 1) {
			//enemy picture unlock level not up!!
			if (StaticPetStatus_Player.level < StaticPetStatus_Mission.NowMission.unlockDinoLevel) {
				//Set active pic
				SetActivePic (selectMissionNumber - 1);

				// Next stage, but the player's level is below unlockDinoLevel: the picture stays
				// visible, the level-lock overlay shows, and the button text shows the level
				// needed.
				LockPic.SetActive (false);
				LockLevelPic.SetActive (true);
				ClearText.SetActive (false);
				SelectButton_text.text = "Dino Lv" + StaticPetStatus_Mission.NowMission.unlockDinoLevel;
				LockBG.SetActive (false);
				NormalBG.SetActive (true);
				ShowStageNo_text.text = "STAGE NO : " + selectMissionNumber;
				ShowName_text.text = StaticPetStatus_Mission.NowMission.enemyName [0];
				ShowStaminaPerTap_text.text = "STAMINA/TAP: " + StaticPetStatus_Mission.NowMission.staminaPerTap;
				ShowSpeed_text.text = "SPEED : " + StaticPetStatus_Mission.NowMission.minSpeedEnemy +
				"~" + StaticPetStatus_Mission.NowMission.maxSpeedEnemy;
			} else {
				//Set active pic
				SetActivePic (selectMissionNumber - 1);

				// Next stage with the level met: drawn like a cleared stage but without the clear
				// tag.
				LockPic.SetActive (false);
				LockLevelPic.SetActive (false);
				ClearText.SetActive (false);
				SelectButton_text.text = "SELECT";
				LockBG.SetActive (false);
				NormalBG.SetActive (true);
				ShowStageNo_text.text = "STAGE NO : " + selectMissionNumber;
				ShowName_text.text = StaticPetStatus_Mission.NowMission.enemyName [0];
				ShowStaminaPerTap_text.text = "STAMINA/TAP : " + StaticPetStatus_Mission.NowMission.staminaPerTap;
				ShowSpeed_text.text = "SPEED : " + StaticPetStatus_Mission.NowMission.minSpeedEnemy +
				"~" + StaticPetStatus_Mission.NowMission.maxSpeedEnemy;
			}
		} else {
			//Set active pic
			SetActivePic (-1);

			// Any stage past the next one: all pictures hidden (index -1 matches none), details
			// masked, lock background on.
			LockPic.SetActive (true);
			LockLevelPic.SetActive (false);
			ClearText.SetActive (false);
			ShowStageNo_text.text = "STAGE NO : " + selectMissionNumber;
			ShowName_text.text = "?????";
			ShowStaminaPerTap_text.text = "STAMINA/TAP :  ?????";
			ShowSpeed_text.text = "SPEED :  ?????";
			SelectButton_text.text = "LOCK";
			LockBG.SetActive (true);
			NormalBG.SetActive (false);
		}
	}

	/// <summary>
	/// Turns on only AllPics[index] and turns off every other entry; an index outside the array
	/// leaves all of them off. Stage N uses index N - 1, so AllPics must be ordered by stage.
	/// </summary>
	void SetActivePic (int index)
	{
		for (int i = 0; i < AllPics.Length; i++) {
			if (i == index)
				AllPics [i].SetActive (true);
			else
				AllPics [i].SetActive (false);
		}
	}

	public void SelectMission_Button ()
	{
		// Mirrors SetLabel's first two cases; a hidden or level-locked stage gets no sound and no
		// scene change.
		if (selectMissionNumber <= StaticPetStatus_Mission.NowMission.nowUnlockMissionNumber) {
			AudioSource.PlayClipAtPoint (click_sound, transform.position);
			StaticVPHome_ButtonController.GoToRaceScene ();
		} else if (selectMissionNumber == StaticPetStatus_Mission.NowMission.nowUnlockMissionNumber + 1) {
			if (StaticPetStatus_Player.level >= StaticPetStatus_Mission.NowMission.unlockDinoLevel) {
				AudioSource.PlayClipAtPoint (click_sound, transform.position);
				StaticVPHome_ButtonController.GoToRaceScene ();
			}
		}
	}

	/// <summary>
	/// Wraps forward: from 13 the next stage is 1.
	/// </summary>
	public void Next_Button ()
	{
		AudioSource.PlayClipAtPoint (click_sound, transform.position);
		selectMissionNumber += 1;
		//loop select mission number
		if (selectMissionNumber > StaticPetStatus_Mission.NowMission.maxUnlockMissionNumber) {
			selectMissionNumber = 1;
		}

		UtilityVirtualPet_Mission.LoadMissionData (selectMissionNumber);
		SetLabel ();
	}

	/// <summary>
	/// Wraps backward: from stage 1 it goes to maxUnlockMissionNumber (13).
	/// </summary>
	public void Back_Button ()
	{
		AudioSource.PlayClipAtPoint (click_sound, transform.position);
		selectMissionNumber -= 1;
		//loop select mission number
		if (selectMissionNumber < 1) {
			selectMissionNumber = StaticPetStatus_Mission.NowMission.maxUnlockMissionNumber;
		}

		UtilityVirtualPet_Mission.LoadMissionData (selectMissionNumber);
		SetLabel ();
	}
}
