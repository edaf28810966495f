/*
 * Saves and restores the player's persistent progress as one binary record in
 * Application.persistentDataPath. SaveData copies gold, gems, player level and experience,
 * character unlocks, ability levels and the twelve mission flags from the static state into a
 * SaveStatus_DinoGame record and serialises it. LoadData does the reverse, accepting only that
 * record type. Values derived from these, such as maxExp, ability values and base stats, are not
 * stored. They stay as they were until the calculation methods in the other utilities run again.
 */
using UnityEngine;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// Serializable so BinaryFormatter can write it. Its public field names and types make up the save
/// format, so renaming or retyping one changes what older files load into.
/// </summary>
[System.Serializable]
public class SaveStatus_DinoGame{
	/// <summary>
	/// Stored as double to match the type of StaticStatus_Game.nowGold, which ability costs are
	/// subtracted from.
	/// </summary>
	public double nowGold;
	public int nowGem;

	public int nowCharacterIndex;
	public int nowLevel;
	/// <summary>
	/// Only the experience and the level are stored. maxExp is not, so it has to be recomputed from
	/// nowLevel after loading.
	/// </summary>
	public double nowExp;
	public bool isUnlockCharacter_1;
	public bool isUnlockCharacter_2;
	public int abilityHP_level;
	public int abilityAttack_level;
	public int abilityEnergy_level;

	/// <summary>
	/// One flag for each of the twelve missions, matching Mission_1 to Mission_12 in both
	/// directions.
	/// </summary>
	public bool isClearedMission_1;
	public bool isClearedMission_2;
	public bool isClearedMission_3;
	public bool isClearedMission_4;
	public bool isClearedMission_5;
	public bool isClearedMission_6;
	public bool isClearedMission_7;
	public bool isClearedMission_8;
	public bool isClearedMission_9;
	public bool isClearedMission_10;
	public bool isClearedMission_11;
	public bool isClearedMission_12;
}


public class Utility_SaveLoadGame : MonoBehaviour { 

	// Only the save record type may be read back from the save file.
	sealed class SaveStatusBinder : SerializationBinder {
		/// <summary>
		/// The match uses the full type name only, and assemblyName is ignored, so a file still
		/// binds if the assembly name changes.
		/// </summary>
		public override System.Type BindToType(string assemblyName, string typeName){
			if(typeName == typeof(SaveStatus_DinoGame).FullName){
				return typeof(SaveStatus_DinoGame);
			}
			throw new SerializationException("Unexpected type in save data: " + typeName);
		}
	}
	
	
	/// <summary>
	/// Overwrites the save file with a snapshot of the current static state, writing every field of
	/// the record on each call.
	/// </summary>
	public static void SaveData(){

		BinaryFormatter bf = new BinaryFormatter();
		// FileMode.Create replaces any existing file, so each save holds one record and never
		// appends.
		FileStream file = File.Open(Application.persistentDataPath + "/DinoSim.dat", FileMode.Create);
		SaveStatus_DinoGame save = new SaveStatus_DinoGame();

		save.nowGold = StaticStatus_Game.nowGold;
		save.nowGem = StaticStatus_Game.nowGem;
		save.nowCharacterIndex = StaticStatus_Player.NowPlayer.nowCharacterIndex;
		save.nowLevel = StaticStatus_Player.NowPlayer.nowLevel;
		save.nowExp = StaticStatus_Player.NowPlayer.nowExp;
		save.isUnlockCharacter_1 = StaticStatus_Player.Character_1.isUnlock;
		save.isUnlockCharacter_2 = StaticStatus_Player.Character_2.isUnlock;
		save.abilityHP_level = StaticStatus_Player.Ability_HP.level;
		save.abilityAttack_level = StaticStatus_Player.Ability_Attack.level;
		save.abilityEnergy_level = StaticStatus_Player.Ability_Energy.level;

		save.isClearedMission_1 = StaticStatus_Mission.Mission_1.isCleared;
		save.isClearedMission_2 = StaticStatus_Mission.Mission_2.isCleared;
		save.isClearedMission_3 = StaticStatus_Mission.Mission_3.isCleared;
		save.isClearedMission_4 = StaticStatus_Mission.Mission_4.isCleared;
		save.isClearedMission_5 = StaticStatus_Mission.Mission_5.isCleared;
		save.isClearedMission_6 = StaticStatus_Mission.Mission_6.isCleared;
		save.isClearedMission_7 = StaticStatus_Mission.Mission_7.isCleared;
		save.isClearedMission_8 = StaticStatus_Mission.Mission_8.isCleared;
		save.isClearedMission_9 = StaticStatus_Mission.Mission_9.isCleared;
		save.isClearedMission_10 = StaticStatus_Mission.Mission_10.isCleared;
		save.isClearedMission_11 = StaticStatus_Mission.Mission_11.isCleared;
		save.isClearedMission_12 = StaticStatus_Mission.Mission_12.isCleared;

		// The whole record is written in a single call, then the stream is closed so the data
		// reaches the file.
		bf.Serialize(file, save);
		file.Close();
		
	} //SaveData.



