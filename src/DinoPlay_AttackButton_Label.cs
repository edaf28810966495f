/*
 * Rate-limits the attack button to one call per 1.2 seconds and drains a radial fill image as the
 * cooldown runs down.
 */
using UnityEngine;
using UnityEngine.UI;

public class DinoPlay_AttackButton_Label : MonoBehaviour {
	[Header("UI Object")]
	public Image cooldown;

	[Tooltip("Normal Variable")]
	float nowCooldownTime;
	float maxCooldownTime = 1.2f;

	void FixedUpdate () {
		CheckDelayAttack ();
	}

	public void AttackButton () {
		if (nowCooldownTime <= 0) {
			// Action Now

			StaticDinoPlay_CharacterStatusController.AttackButton ();
			nowCooldownTime = maxCooldownTime;
		}
	}

	void SetCooldown () {
		// Example: 0.6 seconds left of 1.2 gives a fill of 0.5.
		cooldown.fillAmount = nowCooldownTime / maxCooldownTime;
	}

	void CheckDelayAttack () {
		if (nowCooldownTime > 0) {
			nowCooldownTime -= Time.fixedDeltaTime;
			SetCooldown ();
		}
	}
}
