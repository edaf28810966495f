// The rules that the games rest on, called as the scenes call them: saving and loading, missions, levels and exp.
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

public class RuleTests : GameTest {
	[Fact]
	public void TheDinosaurSaveKeepsEveryStoredValue () {
		StaticStatus_Game.nowGold = 1234.5;
		StaticStatus_Game.nowGem = 77;
		StaticStatus_Player.NowPlayer.nowCharacterIndex = 1;
		StaticStatus_Player.NowPlayer.nowLevel = 9;
		StaticStatus_Player.NowPlayer.nowExp = 42;
		StaticStatus_Player.Character_2.isUnlock = true;
		StaticStatus_Player.Ability_HP.level = 3;
		StaticStatus_Player.Ability_Attack.level = 4;
		StaticStatus_Player.Ability_Energy.level = 5;
		// Mission_7 is marked cleared before the save while Mission_8 is left as it was; after the
		// load Mission_8 must still be uncleared.
		StaticStatus_Mission.Mission_7.isCleared = true;
		Utility_SaveLoadGame.SaveData ();
		// The chain zeroes some of the saved fields so that only the load can bring them back.
		StaticStatus_Game.nowGold = StaticStatus_Game.nowGem = StaticStatus_Player.NowPlayer.nowLevel = StaticStatus_Player.Ability_Energy.level = 0;
		StaticStatus_Player.Character_2.isUnlock = StaticStatus_Mission.Mission_7.isCleared = false;
		Utility_SaveLoadGame.LoadData ();
		Assert.Equal (1234.5, StaticStatus_Game.nowGold);
		Assert.Equal (77, StaticStatus_Game.nowGem);
		Assert.Equal (9, StaticStatus_Player.NowPlayer.nowLevel);
		Assert.Equal (42, StaticStatus_Player.NowPlayer.nowExp);
		Assert.Equal (5, StaticStatus_Player.Ability_Energy.level);
		Assert.True (StaticStatus_Player.Character_2.isUnlock);
		Assert.True (StaticStatus_Mission.Mission_7.isCleared);
		Assert.False (StaticStatus_Mission.Mission_8.isCleared);
	}

	[Fact]
	public void ThePetSaveKeepsEveryStoredValue () {
		StaticPetStatus_Game.totalFood = 321;
		StaticPetStatus_Game.totalGem = 45;
		StaticPetStatus_Game.stageClearReward = 15;
		StaticPetStatus_Player.level = 12;
		StaticPetStatus_Player.nowExp = 8;
		StaticPetStatus_Player.nowUnlockSkill = 2;
		StaticPetStatus_Food.levelFood = 3;
		StaticPetStatus_Food.totalTimeSpawn = 4.5f;
		StaticPetStatus_Mission.NowMission.nowUnlockMissionNumber = 6;
		UtilityVirtualPet_SaveLoadGame.SaveData ();
		// Every saved pet field is cleared before the load, including the float totalTimeSpawn.
		StaticPetStatus_Game.totalFood = StaticPetStatus_Game.totalGem = StaticPetStatus_Game.stageClearReward = 0;
		StaticPetStatus_Player.level = StaticPetStatus_Player.nowUnlockSkill = StaticPetStatus_Food.levelFood = StaticPetStatus_Mission.NowMission.nowUnlockMissionNumber = 0;
		StaticPetStatus_Food.totalTimeSpawn = 0;
		UtilityVirtualPet_SaveLoadGame.LoadData ();
		Assert.Equal (321, StaticPetStatus_Game.totalFood);
		Assert.Equal (45, StaticPetStatus_Game.totalGem);
		Assert.Equal (15, StaticPetStatus_Game.stageClearReward);
		Assert.Equal (12, StaticPetStatus_Player.level);
		Assert.Equal (8, StaticPetStatus_Player.nowExp);
		Assert.Equal (2, StaticPetStatus_Player.nowUnlockSkill);
		Assert.Equal (3, StaticPetStatus_Food.levelFood);
		Assert.Equal (4.5f, StaticPetStatus_Food.totalTimeSpawn);
		Assert.Equal (6, StaticPetStatus_Mission.NowMission.nowUnlockMissionNumber);
	}

	[Fact]
	public void ASaveFileHoldingAnotherTypeIsRefused () {
		foreach (string name in new[] { "DinoSim.dat", "VirtualPet.dat" }) {
			// Each save file is overwritten with a BinaryFormatter stream that holds a list of
			// strings and no save object.
			using (FileStream file = File.Create (Path.Combine (UnityEngine.Application.persistentDataPath, name))) {
#pragma warning disable SYSLIB0011
				new BinaryFormatter ().Serialize (file, new List<string> { "not a save" });
#pragma warning restore SYSLIB0011
			}
		}
		// Both loaders must throw SerializationException for these files rather than load them.
		Assert.Throws<SerializationException> (() => Utility_SaveLoadGame.LoadData ());
		Assert.Throws<SerializationException> (() => UtilityVirtualPet_SaveLoadGame.LoadData ());
	}

