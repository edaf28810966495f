/*
 * Handles the player's progression on shared static state in StaticStatus_Player and
 * StaticStatus_Game. Ability upgrades charge the cost that CalculatePlayerAbility last stored, so
 * that method should be called again after each upgrade to refresh the level-based values.
 * Experience is turned into levels either by earning it (CheckExpLevelUp) or by paying gems
 * (LevelUpBuyGem). Both of those recompute the base HP, attack and energy from the new level.
 */
using UnityEngine;

public class Utility_Player : MonoBehaviour {
	/// <summary>
	/// Holds the gold charged by the most recent UpgradePlayerAbility call, or 0 if the name
	/// matched no ability.
	/// </summary>
	public static double costUpgrade;
	/// <summary>
	/// Set by CheckExpLevelUp to tell callers whether at least one level was gained during that
	/// call.
	/// </summary>
	public static bool isLevelUp;
	
	
	
	/// <summary>
	/// Raises the named ability ("HP", "Attack" or "Energy") by one level and deducts its cost from
	/// nowGold. No gold check is made here. The cost deducted is the value CalculatePlayerAbility
	/// stored for the level before the increment.
	/// </summary>
	public static void UpgradePlayerAbility(string abilityName){
		// Reset first, so an unrecognised name leaves 0 rather than the previous upgrade's cost.
		costUpgrade = 0;
		if(abilityName == "HP"){
			StaticStatus_Player.Ability_HP.level ++;
			StaticStatus_Game.nowGold -= StaticStatus_Player.Ability_HP.costUpgrade;
			costUpgrade = StaticStatus_Player.Ability_HP.costUpgrade;
		} else if(abilityName == "Attack"){
			StaticStatus_Player.Ability_Attack.level ++;
			StaticStatus_Game.nowGold -= StaticStatus_Player.Ability_Attack.costUpgrade;
			costUpgrade = StaticStatus_Player.Ability_Attack.costUpgrade;
		} else if(abilityName == "Energy"){
			StaticStatus_Player.Ability_Energy.level ++;
			StaticStatus_Game.nowGold -= StaticStatus_Player.Ability_Energy.costUpgrade;
			costUpgrade = StaticStatus_Player.Ability_Energy.costUpgrade;
		}
	} //UpgradePlayerAbility



	/// <summary>
	/// Fills in three values for the named ability from its level: the current value, the value at
	/// the next level, and the cost of the next upgrade. For example, at level 3 these are
	/// Ability(3), Ability(4) and CostUpgrade(3).
	/// </summary>
	public static void CalculatePlayerAbility(string abilityName){
		if(abilityName == "HP"){
			StaticStatus_Player.Ability_HP.nowAbility = DinoEquationFormula.DF_PlayerAbility_HP.Ability(StaticStatus_Player.Ability_HP.level);
			StaticStatus_Player.Ability_HP.nextAbility = DinoEquationFormula.DF_PlayerAbility_HP.Ability(StaticStatus_Player.Ability_HP.level + 1);
			StaticStatus_Player.Ability_HP.costUpgrade = DinoEquationFormula.DF_PlayerAbility_HP.CostUpgrade(StaticStatus_Player.Ability_HP.level);
		} else if(abilityName == "Attack"){
			StaticStatus_Player.Ability_Attack.nowAbility = DinoEquationFormula.DF_PlayerAbility_Attack.Ability(StaticStatus_Player.Ability_Attack.level);
			StaticStatus_Player.Ability_Attack.nextAbility = DinoEquationFormula.DF_PlayerAbility_Attack.Ability(StaticStatus_Player.Ability_Attack.level + 1);
			StaticStatus_Player.Ability_Attack.costUpgrade = DinoEquationFormula.DF_PlayerAbility_Attack.CostUpgrade(StaticStatus_Player.Ability_Attack.level);
		} else if(abilityName == "Energy"){
			StaticStatus_Player.Ability_Energy.nowAbility = DinoEquationFormula.DF_PlayerAbility_Energy.Ability(StaticStatus_Player.Ability_Energy.level);
			StaticStatus_Player.Ability_Energy.nextAbility = DinoEquationFormula.DF_PlayerAbility_Energy.Ability(StaticStatus_Player.Ability_Energy.level + 1);
			StaticStatus_Player.Ability_Energy.costUpgrade = DinoEquationFormula.DF_PlayerAbility_Energy.CostUpgrade(StaticStatus_Player.Ability_Energy.level);
		}
	} // CalculatePlayerAbility.



