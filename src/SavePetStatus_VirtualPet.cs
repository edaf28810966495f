/*
 * Serializable plain object holding game, player, food and mission progress values; each field
 * shares its name and type with a static field in one of the StaticPetStatus classes.
 */
using UnityEngine;

[System.Serializable]
public class SavePetStatus_VirtualPet
{
	//game
	public double totalFood;
	public double totalGem;
	public double stageClearReward;

	//player
	public int level;
	public double nowExp;
	public int nowUnlockSkill;
	public int numberUnlockSkill;

	//food
	public int levelFood;
	public int normalFoodSpawnNumber;
	public int specialFoodSpawnNumber;
	public float spawnSpeedTime;
	public double totalTimeSpawn;

	//mission
	public int nowUnlockMissionNumber;

	public SavePetStatus_VirtualPet ()
	{
	}
}
