/*
 * Spawns a hit effect, removed after one second, at this object's position when a trigger collider
 * tagged NormalBullet or SkillBullet enters; other tags do nothing.
 */
using UnityEngine;

public class DinoPlay_EnemyController_Test : MonoBehaviour {
	public GameObject normal_effect;
	public GameObject skill_effect;

	void NormalDamage () {
		Destroy (Instantiate (normal_effect, transform.position, transform.rotation), 1f);

	}
	void SkillDamage () {
		Destroy (Instantiate (skill_effect, transform.position, transform.rotation), 1f);
	}

	void OnTriggerEnter (Collider col) {
		if (col.tag == "NormalBullet") {
			NormalDamage ();
		} else if (col.tag == "SkillBullet") {
			SkillDamage ();
		}
	}
}
