/*
 * Static stage table for the race missions. Mission_1 through Mission_13 each hold one stage's
 * fixed settings: the level needed to unlock it, the enemy speed range, the clear reward, the
 * stamina cost per tap and four enemy names. NowMission has the same field set plus two progress
 * counters, and the mission label reads only NowMission. It calls
 * UtilityVirtualPet_Mission.LoadMissionData with the chosen stage number just before every read.
 * Every member is static, so the values are shared by every scene that reads them.
 */
using UnityEngine;

public class StaticPetStatus_Mission : MonoBehaviour
{
	//normal variable in mission
	public class NowMission
	{
		/// <summary>
		/// nowUnlockMissionNumber is the highest stage the player may replay. The label treats
		/// nowUnlockMissionNumber + 1 as the next stage to try and every higher stage as hidden.
		/// </summary>
		public static int nowUnlockMissionNumber = 1;
		/// <summary>
		/// Equals the count of Mission_N classes (13); the mission label clamps its start to it and
		/// wraps Next/Back around it.
		/// </summary>
		public static int maxUnlockMissionNumber = 13;
		public static int missionNumber = 1;
		public static int unlockDinoLevel = 0;

		/// <summary>
		/// The label shows this pair as "min~max"; in every Mission_N the max is exactly min + 4.
		/// </summary>
		public static float minSpeedEnemy = 3f;
		public static float maxSpeedEnemy = 7f;
		public static float rewardClear = 15f;
		/// <summary>
		/// Shown as STAMINA/TAP on the mission label.
		/// </summary>
		public static float staminaPerTap = 1f;

		/// <summary>
		/// Four entries per stage, but the mission label shows only index 0.
		/// </summary>
		public static string[] enemyName = new string[] {
			"SPINOSAURUS",
			"COMPSOGNATHUS",
			"COMPSOGNATHUS",
			"COMPSOGNATHUS"
		};
	}

	public class Mission_1
	{
		public static int missionNumber = 1;
		/// <summary>
		/// 0 means no level gate: player level starts at 1, so the check level &gt;=
		/// unlockDinoLevel always passes for this stage.
		/// </summary>
		public static int unlockDinoLevel = 0;

		public static float minSpeedEnemy = 3f;
		public static float maxSpeedEnemy = 7f;
		/// <summary>
		/// Clear rewards rise with each stage, from 15 here to 650 in Mission_13.
		/// </summary>
		public static float rewardClear = 15f;
		public static float staminaPerTap = 1f;

		public static string[] enemyName = new string[] {
			"COMPSOGNATHUS",
			"COMPSOGNATHUS",
			"COMPSOGNATHUS",
			"COMPSOGNATHUS"
		};
	}

	public class Mission_2
	{
		public static int missionNumber = 2;
		/// <summary>
		/// unlockDinoLevel climbs 3, 5, 7, then by 3 per stage from Mission_5 (10) to Mission_13
		/// (34).
		/// </summary>
		public static int unlockDinoLevel = 3;

		public static float minSpeedEnemy = 5f;
		public static float maxSpeedEnemy = 9f;
		public static float rewardClear = 20f;
		public static float staminaPerTap = 1f;

		public static string[] enemyName = new string[] {
			"TRICERATOPS",
			"TRICERATOPS",
			"TRICERATOPS",
			"TRICERATOPS"
		};
	}

	public class Mission_3
	{
		public static int missionNumber = 3;
		public static int unlockDinoLevel = 5;

		public static float minSpeedEnemy = 8f;
		public static float maxSpeedEnemy = 12f;
		public static float rewardClear = 30f;
		/// <summary>
		/// staminaPerTap goes up by 1 every two stages: 1, 1, 2, 2, 3, 3 and so on, up to 7 in
		/// Mission_13.
		/// </summary>
		public static float staminaPerTap = 2f;

		public static string[] enemyName = new string[] {
			"DILOPHOSAURUS",
			"DILOPHOSAURUS",
			"DILOPHOSAURUS",
			"DILOPHOSAURUS"
		};
	}

	public class Mission_4
	{
		public static int missionNumber = 4;
		public static int unlockDinoLevel = 7;

		public static float minSpeedEnemy = 10f;
		public static float maxSpeedEnemy = 14f;
		public static float rewardClear = 45f;
		public static float staminaPerTap = 2f;

		public static string[] enemyName = new string[] {
			"DIMETRODON",
			"DIMETRODON",
			"DIMETRODON",
			"DIMETRODON"
		};
	}

	public class Mission_5
	{
		public static int missionNumber = 5;
		/// <summary>
		/// Level 10 is needed here; a player at level 9 sees "Dino Lv10" and the select button does
		/// nothing.
		/// </summary>
		public static int unlockDinoLevel = 10;

