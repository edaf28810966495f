/*
 * Keeps the per-mission progress and the active mission in step, all through the static fields of
 * StaticStatus_Mission. LoadMission copies one mission's settings from Mission_1 to Mission_12
 * into NowMission. SetClearMission then uses NowMission.missionNumber to mark the matching mission
 * as cleared. CalculateUnlockMission reads the cleared flags back to decide which mission is open
 * next. LoadMission has to run before SetClearMission, because the clear step trusts whatever
 * missionNumber NowMission already holds.
 */
using UnityEngine;

/// <summary>
/// Static only, with no fields of its own, so every result is written straight into
/// StaticStatus_Mission.
/// </summary>
public static class Utility_Mission { 

	/// <summary>
	/// Marks as cleared the mission whose number matches NowMission.missionNumber, a value normally
	/// set by LoadMission. A number outside 1 to 12 matches no branch and changes nothing. The flag
	/// goes on the Mission_N record, not on NowMission, so NowMission.isCleared keeps the value
	/// copied at load time until LoadMission runs again.
	/// </summary>
	public static void SetClearMission(){

		// Each branch tests the number against a literal instead of indexing, so adding a
		// thirteenth mission needs a new branch here, in CalculateUnlockMission, in LoadMission
		// and in the save record.
		if(StaticStatus_Mission.NowMission.missionNumber == 1){
			StaticStatus_Mission.Mission_1.isCleared = true;
		} else if(StaticStatus_Mission.NowMission.missionNumber == 2){
			StaticStatus_Mission.Mission_2.isCleared = true;
		} else if(StaticStatus_Mission.NowMission.missionNumber == 3){
			StaticStatus_Mission.Mission_3.isCleared = true;
		} else if(StaticStatus_Mission.NowMission.missionNumber == 4){
			StaticStatus_Mission.Mission_4.isCleared = true;
		} else if(StaticStatus_Mission.NowMission.missionNumber == 5){
			StaticStatus_Mission.Mission_5.isCleared = true;
		} else if(StaticStatus_Mission.NowMission.missionNumber == 6){
			StaticStatus_Mission.Mission_6.isCleared = true;
		} else if(StaticStatus_Mission.NowMission.missionNumber == 7){
			StaticStatus_Mission.Mission_7.isCleared = true;
		} else if(StaticStatus_Mission.NowMission.missionNumber == 8){
			StaticStatus_Mission.Mission_8.isCleared = true;
		} else if(StaticStatus_Mission.NowMission.missionNumber == 9){
			StaticStatus_Mission.Mission_9.isCleared = true;
		} else if(StaticStatus_Mission.NowMission.missionNumber == 10){
			StaticStatus_Mission.Mission_10.isCleared = true;
		} else if(StaticStatus_Mission.NowMission.missionNumber == 11){
			StaticStatus_Mission.Mission_11.isCleared = true;
		} else if(StaticStatus_Mission.NowMission.missionNumber == 12){
			// Mission_12 is set like the others, but CalculateUnlockMission never reads its flag,
			// so clearing it does not raise the unlocked number above 12.
			StaticStatus_Mission.Mission_12.isCleared = true;
		}

	} //SetClearMission.



