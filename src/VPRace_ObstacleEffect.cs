/*
 * When a player- or enemy-tagged collider enters the trigger, spawns a rock effect 1.3 units above
 * the obstacle and removes it after 3 s. It then plays the rock sound at the obstacle and destroys
 * the obstacle.
 */
using UnityEngine;

public class VPRace_ObstacleEffect : MonoBehaviour
{
	public AudioClip RockSound;
	public GameObject RockEffect;

	void OnTriggerEnter (Collider col)
	{
		if (col.tag == "Player") {
			Destroy (Instantiate (RockEffect, transform.position + new Vector3 (0.0f, 1.3f, 0.0f), RockEffect.transform.rotation), 3.0f);
			AudioSource.PlayClipAtPoint (RockSound, transform.position);
			Destroy (gameObject);
		} else if (col.tag == "Enemy") {
			Destroy (Instantiate (RockEffect, transform.position + new Vector3 (0.0f, 1.3f, 0.0f), RockEffect.transform.rotation), 3.0f);
			AudioSource.PlayClipAtPoint (RockSound, transform.position);
			Destroy (gameObject);
		}
	}
}