		public static float minSpeedEnemy = 13f;
		public static float maxSpeedEnemy = 17f;
		public static float rewardClear = 75f;
		public static float staminaPerTap = 3f;

		public static string[] enemyName = new string[] {
			"OVIRAPTOR",
			"OVIRAPTOR",
			"OVIRAPTOR",
			"OVIRAPTOR"
		};
	}

	public class Mission_6
	{
		public static int missionNumber = 6;
		public static int unlockDinoLevel = 13;

		public static float minSpeedEnemy = 16f;
		public static float maxSpeedEnemy = 20f;
		public static float rewardClear = 120f;
		public static float staminaPerTap = 3f;

		public static string[] enemyName = new string[] {
			"BRACHIOSAURUS",
			"BRACHIOSAURUS",
			"BRACHIOSAURUS",
			"BRACHIOSAURUS"
		};
	}

	public class Mission_7
	{
		public static int missionNumber = 7;
		public static int unlockDinoLevel = 16;

		public static float minSpeedEnemy = 19f;
		public static float maxSpeedEnemy = 23f;
		public static float rewardClear = 165f;
		public static float staminaPerTap = 4f;

		public static string[] enemyName = new string[] {
			"RAPTOR",
			"RAPTOR",
			"RAPTOR",
			"RAPTOR"
		};
	}

	public class Mission_8
	{
		public static int missionNumber = 8;
		public static int unlockDinoLevel = 19;

		public static float minSpeedEnemy = 22f;
		public static float maxSpeedEnemy = 26f;
		public static float rewardClear = 225f;
		public static float staminaPerTap = 4f;

		public static string[] enemyName = new string[] {
			"PERASAUROLOPHUS",
			"PERASAUROLOPHUS",
			"PERASAUROLOPHUS",
			"PERASAUROLOPHUS"
		};
	}

	public class Mission_9
	{
		public static int missionNumber = 9;
		public static int unlockDinoLevel = 22;

		public static float minSpeedEnemy = 25f;
		public static float maxSpeedEnemy = 29f;
		public static float rewardClear = 285f;
		public static float staminaPerTap = 5f;

		public static string[] enemyName = new string[] {
			"ANKYLOSAURUS",
			"ANKYLOSAURUS",
			"ANKYLOSAURUS",
			"ANKYLOSAURUS"
		};
	}

	public class Mission_10
	{
		public static int missionNumber = 10;
		public static int unlockDinoLevel = 25;

		public static float minSpeedEnemy = 28f;
		public static float maxSpeedEnemy = 32f;
		/// <summary>
		/// A whole number assigned to a float field; it converts to 375f without a suffix.
		/// </summary>
		public static float rewardClear = 375;
		public static float staminaPerTap = 5f;

		public static string[] enemyName = new string[] {
			"STEGOSAURUS",
			"STEGOSAURUS",
			"STEGOSAURUS",
			"STEGOSAURUS"
		};
	}

	public class Mission_11
	{
		public static int missionNumber = 11;
		public static int unlockDinoLevel = 28;

		public static float minSpeedEnemy = 31f;
		public static float maxSpeedEnemy = 35f;
		public static float rewardClear = 450f;
		public static float staminaPerTap = 6f;

		public static string[] enemyName = new string[] {
			"CARNOTAURUS",
			"CARNOTAURUS",
			"CARNOTAURUS",
			"CARNOTAURUS"
		};
	}

	public class Mission_12
	{
		public static int missionNumber = 12;
		public static int unlockDinoLevel = 31;

		public static float minSpeedEnemy = 34f;
		public static float maxSpeedEnemy = 38f;
		public static float rewardClear = 550f;
		public static float staminaPerTap = 6f;

		public static string[] enemyName = new string[] {
			"T-REX",
			"T-REX",
			"T-REX",
			"T-REX"
		};
	}

	public class Mission_13
	{
		public static int missionNumber = 13;
		/// <summary>
		/// Highest gate in the table; with maxLevel 45 in StaticPetStatus_Player, the level
		/// requirement can be met.
		/// </summary>
		public static int unlockDinoLevel = 34;

		public static float minSpeedEnemy = 37f;
		public static float maxSpeedEnemy = 41f;
		/// <summary>
		/// Last and largest clear reward; missionNumber 13 matches
		/// NowMission.maxUnlockMissionNumber.
		/// </summary>
		public static float rewardClear = 650f;
		public static float staminaPerTap = 7f;

		public static string[] enemyName = new string[] {
			"SPINOSAURUS",
			"SPINOSAURUS",
			"SPINOSAURUS",
			"SPINOSAURUS"
		};
	}
}