	/// <summary>
	/// Sets NowMission.nowUnlockMission to one past the highest-numbered cleared mission, capped at
	/// 12, and writes 1 when none is cleared. Call it after SetClearMission or after LoadData, so
	/// the flags it reads are current.
	/// </summary>
	public static void CalculateUnlockMission(){
		// Default for a fresh game where no flag is set, so mission 1 is always open.
		int calNowUnlockMission = 1;
		// The checks run from the highest mission down, and the first cleared one wins. With 1, 2
		// and 5 cleared but 3 and 4 not, the test for 5 matches and the result is 6, so gaps below
		// the highest cleared mission do not lower the result.
		if(StaticStatus_Mission.Mission_11.isCleared){
			// With Mission_11 cleared the result is already 12, the top, which is why Mission_12's
			// flag is never tested.
			calNowUnlockMission = 12;
		} else if(StaticStatus_Mission.Mission_10.isCleared){
			calNowUnlockMission = 11;
		} else if(StaticStatus_Mission.Mission_9.isCleared){
			calNowUnlockMission = 10;
		} else if(StaticStatus_Mission.Mission_8.isCleared){
			calNowUnlockMission = 9;
		} else if(StaticStatus_Mission.Mission_7.isCleared){
			calNowUnlockMission = 8;
		} else if(StaticStatus_Mission.Mission_6.isCleared){
			calNowUnlockMission = 7;
		} else if(StaticStatus_Mission.Mission_5.isCleared){
			calNowUnlockMission = 6;
		} else if(StaticStatus_Mission.Mission_4.isCleared){
			calNowUnlockMission = 5;
		} else if(StaticStatus_Mission.Mission_3.isCleared){
			calNowUnlockMission = 4;
		} else if(StaticStatus_Mission.Mission_2.isCleared){
			calNowUnlockMission = 3;
		} else if(StaticStatus_Mission.Mission_1.isCleared){
			// Only mission 1 cleared gives 2, one past it.
			calNowUnlockMission = 2;
		}
		// The result is written only here, after the whole chain, so the field is overwritten on
		// every call, even when the value is unchanged.
		StaticStatus_Mission.NowMission.nowUnlockMission = calNowUnlockMission;
	} //CalculateUnlockMission.


