using UnityEngine;

/// <summary>
/// The character's attack: each press fires a bullet from firePos, the skill bullet while the
/// skill is in use. The bullets carry the NormalBullet / SkillBullet tag, a trigger and a Rigidbody.
/// </summary>
public class DinoPlay_CharacterStatusController : MonoBehaviour {

	[Header ("Bullet Prefab")]
	public GameObject normalBullet;
	public GameObject skillBullet;

	[Header ("Fire Pos")]
	public Transform firePos;
	public float speedBullet = 20f;

	void Start () {
		// Registers this instance for StaticDinoPlay_CharacterStatusController.
		StaticDinoPlay_CharacterStatusController.characterStatusController = this;
	}

	public void AttackButton () {
		GameObject bullet = normalBullet;
		if (StaticStatus_Player.NowPlayer.isUsingSkill) {
			bullet = skillBullet;
		}

		GameObject firedBullet = Instantiate (bullet, firePos.position, firePos.rotation);
		firedBullet.GetComponent<Rigidbody> ().velocity = firePos.rotation * Vector3.forward * speedBullet;
		Destroy (firedBullet, 2f);
	}
}

public static class StaticDinoPlay_CharacterStatusController {
	public static DinoPlay_CharacterStatusController characterStatusController;

	/// <summary>
	/// Uses the registered instance and fails if none has registered.
	/// </summary>
	public static void AttackButton () {
		characterStatusController.AttackButton ();
	}
}
