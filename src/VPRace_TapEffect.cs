/*
 * Plays a tap sound and spawns a short-lived effect where the screen was touched, placed at the
 * depth of a reference object.
 */
using UnityEngine;

public class VPRace_TapEffect : MonoBehaviour
{
	public AudioClip TapSound;
	[Header ("Effect & Sound")]
	public GameObject TapEffect;
	public GameObject TapEffectPos;

	[Tooltip ("Normal Variable")]
	private Vector3 worldPoint;
	private float screenPointZ;

	//-------------------- Unity UI Function --------------------//


	void Start ()
	{
		// The depth of the reference point from the camera is reused so every tap lands in the
		// same plane.
		screenPointZ = Camera.main.WorldToScreenPoint (TapEffectPos.transform.position).z;
	}


	//-------------------- My Function --------------------//

	public void PlayTapEffect ()
	{
		if (StaticPetStatus_Race.isRunning && !StaticPetStatus_Race.isGameEnd && StaticPetStatus_Race.delayTapTime <= 0) {
			// With no speed item left, low stamina blocks taps.
			if (StaticPetStatus_Race.speedItemTime == 0 && StaticPetStatus_Race.isLowStamina) {
				return;
			}
			AudioSource.PlayClipAtPoint (TapSound, transform.position, 0.7f);

			worldPoint = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPointZ));
			var effect = Instantiate (TapEffect, worldPoint, TapEffect.transform.rotation);
			effect.transform.SetParent (TapEffectPos.transform.parent);
			Destroy (effect, 2f);
		}
	}
}
