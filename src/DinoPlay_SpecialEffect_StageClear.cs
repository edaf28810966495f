/*
 * Plays the stage-clear scene for the selected character. Start must swap the model first, because
 * that step assigns the animator that StartDieAnimation uses. It then schedules a camera move
 * whose delay depends on the character, starts the camera circling after 0.2 seconds, and launches
 * repeated fireworks.
 */
using UnityEngine;

public class DinoPlay_SpecialEffect_StageClear : MonoBehaviour {

	[Header("Character Prefab")]
	public GameObject[] allCharacter;

	[Header("Camera Pos")]
	public Transform[] allCameraPos;

	[Header("Effect Pos")]
	public GameObject[] allEffectPos;

	[Header("Effect")]
	public GameObject stageClearEffect;

	[Tooltip("Normal Variable")]
	Animator myAnimator;

	[Header("Sound")]
	public AudioClip firework_sound;

	void Start () {
		ChangeModelByCharacterIndex ();
		StartDieAnimation ();
		Invoke ("SetCameraNewPos", WaitTimeCameraNewPos());
		Invoke ("WaitTimeCameraCircle", 0.2f);
		// The repeat interval is drawn once here, so every firework uses that same random spacing.
		InvokeRepeating ("FireWorkEffect", 0.5f, Random.Range(0.3f, 0.5f));
	}

	void ChangeModelByCharacterIndex () {
		// Assumes the fourth child is the placeholder model being replaced.
		Destroy (gameObject.transform.GetChild (3).gameObject);
		GameObject character = Instantiate (allCharacter[StaticStatus_Player.NowPlayer.nowCharacterIndex], transform.position, transform.rotation);
		character.transform.SetParent (gameObject.transform);
		// The Animator must sit on the new character's first child.
		myAnimator = character.transform.GetChild (0).GetComponent<Animator>();
	}

	void FireWorkEffect () {
		int posNo = Random.Range (0, allEffectPos.Length);
		Destroy (Instantiate (stageClearEffect, allEffectPos [posNo].transform.position, allEffectPos [posNo].transform.rotation), 1f);
		StaticDinoPlay_SpecialEffect_Camera.FireWorkShake ();

		int randomPlaySound = Random.Range (0, 100);
		// Range(0, 100) yields 0 to 99, so 60 of 100 values, a 60% chance, play the sound.
		if (randomPlaySound < 60) {
			AudioSource.PlayClipAtPoint (firework_sound, transform.position);
		}
	}

	void WaitTimeCameraCircle () {
		StaticDinoPlay_SpecialEffect_Camera.StartMoveCameraCircle ();

	}

	float WaitTimeCameraNewPos () {
		// Character indexes other than 0 or 1 keep 0, so the camera moves on the next frame.
		float waitTime = 0;
		if (StaticStatus_Player.NowPlayer.nowCharacterIndex == 0) {
			waitTime = 3.5f;
		} else if (StaticStatus_Player.NowPlayer.nowCharacterIndex == 1) {
			waitTime = 3.2f;
		}
		return waitTime;
	}

	void StartDieAnimation () {
		myAnimator.SetBool ("StageClear", true);
	}

	void SetCameraNewPos () {
		StaticDinoPlay_SpecialEffect_Camera.SetCameraNewPos (allCameraPos [0].transform);
	}

}
