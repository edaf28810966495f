/*
 * Once per run, when test mode is on, fills shared game state with fixed test values: currencies,
 * a maxed player, reset food counters and all missions unlocked. Derived data is recomputed after
 * each group.
 */
using UnityEngine;

public class UtilityVirtualPet_GameTesting : MonoBehaviour
{
	public static bool isTestMode = false;
	public static bool isLoadDataTesting;

	public static void LoadDataForTesting ()
	{
		if (!isTestMode || isLoadDataTesting) {
			return;
		}

		StaticPetStatus_Game.totalFood = 96969696;
		StaticPetStatus_Game.totalGem = 96969696;

		StaticPetStatus_Player.level = StaticPetStatus_Player.maxLevel;
		StaticPetStatus_Player.nowExp = 0;
		StaticPetStatus_Player.numberUnlockSkill = 7;
		UtilityVirtualPet_Player.CalculateStatus ();
		// Set after CalculateStatus so these values stand in place of whatever it computes.
		StaticPetStatus_Player.nowHP = 20;
		StaticPetStatus_Player.nowSpeed = 5;

		StaticPetStatus_Food.levelFood = 1;
		StaticPetStatus_Food.normalFoodSpawnNumber = 0;
		StaticPetStatus_Food.specialFoodSpawnNumber = 0;
		StaticPetStatus_Food.spawnSpeedTime = 0;
		StaticPetStatus_Food.totalTimeSpawn = 0f;
		UtilityVirtualPet_FoodHunt.CalculateFoodData ();

		StaticPetStatus_Mission.NowMission.nowUnlockMissionNumber = StaticPetStatus_Mission.NowMission.maxUnlockMissionNumber;
		StaticPetStatus_Mission.NowMission.missionNumber = 1;
		UtilityVirtualPet_Mission.LoadMissionData (StaticPetStatus_Mission.NowMission.missionNumber);
		// Assigned after LoadMissionData, so these values stand even if the load writes the same
		// fields.
		StaticPetStatus_Mission.NowMission.minSpeedEnemy = 3f;
		StaticPetStatus_Mission.NowMission.maxSpeedEnemy = 7f;
		StaticPetStatus_Mission.NowMission.staminaPerTap = 1;

		isLoadDataTesting = true;
	}
}
