/*
 * Offers a pending stage-clear reward on the home screen. Start waits 0.3 s, then opens the reward
 * window and stops the character if stageClearReward is above zero. Claiming adds the reward to
 * food, plays effects, clears the pending value, resumes movement and saves.
 */
using UnityEngine;
using UnityEngine.UI;

// This script attach to "StageClearReward_Label"
public class VPHome_StageClearReward_Label : MonoBehaviour
{
	[Tooltip ("UI Object")]
	public GameObject Window_Reward;
	public Text ShowReward_text;

	[Header ("Sound")]
	public AudioClip click_sound;
	public AudioClip close_sound;

	void Start ()
	{
		// The 0.3 s delay puts the check after Start has run; an Invoke by name fails quietly if
		// the method is renamed.
		Invoke ("CheckClaimReward", 0.3f);
	}

	void CheckClaimReward ()
	{
		// Zero means nothing is pending, so no window opens and movement is left as it was.
		if (StaticPetStatus_Game.stageClearReward > 0) {
			//play sound
			AudioSource.PlayClipAtPoint (click_sound, transform.position);

			Window_Reward.SetActive (true);
			ShowReward_text.text = "+" + StaticPetStatus_Game.stageClearReward;
			StaticVPHome_CharacterMoveController.SetStopMove ();
		}
	}

	public void Claim_Button ()
	{
		//play sound
		AudioSource.PlayClipAtPoint (close_sound, transform.position);

		// The clear reward is paid as food, not gems, through valueFoodReward, which the effect
		// text reads.
		StaticPetStatus_Game.valueFoodReward = StaticPetStatus_Game.stageClearReward;
		StaticPetStatus_Game.totalFood += StaticPetStatus_Game.valueFoodReward;
		StaticVPHome_MeatGemFadeEffectController.SpawnFoodHomeEffect ();
		StaticVPHome_MeatGemFadeEffectController.SpawnBuyEffect ("RECEIVE FOOD +" + StaticPetStatus_Game.valueFoodReward);
		// Cleared before SaveData, so the saved state holds no pending reward and the window won't
		// reopen next time.
		StaticPetStatus_Game.stageClearReward = 0;
		StaticVPHome_CharacterMoveController.SetResumeMove ();

		UtilityVirtualPet_SaveLoadGame.SaveData ();

		Window_Reward.SetActive (false);
	}
}
