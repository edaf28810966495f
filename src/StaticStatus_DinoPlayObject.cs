/*
 * Static fields for a shared player object and the normal and boss move-point lists, which start
 * null.
 */
using UnityEngine;

using System.Collections.Generic;

public class StaticStatus_DinoPlayObject : MonoBehaviour {
	public static GameObject player;
	// Zone Move

	public static List<Vector3> normalMovePoints;
	public static List<Vector3> bossMovePoints;
}
