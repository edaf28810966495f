/*
 * Static fields only, so they are shared by every scene in the running program. The player and
 * each ability start at level 1 with a cap of 50, and only Character_1 starts unlocked.
 */
using UnityEngine;

/// <summary>
/// The player's dinosaur, its three abilities and the two characters. Derived values are set by
/// Utility_Player; only levels, exp and unlocks are saved.
/// </summary>
public class StaticStatus_Player : MonoBehaviour {

	public class NowPlayer {
		public static int nowCharacterIndex;
		public static int nowLevel = 1;
		/// <summary>
		/// The ability upgrade button also needs the ability level to be below nowLevel, so an
		/// ability can reach 50 only once the player has.
		/// </summary>
		public static int maxLevel = 50;
		public static double nowExp;
		public static double maxExp;
		public static double baseHP;
		public static double baseAttack;
		public static double baseEnergy;
		public static string name = "";
		public static int canUseSkillLevel = 1;
		public static bool isRunning;
		public static bool isUsingSkill;
	}

	public class Ability_HP {
		public static int level = 1;
		public static int maxLevel = 50;
		public static double nowAbility;
		public static double nextAbility;
		public static double costUpgrade;
	}

	public class Ability_Attack {
		public static int level = 1;
		public static int maxLevel = 50;
		public static double nowAbility;
		public static double nextAbility;
		public static double costUpgrade;
	}

	public class Ability_Energy {
		public static int level = 1;
		public static int maxLevel = 50;
		public static double nowAbility;
		public static double nextAbility;
		public static double costUpgrade;
	}

	public class Character_1 {
		public static bool isUnlock = true;
		public static string name = "RAPTOR";
	}

	public class Character_2 {
		/// <summary>
		/// Starts locked. DinoHome_FreeItem_Label reads this unlock as the ultimate pack being
		/// bought and hides the free-items offer.
		/// </summary>
		public static bool isUnlock;
		public static string name = "T-REX";
	}
}
