/*
 * Static X/Z limits of the hunt area; VPHunt_BoundController overwrites these defaults from two
 * scene markers.
 */
using UnityEngine;

public class StaticPetStatus_Hunt : MonoBehaviour
{
	//bound hunt
	public static float bound_minX = -5.5f;
	public static float bound_maxX = 5.5f;
	public static float bound_minZ = 0;
	public static float bound_maxZ = 15.5f;
}
