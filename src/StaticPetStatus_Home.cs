/*
 * Static X/Z limits of the home area: X from -5.5 to 5.5, Z from -5.5 to 15.5.
 */
using UnityEngine;

public class StaticPetStatus_Home : MonoBehaviour
{
	//bound home
	public static float bound_minX = -5.5f;
	public static float bound_maxX = 5.5f;
	public static float bound_minZ = -5.5f;
	public static float bound_maxZ = 15.5f;
}
