using UnityEngine;

/// <summary>
/// The pet's formulas. Plain values: stamina 10*level+50 (EqHP is half of it, the windows double
/// it), speed level+10, a new effect every 5 levels, normal food kind levelFood-1, special food
/// kind level/3, a kind worth 5 food per step, a food upgrade costs 20 gems per food level.
/// </summary>
public class VirtualPetEquationFormula
{
	public class VP_Player
	{
		public static double EqHP (int level)
		{
			return 5d * level + 25d;
		}

		public static double EqSpeed (int level)
		{
			return level + 10d;
		}

		/// <summary>
		/// Index of the last unlocked skill in StaticPetStatus_Player.skillName.
		/// </summary>
		public static int EqNumberUnlockSkill (int level)
		{
			return Mathf.Clamp ((level - 1) / 5, 0, StaticPetStatus_Player.skillName.Length - 1);
		}

		/// <summary>
		/// Contains "EFFECT" only at a level that unlocks a new skill.
		/// </summary>
		public static string EqUnlockSkillWord (int level)
		{
			if (EqNumberUnlockSkill (level) > EqNumberUnlockSkill (level - 1)) {
				return "NEW EFFECT : " + StaticPetStatus_Player.skillName [EqNumberUnlockSkill (level)];
			}
			return "-";
		}
	}

	public class VP_Food
	{
		public static int EqUpgradeFoodCost (int levelFood)
		{
			return levelFood * 20;
		}

		public static int EqNormalFoodIndex (int levelFood)
		{
			return levelFood - 1;
		}

		public static int EqSpecialFoodIndex (int level)
		{
			return Mathf.Clamp (level / 3, 0, StaticPetStatus_Food.maxLevelFood - 1);
		}

		public static int EqFoodValue (int index)
		{
			return (index + 1) * 5;
		}

		public static bool EqIsCanUpgradeFood ()
		{
			return StaticPetStatus_Food.levelFood < StaticPetStatus_Food.maxLevelFood && StaticPetStatus_Game.totalGem >= EqUpgradeFoodCost (StaticPetStatus_Food.levelFood);
		}

		public static string EqShowWordUpgradeFood ()
		{
			if (StaticPetStatus_Food.levelFood >= StaticPetStatus_Food.maxLevelFood) {
				return "MAX";
			}
			return "UPGRADE : " + EqUpgradeFoodCost (StaticPetStatus_Food.levelFood) + " GEMS";
		}
	}
}
