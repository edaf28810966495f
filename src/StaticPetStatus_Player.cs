/*
 * Static player state shared across scenes: level and its cap, current stamina, speed and
 * experience, the selected skill, and the tuning percentages used in races.
 */
using UnityEngine;

public class StaticPetStatus_Player : MonoBehaviour
{
	//limit and spawn player
	public static int level = 1;
	public static int maxLevel = 45;
	/// <summary>
	/// Seven names, indices 0 to 6. nowUnlockSkill indexes this array, and the status label treats
	/// every index up to numberUnlockSkill as selectable.
	/// </summary>
	public static string[] skillName = new string[] {"FIRE", "WIND", "INFERNO", "NATURE", "ARCANE", "FROST", "MEGATON"};

	//give food player
	public static double nowHP;
	public static double nowSpeed;
	public static int foodNeed;

	//exp player
	public static double nowExp;
	public static double maxExp;

	//effect play race
	public static int nowUnlockSkill;
	public static int numberUnlockSkill;
	public static float lowStaminaPercent = 25f;
	public static float speedItemPercentPerTap = 2f;
	public static float staminaRecoveryPercent = 6f;
	public static float speedIncreasePerTapPercent = 2f;
	public static float speedDecreasePerSecPercent = 7f;
}
