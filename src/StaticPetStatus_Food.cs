/*
 * Static food state shared across scenes: the food level and its caps, spawn counts and timing,
 * and upgrade cost and values. Every member is static, so no instance is needed to read or change
 * them.
 */
using UnityEngine;

public class StaticPetStatus_Food : MonoBehaviour
{
	//level food
	public static int levelFood = 1;
	/// <summary>
	/// levelFood starts at 1 and this caps it at 15.
	/// </summary>
	public static int maxLevelFood = 15;
	public static int maxTotalFood = 20;

	//spawn food
	public static int normalFoodSpawnNumber;
	public static int specialFoodSpawnNumber;
	public static float spawnSpeedTime;
	public static double totalTimeSpawn;

	//upgrade food
	public static int upgradeFoodCost;
	public static int normalFoodIndex;
	public static int specialFoodIndex;
	public static int normalFoodValue;
	public static int specialFoodValue;
	public static bool isCanUpgradeFood;
	public static string showWordUpgradeFood;
}