	/// <summary>
	/// Restores the saved fields into the static state when the save file exists. When it does not,
	/// nothing is changed and the statics keep their current values.
	/// </summary>
	public static void LoadData(){
		if(File.Exists(Application.persistentDataPath + "/DinoSim.dat")){
			BinaryFormatter bf = new BinaryFormatter();
			// The binder is attached before any read, so type checking applies from the first
			// object in the stream.
			bf.Binder = new SaveStatusBinder();
			FileStream file = File.Open(Application.persistentDataPath + "/DinoSim.dat", FileMode.Open);
			// Only SaveStatus_DinoGame can come back from the stream, since the binder rejects
			// every other type. The file is closed even when that throws.
			SaveStatus_DinoGame save;
			try {
				save = (SaveStatus_DinoGame)bf.Deserialize(file);
			} finally {
				file.Close();
			}

			// Fields are copied only after deserialising has finished, so a failed read leaves the
			// static state as it was.
			StaticStatus_Game.nowGold = save.nowGold;
			StaticStatus_Game.nowGem = save.nowGem;
			StaticStatus_Player.NowPlayer.nowCharacterIndex = save.nowCharacterIndex;
			StaticStatus_Player.NowPlayer.nowLevel = save.nowLevel;
			StaticStatus_Player.NowPlayer.nowExp = save.nowExp;
			StaticStatus_Player.Character_1.isUnlock = save.isUnlockCharacter_1;
			StaticStatus_Player.Character_2.isUnlock = save.isUnlockCharacter_2;
			StaticStatus_Player.Ability_HP.level = save.abilityHP_level;
			StaticStatus_Player.Ability_Attack.level = save.abilityAttack_level;
			// Only the ability levels come back. Their current values and costs are rebuilt by
			// CalculatePlayerAbility.
			StaticStatus_Player.Ability_Energy.level = save.abilityEnergy_level;
			
			StaticStatus_Mission.Mission_1.isCleared = save.isClearedMission_1;
			StaticStatus_Mission.Mission_2.isCleared = save.isClearedMission_2;
			StaticStatus_Mission.Mission_3.isCleared = save.isClearedMission_3;
			StaticStatus_Mission.Mission_4.isCleared = save.isClearedMission_4;
			StaticStatus_Mission.Mission_5.isCleared = save.isClearedMission_5;
			StaticStatus_Mission.Mission_6.isCleared = save.isClearedMission_6;
			StaticStatus_Mission.Mission_7.isCleared = save.isClearedMission_7;
			StaticStatus_Mission.Mission_8.isCleared = save.isClearedMission_8;
			StaticStatus_Mission.Mission_9.isCleared = save.isClearedMission_9;
			StaticStatus_Mission.Mission_10.isCleared = save.isClearedMission_10;
			StaticStatus_Mission.Mission_11.isCleared = save.isClearedMission_11;
			// After these flags are restored, CalculateUnlockMission can derive the unlocked
			// mission from them.
			StaticStatus_Mission.Mission_12.isCleared = save.isClearedMission_12;

		}
	} //LoadData.



	
} // End Codding...