	/// <summary>
	/// Copies the settings of the mission with the given number, 1 to 12, field by field into
	/// NowMission, which is what the rest of the game reads while that mission is played. Any other
	/// number matches no branch and leaves NowMission holding the previous mission's values.
	/// </summary>
	public static void LoadMission(int mission){
		// The twelve branches are identical except for the source record, so a field added to
		// NowMission has to be copied in all twelve.
		if(mission == 1){

			// missionNumber is copied from the record itself, not taken from the argument, so
			// SetClearMission later works from the record's own number.
			StaticStatus_Mission.NowMission.missionNumber = StaticStatus_Mission.Mission_1.missionNumber;
			// Field names differ between the two sides: minLevelEnemy and maxLevelEnemy on the
			// mission record become minLevel and maxLevel on NowMission.
			StaticStatus_Mission.NowMission.minLevel = StaticStatus_Mission.Mission_1.minLevelEnemy;
			StaticStatus_Mission.NowMission.maxLevel = StaticStatus_Mission.Mission_1.maxLevelEnemy;
			// The enemy and boss names and their maximum counts travel together, so a mission's
			// fight setup comes entirely from its own record.
			StaticStatus_Mission.NowMission.enemyName = StaticStatus_Mission.Mission_1.enemyName;
			StaticStatus_Mission.NowMission.bossName = StaticStatus_Mission.Mission_1.bossName;
			StaticStatus_Mission.NowMission.maxEnemyNumber = StaticStatus_Mission.Mission_1.maxEnemyNumber;
			StaticStatus_Mission.NowMission.maxBossNumber = StaticStatus_Mission.Mission_1.maxBossNumber;
			// sceneName is copied along with the rest, so the scene to open is known from
			// NowMission alone once this returns.
			StaticStatus_Mission.NowMission.sceneName = StaticStatus_Mission.Mission_1.sceneName;
			// The cleared flag is copied as it stands now. Later changes made by SetClearMission
			// go to the Mission_N record and are not reflected back here.
			StaticStatus_Mission.NowMission.isCleared = StaticStatus_Mission.Mission_1.isCleared;
			
		} else if(mission == 2){
			
			// Same copy as for mission 1, reading Mission_2.
			StaticStatus_Mission.NowMission.missionNumber = StaticStatus_Mission.Mission_2.missionNumber;
			StaticStatus_Mission.NowMission.minLevel = StaticStatus_Mission.Mission_2.minLevelEnemy;
			StaticStatus_Mission.NowMission.maxLevel = StaticStatus_Mission.Mission_2.maxLevelEnemy;
			StaticStatus_Mission.NowMission.enemyName = StaticStatus_Mission.Mission_2.enemyName;
			StaticStatus_Mission.NowMission.bossName = StaticStatus_Mission.Mission_2.bossName;
			StaticStatus_Mission.NowMission.maxEnemyNumber = StaticStatus_Mission.Mission_2.maxEnemyNumber;
			StaticStatus_Mission.NowMission.maxBossNumber = StaticStatus_Mission.Mission_2.maxBossNumber;
			StaticStatus_Mission.NowMission.sceneName = StaticStatus_Mission.Mission_2.sceneName;
			StaticStatus_Mission.NowMission.isCleared = StaticStatus_Mission.Mission_2.isCleared;
			
		} else if(mission == 3){
			
			StaticStatus_Mission.NowMission.missionNumber = StaticStatus_Mission.Mission_3.missionNumber;
			StaticStatus_Mission.NowMission.minLevel = StaticStatus_Mission.Mission_3.minLevelEnemy;
			StaticStatus_Mission.NowMission.maxLevel = StaticStatus_Mission.Mission_3.maxLevelEnemy;
			StaticStatus_Mission.NowMission.enemyName = StaticStatus_Mission.Mission_3.enemyName;
			StaticStatus_Mission.NowMission.bossName = StaticStatus_Mission.Mission_3.bossName;
			StaticStatus_Mission.NowMission.maxEnemyNumber = StaticStatus_Mission.Mission_3.maxEnemyNumber;
			StaticStatus_Mission.NowMission.maxBossNumber = StaticStatus_Mission.Mission_3.maxBossNumber;
			StaticStatus_Mission.NowMission.sceneName = StaticStatus_Mission.Mission_3.sceneName;
			StaticStatus_Mission.NowMission.isCleared = StaticStatus_Mission.Mission_3.isCleared;
			
		} else if(mission == 4){
			
			StaticStatus_Mission.NowMission.missionNumber = StaticStatus_Mission.Mission_4.missionNumber;
			StaticStatus_Mission.NowMission.minLevel = StaticStatus_Mission.Mission_4.minLevelEnemy;
			StaticStatus_Mission.NowMission.maxLevel = StaticStatus_Mission.Mission_4.maxLevelEnemy;
			StaticStatus_Mission.NowMission.enemyName = StaticStatus_Mission.Mission_4.enemyName;
			StaticStatus_Mission.NowMission.bossName = StaticStatus_Mission.Mission_4.bossName;
			StaticStatus_Mission.NowMission.maxEnemyNumber = StaticStatus_Mission.Mission_4.maxEnemyNumber;
			StaticStatus_Mission.NowMission.maxBossNumber = StaticStatus_Mission.Mission_4.maxBossNumber;
			StaticStatus_Mission.NowMission.sceneName = StaticStatus_Mission.Mission_4.sceneName;
			StaticStatus_Mission.NowMission.isCleared = StaticStatus_Mission.Mission_4.isCleared;
			
		} else if(mission == 5){
			
			StaticStatus_Mission.NowMission.missionNumber = StaticStatus_Mission.Mission_5.missionNumber;
			StaticStatus_Mission.NowMission.minLevel = StaticStatus_Mission.Mission_5.minLevelEnemy;
			StaticStatus_Mission.NowMission.maxLevel = StaticStatus_Mission.Mission_5.maxLevelEnemy;
			StaticStatus_Mission.NowMission.enemyName = StaticStatus_Mission.Mission_5.enemyName;
			StaticStatus_Mission.NowMission.bossName = StaticStatus_Mission.Mission_5.bossName;
			StaticStatus_Mission.NowMission.maxEnemyNumber = StaticStatus_Mission.Mission_5.maxEnemyNumber;
			StaticStatus_Mission.NowMission.maxBossNumber = StaticStatus_Mission.Mission_5.maxBossNumber;
			StaticStatus_Mission.NowMission.sceneName = StaticStatus_Mission.Mission_5.sceneName;
			StaticStatus_Mission.NowMission.isCleared = StaticStatus_Mission.Mission_5.isCleared;
			
		} else if(mission == 6){
			
			StaticStatus_Mission.NowMission.missionNumber = StaticStatus_Mission.Mission_6.missionNumber;
			StaticStatus_Mission.NowMission.minLevel = StaticStatus_Mission.Mission_6.minLevelEnemy;
			StaticStatus_Mission.NowMission.maxLevel = StaticStatus_Mission.Mission_6.maxLevelEnemy;
			StaticStatus_Mission.NowMission.enemyName = StaticStatus_Mission.Mission_6.enemyName;
			StaticStatus_Mission.NowMission.bossName = StaticStatus_Mission.Mission_6.bossName;
			StaticStatus_Mission.NowMission.maxEnemyNumber = StaticStatus_Mission.Mission_6.maxEnemyNumber;
			StaticStatus_Mission.NowMission.maxBossNumber = StaticStatus_Mission.Mission_6.maxBossNumber;
			StaticStatus_Mission.NowMission.sceneName = StaticStatus_Mission.Mission_6.sceneName;
			StaticStatus_Mission.NowMission.isCleared = StaticStatus_Mission.Mission_6.isCleared;
			
		} else if(mission == 7){
			
			StaticStatus_Mission.NowMission.missionNumber = StaticStatus_Mission.Mission_7.missionNumber;
			StaticStatus_Mission.NowMission.minLevel = StaticStatus_Mission.Mission_7.minLevelEnemy;
			StaticStatus_Mission.NowMission.maxLevel = StaticStatus_Mission.Mission_7.maxLevelEnemy;
			StaticStatus_Mission.NowMission.enemyName = StaticStatus_Mission.Mission_7.enemyName;
			StaticStatus_Mission.NowMission.bossName = StaticStatus_Mission.Mission_7.bossName;
			StaticStatus_Mission.NowMission.maxEnemyNumber = StaticStatus_Mission.Mission_7.maxEnemyNumber;
			StaticStatus_Mission.NowMission.maxBossNumber = StaticStatus_Mission.Mission_7.maxBossNumber;
			StaticStatus_Mission.NowMission.sceneName = StaticStatus_Mission.Mission_7.sceneName;
			StaticStatus_Mission.NowMission.isCleared = StaticStatus_Mission.Mission_7.isCleared;
			
		} else if(mission == 8){
			
			StaticStatus_Mission.NowMission.missionNumber = StaticStatus_Mission.Mission_8.missionNumber;
			StaticStatus_Mission.NowMission.minLevel = StaticStatus_Mission.Mission_8.minLevelEnemy;
			StaticStatus_Mission.NowMission.maxLevel = StaticStatus_Mission.Mission_8.maxLevelEnemy;
			StaticStatus_Mission.NowMission.enemyName = StaticStatus_Mission.Mission_8.enemyName;
			StaticStatus_Mission.NowMission.bossName = StaticStatus_Mission.Mission_8.bossName;
			StaticStatus_Mission.NowMission.maxEnemyNumber = StaticStatus_Mission.Mission_8.maxEnemyNumber;
			StaticStatus_Mission.NowMission.maxBossNumber = StaticStatus_Mission.Mission_8.maxBossNumber;
			StaticStatus_Mission.NowMission.sceneName = StaticStatus_Mission.Mission_8.sceneName;
			StaticStatus_Mission.NowMission.isCleared = StaticStatus_Mission.Mission_8.isCleared;
			
		} else if(mission == 9){
			
			StaticStatus_Mission.NowMission.missionNumber = StaticStatus_Mission.Mission_9.missionNumber;
			StaticStatus_Mission.NowMission.minLevel = StaticStatus_Mission.Mission_9.minLevelEnemy;
			StaticStatus_Mission.NowMission.maxLevel = StaticStatus_Mission.Mission_9.maxLevelEnemy;
			StaticStatus_Mission.NowMission.enemyName = StaticStatus_Mission.Mission_9.enemyName;
			StaticStatus_Mission.NowMission.bossName = StaticStatus_Mission.Mission_9.bossName;
			StaticStatus_Mission.NowMission.maxEnemyNumber = StaticStatus_Mission.Mission_9.maxEnemyNumber;
			StaticStatus_Mission.NowMission.maxBossNumber = StaticStatus_Mission.Mission_9.maxBossNumber;
			StaticStatus_Mission.NowMission.sceneName = StaticStatus_Mission.Mission_9.sceneName;
			StaticStatus_Mission.NowMission.isCleared = StaticStatus_Mission.Mission_9.isCleared;
			
		} else if(mission == 10){
			
			StaticStatus_Mission.NowMission.missionNumber = StaticStatus_Mission.Mission_10.missionNumber;
			StaticStatus_Mission.NowMission.minLevel = StaticStatus_Mission.Mission_10.minLevelEnemy;
			StaticStatus_Mission.NowMission.maxLevel = StaticStatus_Mission.Mission_10.maxLevelEnemy;
			StaticStatus_Mission.NowMission.enemyName = StaticStatus_Mission.Mission_10.enemyName;
			StaticStatus_Mission.NowMission.bossName = StaticStatus_Mission.Mission_10.bossName;
			StaticStatus_Mission.NowMission.maxEnemyNumber = StaticStatus_Mission.Mission_10.maxEnemyNumber;
			StaticStatus_Mission.NowMission.maxBossNumber = StaticStatus_Mission.Mission_10.maxBossNumber;
			StaticStatus_Mission.NowMission.sceneName = StaticStatus_Mission.Mission_10.sceneName;
			StaticStatus_Mission.NowMission.isCleared = StaticStatus_Mission.Mission_10.isCleared;
			
		} else if(mission == 11){
			
			// Mission 11 follows the same pattern. Its cleared flag is what CalculateUnlockMission
			// checks first.
			StaticStatus_Mission.NowMission.missionNumber = StaticStatus_Mission.Mission_11.missionNumber;
			StaticStatus_Mission.NowMission.minLevel = StaticStatus_Mission.Mission_11.minLevelEnemy;
			StaticStatus_Mission.NowMission.maxLevel = StaticStatus_Mission.Mission_11.maxLevelEnemy;
			StaticStatus_Mission.NowMission.enemyName = StaticStatus_Mission.Mission_11.enemyName;
			StaticStatus_Mission.NowMission.bossName = StaticStatus_Mission.Mission_11.bossName;
			StaticStatus_Mission.NowMission.maxEnemyNumber = StaticStatus_Mission.Mission_11.maxEnemyNumber;
			StaticStatus_Mission.NowMission.maxBossNumber = StaticStatus_Mission.Mission_11.maxBossNumber;
			StaticStatus_Mission.NowMission.sceneName = StaticStatus_Mission.Mission_11.sceneName;
			StaticStatus_Mission.NowMission.isCleared = StaticStatus_Mission.Mission_11.isCleared;
			
		} else if(mission == 12){
			
			// Last branch. A mission 12 is reachable once CalculateUnlockMission reports 12, which
			// happens when mission 11 is cleared.
			StaticStatus_Mission.NowMission.missionNumber = StaticStatus_Mission.Mission_12.missionNumber;
			StaticStatus_Mission.NowMission.minLevel = StaticStatus_Mission.Mission_12.minLevelEnemy;
			StaticStatus_Mission.NowMission.maxLevel = StaticStatus_Mission.Mission_12.maxLevelEnemy;
			StaticStatus_Mission.NowMission.enemyName = StaticStatus_Mission.Mission_12.enemyName;
			StaticStatus_Mission.NowMission.bossName = StaticStatus_Mission.Mission_12.bossName;
			StaticStatus_Mission.NowMission.maxEnemyNumber = StaticStatus_Mission.Mission_12.maxEnemyNumber;
			StaticStatus_Mission.NowMission.maxBossNumber = StaticStatus_Mission.Mission_12.maxBossNumber;
			StaticStatus_Mission.NowMission.sceneName = StaticStatus_Mission.Mission_12.sceneName;
			StaticStatus_Mission.NowMission.isCleared = StaticStatus_Mission.Mission_12.isCleared;
			
		}
	}



}
