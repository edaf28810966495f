/*
 * Once per run, and only in test mode, sets gold and gems to a fixed large amount and the player
 * to level 20 with no exp, then recomputes the derived stats.
 */
using UnityEngine;

public class Utility_GameTesting : MonoBehaviour {
	public static bool isTestMode = false;
	public static bool isLoadDataTesting;

	public static void LoadDataForTesting () {
		// isLoadDataTesting is set at the end, so every later call returns here and the test
		// values are applied at most once.
		if (!isTestMode || isLoadDataTesting) {
			return;
		}

		StaticStatus_Game.nowGold = 96969696;
		StaticStatus_Game.nowGem = 96969696;

		StaticStatus_Player.NowPlayer.nowLevel = 20;
		StaticStatus_Player.NowPlayer.nowExp = 0;
		// Stats follow the new level, so they are recalculated after it is set.
		StaticStatus_Player.NowPlayer.maxExp = DinoEquationFormula.DF_Player.MaxExp (StaticStatus_Player.NowPlayer.nowLevel);
		Utility_Player.CheckExpLevelUp ();
		Utility_ResultPlayerAbility.CalculateResultAbility ();

		isLoadDataTesting = true;
	}
}
