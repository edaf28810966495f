/*
 * Shows race feedback for the player: a floating damage text with a hit sound on request. By
 * watching the shared speed-item timer each frame, it also turns the speed text and a speed effect
 * on when the timer goes above zero and off when the timer runs out.
 */
using UnityEngine;
using UnityEngine.UI;

public class VPRace_PlayerController_Effect : MonoBehaviour
{
	[Header ("Effect")]
	public GameObject SpeedEffectText;
	public GameObject Damage_text;
	public GameObject[] AllSpeedEffect;

	[Header ("Sound")]
	public AudioClip hit_sound;
	public AudioClip dino_sound;

	[Tooltip ("Normal Variable")]
	private bool isActiveSpeedEffect;



	//-------------------- Unity UI Function --------------------//

	void Start ()
	{   
		SetStartSpeedEffect ();
	}

	void Update ()
	{
		CheckActiveSpeedEffect ();
	}


	//-------------------- My Function --------------------//

	public void ShowDamageEffect (string dmg)
	{
		AudioSource.PlayClipAtPoint (hit_sound, transform.position, 0.7f);
		// Clones the template under the same parent and local position, so each hit gets its own
		// text, which is removed after 2 s.
		var dmg_text = Instantiate (Damage_text, Damage_text.transform.position, Damage_text.transform.rotation);
		dmg_text.transform.SetParent (Damage_text.transform.parent);
		dmg_text.transform.localPosition = Damage_text.transform.localPosition;
		dmg_text.GetComponent<Text> ().text = dmg;
		dmg_text.SetActive (true);               
		Destroy (dmg_text, 2f);
	}

	private void SetStartSpeedEffect ()
	{
		// The flag starts opposite to the timer's state, so the first Update always applies the
		// matching on or off state.
		if (StaticPetStatus_Race.speedItemTime > 0.0f) {
			isActiveSpeedEffect = false;
		} else {
			isActiveSpeedEffect = true;
		}
	}

	private void CheckActiveSpeedEffect ()
	{
		//Enable Speed Effect
		if (!isActiveSpeedEffect && StaticPetStatus_Race.speedItemTime > 0.0f) {
			AudioSource.PlayClipAtPoint (dino_sound, transform.position);
			//==== Speed Effect Text ====//
			SpeedEffectText.SetActive (true);

			isActiveSpeedEffect = true;
			ActiveSpeedEffect ();
		} else if (isActiveSpeedEffect && StaticPetStatus_Race.speedItemTime <= 0.0f) {
			//==== Speed Effect Text ====//
			SpeedEffectText.SetActive (false);

			isActiveSpeedEffect = false;
			DisableSpeedEffect ();
		}
	}

	private void ActiveSpeedEffect ()
	{
		// The index is read at each call, so the entry turned off is whichever one nowUnlockSkill
		// selects at that time.
		AllSpeedEffect [StaticPetStatus_Player.nowUnlockSkill].SetActive (true);
	}

	private void DisableSpeedEffect ()
	{
		AllSpeedEffect [StaticPetStatus_Player.nowUnlockSkill].SetActive (false);
	}
}
