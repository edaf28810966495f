/*
 * Shows what changed on the last level-up. On enable it prints level minus one against the current
 * level, so it expects the level to be raised already. It computes stamina and speed through the
 * VirtualPetEquationFormula player equations for both levels. Closing it resumes feeding and free
 * walking, then hides it.
 */
using UnityEngine;
using UnityEngine.UI;

// This script attach to "LevelUp_Label"
public class VPHome_LevelUp_Label : MonoBehaviour
{
	[Tooltip ("UI Object")]
	public Text ShowLevel_text;
	public Text ShowHP_text;
	public Text ShowSpeed_text;
	public Text ShowNewEffect_text;

	public GameObject Window_LevelUp_BG;

	[Header ("Sound")]
	public AudioClip close_sound;

	void OnEnable ()
	{
		SetLabel ();
	}

	void SetLabel ()
	{
		// At level 5, for example, this reads "LEVEL : 4 ---> 5".
		ShowLevel_text.text = "LEVEL : " + (StaticPetStatus_Player.level - 1) + " ---> " + StaticPetStatus_Player.level;

		// Stamina shown is twice EqHP; the gain in brackets is the difference of the two doubled
		// values.
		double beforeHP = VirtualPetEquationFormula.VP_Player.EqHP (StaticPetStatus_Player.level - 1) * 2d;
		double afterHP = VirtualPetEquationFormula.VP_Player.EqHP (StaticPetStatus_Player.level) * 2d;
		ShowHP_text.text = "STAMINA : " + beforeHP + " ---> " + afterHP + "(+" + (afterHP - beforeHP) + ")";

		double beforeSpeed = VirtualPetEquationFormula.VP_Player.EqSpeed (StaticPetStatus_Player.level - 1);
		double afterSpeed = VirtualPetEquationFormula.VP_Player.EqSpeed (StaticPetStatus_Player.level);
		ShowSpeed_text.text = "SPEED : " + beforeSpeed + " ---> " + afterSpeed + "(+" + (afterSpeed - beforeSpeed) + ")";

		// EqUnlockSkillWord gets the current level, so any skill text shown belongs to the level
		// just reached.
		ShowNewEffect_text.text = VirtualPetEquationFormula.VP_Player.EqUnlockSkillWord (StaticPetStatus_Player.level);
	}

	public void Close_Button ()
	{
		//play sound
		AudioSource.PlayClipAtPoint (close_sound, transform.position);

		// Feeding and walking resume before the windows hide, so control returns once the popup
		// closes.
		StaticVPHome_FeedPetUIController.ResumeFeed ();
		StaticVPHome_CharacterMoveController.SetFreeMove_Walk ();
		Window_LevelUp_BG.SetActive (false);
		gameObject.SetActive (false);
	}
}
