using UnityEngine;

/// <summary>
/// The project's own plain formulas, by level: maxExp 100×level; base HP/Attack/Energy
/// 100/10/50×level; ability HP/Attack/Energy 20/2/5×level, each upgrade costing 100×level gold;
/// growth rate 1 + 0.02×(level-1), for HP 1 + 0.04×(level-1).
/// </summary>
public class DinoEquationFormula : MonoBehaviour {

	public class DF_Player {
		public static double MaxExp (int level) {
			return 100 * level;
		}

		public static double BaseHP (int level) {
			return 100 * level;
		}

		public static double BaseAttack (int level) {
			return 10 * level;
		}

		public static double BaseEnergy (int level) {
			return 50 * level;
		}
	}

	public class DF_PlayerAbility_HP {
		public static double Ability (int level) {
			return 20 * level;
		}

		public static double CostUpgrade (int level) {
			return 100 * level;
		}
	}

	public class DF_PlayerAbility_Attack {
		public static double Ability (int level) {
			return 2 * level;
		}

		public static double CostUpgrade (int level) {
			return 100 * level;
		}
	}

	public class DF_PlayerAbility_Energy {
		public static double Ability (int level) {
			return 5 * level;
		}

		public static double CostUpgrade (int level) {
			return 100 * level;
		}
	}

	public static float CalculatePlayerGrowthRate (int level) {
		return 1f + 0.02f * (level - 1);
	}

	public static float CalculatePlayerGrowthRateHP (int level) {
		return 1f + 0.04f * (level - 1);
	}
}