	/// <summary>
	/// Returns how far the player is toward the next level, as a percentage rounded to two
	/// decimals. For example, nowExp 37.5 with maxExp 150 gives 25.
	/// </summary>
	public static float CalculateExpPercent(){
		// The division is done before the cast to float, so any precision is lost only when the
		// result is narrowed.
		float number = (float)((StaticStatus_Player.NowPlayer.nowExp/StaticStatus_Player.NowPlayer.maxExp)*100);
		return (float)System.Math.Round(number, 2);
	} //CalculateExpPercent

	/// <summary>
	/// Gem price to skip to the next level: 100 minus the whole percent of progress. For example,
	/// 25.7% floors to 25 and costs 75 gems. At 100% or more the result is 0 or negative.
	/// </summary>
	public static int CalculateGemRequired(){
		float number = (float)((StaticStatus_Player.NowPlayer.nowExp/StaticStatus_Player.NowPlayer.maxExp)*100);
		number = Mathf.Floor(number);
		return 100 - (int)number;
	} //CalculateGemRequired.


	/// <summary>
	/// Converts stored experience into levels, carrying any surplus over each level. It stops at
	/// maxLevel and then recomputes the base stats, even if no level was gained.
	/// </summary>
	public static void CheckExpLevelUp(){
		isLevelUp = false;
		// For example, nowExp 250 and maxExp 100 at level 3: after one pass the level is 4, nowExp
		// is 150, and maxExp becomes MaxExp(4). The loop runs again only if 150 is at least that
		// new value.
		while(StaticStatus_Player.NowPlayer.nowExp >= StaticStatus_Player.NowPlayer.maxExp && StaticStatus_Player.NowPlayer.nowLevel < StaticStatus_Player.NowPlayer.maxLevel){
			isLevelUp = true;
			++ StaticStatus_Player.NowPlayer.nowLevel;
			StaticStatus_Player.NowPlayer.nowExp -= StaticStatus_Player.NowPlayer.maxExp ;
			// The threshold is recomputed for the new level before the loop condition is tested
			// again.
			StaticStatus_Player.NowPlayer.maxExp = DinoEquationFormula.DF_Player.MaxExp(StaticStatus_Player.NowPlayer.nowLevel);
		}

		StaticStatus_Player.NowPlayer.baseHP = DinoEquationFormula.DF_Player.BaseHP(StaticStatus_Player.NowPlayer.nowLevel);
		StaticStatus_Player.NowPlayer.baseAttack = DinoEquationFormula.DF_Player.BaseAttack(StaticStatus_Player.NowPlayer.nowLevel);
		StaticStatus_Player.NowPlayer.baseEnergy = DinoEquationFormula.DF_Player.BaseEnergy(StaticStatus_Player.NowPlayer.nowLevel);

		// Once at the level cap, leftover experience is dropped, so the progress percentage reads
		// 0.
		if(StaticStatus_Player.NowPlayer.nowLevel >= StaticStatus_Player.NowPlayer.maxLevel){
			StaticStatus_Player.NowPlayer.nowExp = 0;
		}
	} //CheckExpLevelUp.


	/// <summary>
	/// Buys one level with gems at CalculateGemRequired's price. Gems are deducted before the level
	/// changes, because that price is based on the current experience. Experience restarts from 0
	/// and the base stats follow the new level.
	/// </summary>
	public static void LevelUpBuyGem(){

		StaticStatus_Game.nowGem -= CalculateGemRequired();
				StaticStatus_Player.NowPlayer.nowLevel ++;
				StaticStatus_Player.NowPlayer.nowExp = 0;
				StaticStatus_Player.NowPlayer.maxExp = DinoEquationFormula.DF_Player.MaxExp(StaticStatus_Player.NowPlayer.nowLevel);
				
				StaticStatus_Player.NowPlayer.baseHP = DinoEquationFormula.DF_Player.BaseHP(StaticStatus_Player.NowPlayer.nowLevel);
				StaticStatus_Player.NowPlayer.baseAttack = DinoEquationFormula.DF_Player.BaseAttack(StaticStatus_Player.NowPlayer.nowLevel);
				StaticStatus_Player.NowPlayer.baseEnergy = DinoEquationFormula.DF_Player.BaseEnergy(StaticStatus_Player.NowPlayer.nowLevel);

	} //LevelUpBuy.Gem.



} //End Codding...
