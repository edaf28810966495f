/*
 * Reads the hunt area's X/Z limits from two marker objects and writes them into
 * StaticPetStatus_Hunt, replacing its defaults.
 */
using UnityEngine;

// This script attach to "CharacterCollider"
public class VPHunt_BoundController : MonoBehaviour
{
	public GameObject min_XZ;
	public GameObject max_XZ;

	void Awake ()
	{
		// Runs 0.1 s after Awake, so code reading the limits before then sees the defaults.
		Invoke ("SetBound", 0.1f);
	}

	void SetBound ()
	{
		StaticPetStatus_Hunt.bound_minX = min_XZ.transform.position.x;
		StaticPetStatus_Hunt.bound_minZ = min_XZ.transform.position.z;

		StaticPetStatus_Hunt.bound_maxX = max_XZ.transform.position.x;
		StaticPetStatus_Hunt.bound_maxZ = max_XZ.transform.position.z;
	}
}