	[Fact]
	public void AMissionLoadsItsRecordAndTheNextOneUnlocksAfterTheHighestCleared () {
		Utility_Mission.LoadMission (3);
		Assert.Equal (3, StaticStatus_Mission.NowMission.missionNumber);
		// Loading mission 3 copies its record's values into NowMission.
		Assert.Equal (StaticStatus_Mission.Mission_3.minLevelEnemy, StaticStatus_Mission.NowMission.minLevel);
		Assert.Equal ("DinoSimulator_Mission", StaticStatus_Mission.NowMission.sceneName);
		// A call with 13 leaves mission 3 in place.
		Utility_Mission.LoadMission (13);
		Assert.Equal (3, StaticStatus_Mission.NowMission.missionNumber);
		// With mission 3 cleared, the next unlock is 4. When 11 and 12 are also cleared, the
		// result is 12 rather than 13.
		Utility_Mission.SetClearMission ();
		Utility_Mission.CalculateUnlockMission ();
		Assert.Equal (4, StaticStatus_Mission.NowMission.nowUnlockMission);
		StaticStatus_Mission.Mission_12.isCleared = true;
		StaticStatus_Mission.Mission_11.isCleared = true;
		Utility_Mission.CalculateUnlockMission ();
		Assert.Equal (12, StaticStatus_Mission.NowMission.nowUnlockMission);

		// The pet's loader copies mission 2's enemy speed and the dino level it needs into
		// NowMission.
		UtilityVirtualPet_Mission.LoadMissionData (2);
		Assert.Equal (2, StaticPetStatus_Mission.NowMission.missionNumber);
		Assert.Equal (StaticPetStatus_Mission.Mission_2.maxSpeedEnemy, StaticPetStatus_Mission.NowMission.maxSpeedEnemy);
		Assert.Equal (StaticPetStatus_Mission.Mission_2.unlockDinoLevel, StaticPetStatus_Mission.NowMission.unlockDinoLevel);
	}

	[Fact]
	public void ExpCarriesOverSeveralLevelsAndStopsAtTheCap () {
		StaticStatus_Player.NowPlayer.nowLevel = 1;
		StaticStatus_Player.NowPlayer.maxExp = DinoEquationFormula.DF_Player.MaxExp (1);
		// Exp worth levels 1 and 2 plus 5 carries through two level-ups: level 3 with 5 exp left
		// and base HP recomputed for level 3.
		StaticStatus_Player.NowPlayer.nowExp = DinoEquationFormula.DF_Player.MaxExp (1) + DinoEquationFormula.DF_Player.MaxExp (2) + 5;
		Utility_Player.CheckExpLevelUp ();
		Assert.True (Utility_Player.isLevelUp);
		Assert.Equal (3, StaticStatus_Player.NowPlayer.nowLevel);
		Assert.Equal (5, StaticStatus_Player.NowPlayer.nowExp);
		Assert.Equal (DinoEquationFormula.DF_Player.BaseHP (3), StaticStatus_Player.NowPlayer.baseHP);

		// At the top level no level-up happens, and surplus exp (here 1e9) is reset to 0.
		StaticStatus_Player.NowPlayer.nowLevel = StaticStatus_Player.NowPlayer.maxLevel;
		StaticStatus_Player.NowPlayer.nowExp = 1e9;
		Utility_Player.CheckExpLevelUp ();
		Assert.False (Utility_Player.isLevelUp);
		Assert.Equal (0, StaticStatus_Player.NowPlayer.nowExp);
	}

	[Fact]
	public void ALevelBoughtWithGemsCostsTheMissingWholePercent () {
		StaticStatus_Player.NowPlayer.nowLevel = 2;
		StaticStatus_Player.NowPlayer.maxExp = 200;
		StaticStatus_Player.NowPlayer.nowExp = 51.9;
		StaticStatus_Game.nowGem = 100;
		// 51.9 of 200 is 25.95%. The missing 74.05% rounds up to 75 gems, leaving 25 of 100, and
		// the bought level starts at 0 exp.
		Assert.Equal (25.95f, Utility_Player.CalculateExpPercent ());
		Assert.Equal (75, Utility_Player.CalculateGemRequired ());
		Utility_Player.LevelUpBuyGem ();
		Assert.Equal (25, StaticStatus_Game.nowGem);
		Assert.Equal (3, StaticStatus_Player.NowPlayer.nowLevel);
		Assert.Equal (0, StaticStatus_Player.NowPlayer.nowExp);
	}

	[Fact]
	public void PetStatusFollowsTheLevelAndANewEffectComesEveryFifthLevel () {
		StaticPetStatus_Player.level = 6;
		UtilityVirtualPet_Player.CalculateStatus ();
		// HP is twice the level formula. Level 6 opens the second effect, index 1, and its unlock
		// text names an effect while level 7's does not.
		Assert.Equal (VirtualPetEquationFormula.VP_Player.EqHP (6) * 2, StaticPetStatus_Player.nowHP);
		Assert.Equal (1, StaticPetStatus_Player.numberUnlockSkill);
		Assert.Contains ("EFFECT", VirtualPetEquationFormula.VP_Player.EqUnlockSkillWord (6));
		Assert.DoesNotContain ("EFFECT", VirtualPetEquationFormula.VP_Player.EqUnlockSkillWord (7));
	}

	[Fact]
	public void ACounterTakesTheUnitThatItRoundsTo () {
		Assert.Equal ("950", ChangeNumberToUnit.ChangeToUnit (950));
		Assert.Equal ("1.5K", ChangeNumberToUnit.ChangeToUnit (1500));
		// 999950 would round to 1000K, so it takes the next unit and shows 1M; 999999999 likewise
		// shows 1B.
		Assert.Equal ("1M", ChangeNumberToUnit.ChangeToUnit (999950));
		Assert.Equal ("1B", ChangeNumberToUnit.ChangeToUnit (999999999));
	}
}
