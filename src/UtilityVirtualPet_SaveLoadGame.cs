/*
 * SaveData copies a fixed set of fields from StaticPetStatus_Game, StaticPetStatus_Player,
 * StaticPetStatus_Food and StaticPetStatus_Mission.NowMission into one SavePetStatus_VirtualPet.
 * It writes that record with BinaryFormatter to VirtualPet.dat in Application.persistentDataPath,
 * and LoadData reads it back and copies the same fields the other way. The two field lists must
 * stay in step: a field that is written but not read back is lost on load, and one that is read
 * but never written comes back as the record's default.
 */
using UnityEngine;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

public class UtilityVirtualPet_SaveLoadGame : MonoBehaviour
{
	// Only the save record type may be read back from the save file.
	sealed class SavePetStatusBinder : SerializationBinder
	{
		/// <summary>
		/// Matching uses the full type name alone and ignores assemblyName; any other name throws
		/// SerializationException, which then propagates out of Deserialize.
		/// </summary>
		public override System.Type BindToType (string assemblyName, string typeName)
		{
			if (typeName == typeof (SavePetStatus_VirtualPet).FullName) {
				return typeof (SavePetStatus_VirtualPet);
			}
			throw new SerializationException ("Unexpected type in save data: " + typeName);
		}
	}

	public static void SaveData ()
	{
		BinaryFormatter bf = new BinaryFormatter ();
		// FileMode.Create replaces any earlier save whole rather than appending to it.
		FileStream file = File.Open (Application.persistentDataPath + "/VirtualPet.dat", FileMode.Create);
		SavePetStatus_VirtualPet save = new SavePetStatus_VirtualPet ();

		save.totalFood = StaticPetStatus_Game.totalFood;
		save.totalGem = StaticPetStatus_Game.totalGem;
		save.stageClearReward = StaticPetStatus_Game.stageClearReward;
		save.level = StaticPetStatus_Player.level;
		save.nowExp = StaticPetStatus_Player.nowExp;
		save.nowUnlockSkill = StaticPetStatus_Player.nowUnlockSkill;
		save.numberUnlockSkill = StaticPetStatus_Player.numberUnlockSkill;
		save.levelFood = StaticPetStatus_Food.levelFood;
		save.normalFoodSpawnNumber = StaticPetStatus_Food.normalFoodSpawnNumber;
		save.specialFoodSpawnNumber = StaticPetStatus_Food.specialFoodSpawnNumber;
		save.spawnSpeedTime = StaticPetStatus_Food.spawnSpeedTime;
		save.totalTimeSpawn = StaticPetStatus_Food.totalTimeSpawn;
		save.nowUnlockMissionNumber = StaticPetStatus_Mission.NowMission.nowUnlockMissionNumber;

		bf.Serialize (file, save);
		file.Close ();
	}

	/// <summary>
	/// With no save file nothing changes; derived values are recalculated by the caller.
	/// </summary>
	public static void LoadData ()
	{
		if (File.Exists (Application.persistentDataPath + "/VirtualPet.dat")) {
			BinaryFormatter bf = new BinaryFormatter ();
			bf.Binder = new SavePetStatusBinder ();
			FileStream file = File.Open (Application.persistentDataPath + "/VirtualPet.dat", FileMode.Open);
			SavePetStatus_VirtualPet save;
			try {
				// If the read or the cast fails, finally still closes the file and the exception
				// leaves LoadData before any static field is assigned, so the game keeps its
				// current values.
				save = (SavePetStatus_VirtualPet)bf.Deserialize (file);
			} finally {
				file.Close ();
			}

			StaticPetStatus_Game.totalFood = save.totalFood;
			StaticPetStatus_Game.totalGem = save.totalGem;
			StaticPetStatus_Game.stageClearReward = save.stageClearReward;
			StaticPetStatus_Player.level = save.level;
			StaticPetStatus_Player.nowExp = save.nowExp;
			StaticPetStatus_Player.nowUnlockSkill = save.nowUnlockSkill;
			StaticPetStatus_Player.numberUnlockSkill = save.numberUnlockSkill;
			StaticPetStatus_Food.levelFood = save.levelFood;
			StaticPetStatus_Food.normalFoodSpawnNumber = save.normalFoodSpawnNumber;
			StaticPetStatus_Food.specialFoodSpawnNumber = save.specialFoodSpawnNumber;
			StaticPetStatus_Food.spawnSpeedTime = save.spawnSpeedTime;
			StaticPetStatus_Food.totalTimeSpawn = save.totalTimeSpawn;
			StaticPetStatus_Mission.NowMission.nowUnlockMissionNumber = save.nowUnlockMissionNumber;
		}
	}
}
