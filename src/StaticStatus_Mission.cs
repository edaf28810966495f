/*
 * Holds only static fields with starting values: twelve Mission_N tables and the NowMission slot
 * for the mission in play. The names form a chain in which each mission's boss is the common enemy
 * of the next mission; for example, Mission_1's boss DILOPHOSAURUS is Mission_2's enemy.
 */
using UnityEngine;

/// <summary>
/// NowMission holds the mission being played; Utility_Mission copies one Mission_N into it.
/// Mission N: enemies of level 3N-2 to 3N, 4+N of them and one boss; all play in the scene
/// DinoSimulator_Mission.
/// </summary>
public class StaticStatus_Mission : MonoBehaviour {

	/// <summary>
	/// Two field names differ from Mission_N: minLevel and maxLevel here stand for minLevelEnemy
	/// and maxLevelEnemy there. The starting values equal Mission_1's, so the slot reads as mission
	/// 1 until another mission is copied in.
	/// </summary>
	public class NowMission {
		public static int nowUnlockMission = 1;
		public static int missionNumber = 1, minLevel = 1, maxLevel = 3, maxEnemyNumber = 5, maxBossNumber = 1;
		public static string enemyName = "COMPSOGNATHUS", bossName = "DILOPHOSAURUS", sceneName = "DinoSimulator_Mission";
		/// <summary>
		/// Starts false, as it does in every Mission_N.
		/// </summary>
		public static bool isCleared;
	}

	public class Mission_1 {
		/// <summary>
		/// Mission 1 has levels 3×1-2=1 to 3×1=3 and 4+1=5 enemies.
		/// </summary>
		public static int missionNumber = 1, minLevelEnemy = 1, maxLevelEnemy = 3, maxEnemyNumber = 5, maxBossNumber = 1;
		public static string enemyName = "COMPSOGNATHUS", bossName = "DILOPHOSAURUS", sceneName = "DinoSimulator_Mission";
		public static bool isCleared;
	}

	public class Mission_2 {
		/// <summary>
		/// Mission 2 has levels 3×2-2=4 to 3×2=6 and 4+2=6 enemies.
		/// </summary>
		public static int missionNumber = 2, minLevelEnemy = 4, maxLevelEnemy = 6, maxEnemyNumber = 6, maxBossNumber = 1;
		public static string enemyName = "DILOPHOSAURUS", bossName = "DIMETRODON", sceneName = "DinoSimulator_Mission";
		public static bool isCleared;
	}

	public class Mission_3 {
		public static int missionNumber = 3, minLevelEnemy = 7, maxLevelEnemy = 9, maxEnemyNumber = 7, maxBossNumber = 1;
		public static string enemyName = "DIMETRODON", bossName = "OVIRAPTOR", sceneName = "DinoSimulator_Mission";
		public static bool isCleared;
	}

	public class Mission_4 {
		public static int missionNumber = 4, minLevelEnemy = 10, maxLevelEnemy = 12, maxEnemyNumber = 8, maxBossNumber = 1;
		public static string enemyName = "OVIRAPTOR", bossName = "RAPTOR", sceneName = "DinoSimulator_Mission";
		public static bool isCleared;
	}

	public class Mission_5 {
		public static int missionNumber = 5, minLevelEnemy = 13, maxLevelEnemy = 15, maxEnemyNumber = 9, maxBossNumber = 1;
		public static string enemyName = "RAPTOR", bossName = "PARASAUROLOPHUS", sceneName = "DinoSimulator_Mission";
		public static bool isCleared;
	}

	public class Mission_6 {
		public static int missionNumber = 6, minLevelEnemy = 16, maxLevelEnemy = 18, maxEnemyNumber = 10, maxBossNumber = 1;
		public static string enemyName = "PARASAUROLOPHUS", bossName = "TRICERATOPS", sceneName = "DinoSimulator_Mission";
		public static bool isCleared;
	}

	public class Mission_7 {
		public static int missionNumber = 7, minLevelEnemy = 19, maxLevelEnemy = 21, maxEnemyNumber = 11, maxBossNumber = 1;
		public static string enemyName = "TRICERATOPS", bossName = "ANKYLOSAURUS", sceneName = "DinoSimulator_Mission";
		public static bool isCleared;
	}

	public class Mission_8 {
		public static int missionNumber = 8, minLevelEnemy = 22, maxLevelEnemy = 24, maxEnemyNumber = 12, maxBossNumber = 1;
		public static string enemyName = "ANKYLOSAURUS", bossName = "STEGOSAURUS", sceneName = "DinoSimulator_Mission";
		public static bool isCleared;
	}

	public class Mission_9 {
		public static int missionNumber = 9, minLevelEnemy = 25, maxLevelEnemy = 27, maxEnemyNumber = 13, maxBossNumber = 1;
		public static string enemyName = "STEGOSAURUS", bossName = "BRACHIOSAURUS", sceneName = "DinoSimulator_Mission";
		public static bool isCleared;
	}

	public class Mission_10 {
		/// <summary>
		/// Mission 10 has levels 28 to 30 and 14 enemies.
		/// </summary>
		public static int missionNumber = 10, minLevelEnemy = 28, maxLevelEnemy = 30, maxEnemyNumber = 14, maxBossNumber = 1;
		public static string enemyName = "BRACHIOSAURUS", bossName = "CARNOTAURUS", sceneName = "DinoSimulator_Mission";
		public static bool isCleared;
	}

	public class Mission_11 {
		public static int missionNumber = 11, minLevelEnemy = 31, maxLevelEnemy = 33, maxEnemyNumber = 15, maxBossNumber = 1;
		public static string enemyName = "CARNOTAURUS", bossName = "SPINOSAURUS", sceneName = "DinoSimulator_Mission";
		public static bool isCleared;
	}

	public class Mission_12 {
		/// <summary>
		/// This is the last mission: levels 34 to 36 and 16 enemies, all below the player's
		/// maxLevel of 50. Its boss name T-REX is also Character_2's name.
		/// </summary>
		public static int missionNumber = 12, minLevelEnemy = 34, maxLevelEnemy = 36, maxEnemyNumber = 16, maxBossNumber = 1;
		public static string enemyName = "SPINOSAURUS", bossName = "T-REX", sceneName = "DinoSimulator_Mission";
		public static bool isCleared;
	}
}
