/*
 * Turns the player's base stats and ability values into the final figures shown, scaled by growth
 * rates for the current level and by the selected character. Character index 0 uses the rates as
 * they are, and index 1 doubles them. Any other index changes nothing, including the name. The
 * method reads nowAbility, nextAbility and the base stats, so CalculatePlayerAbility and the
 * level-up methods need to run first for the figures to be current.
 */
using UnityEngine;

public class Utility_ResultPlayerAbility : MonoBehaviour {
	
	
	
	/// <summary>
	/// Each part is rounded on its own before parts are added, so a result is the sum of two
	/// already-rounded numbers.
	/// </summary>
	public static void CalculateResultAbility(){
		if(StaticStatus_Player.NowPlayer.nowCharacterIndex == 0){
			// HP has its own growth rate, while attack and energy share a single one.
			float growthRate = DinoEquationFormula.CalculatePlayerGrowthRate(StaticStatus_Player.NowPlayer.nowLevel);
			float growthRateHP = DinoEquationFormula.CalculatePlayerGrowthRateHP(StaticStatus_Player.NowPlayer.nowLevel);
			// Copies the selected character's name into NowPlayer, so the displayed name follows
			// the index chosen here.
			StaticStatus_Player.NowPlayer.name = StaticStatus_Player.Character_1.name;
			StaticStatus_ResultPlayerAbility.AbilityHP_nowAbility = Mathf.Round(growthRateHP*(float)StaticStatus_Player.Ability_HP.nowAbility);
			StaticStatus_ResultPlayerAbility.AbilityHP_nextAbility = Mathf.Round(growthRateHP*(float)StaticStatus_Player.Ability_HP.nextAbility);
			StaticStatus_ResultPlayerAbility.AbilityAttack_nowAbility = Mathf.Round(growthRate*(float)StaticStatus_Player.Ability_Attack.nowAbility);
			StaticStatus_ResultPlayerAbility.AbilityAttack_nextAbility = Mathf.Round(growthRate*(float)StaticStatus_Player.Ability_Attack.nextAbility);
			StaticStatus_ResultPlayerAbility.AbilityEnergy_nowAbility = Mathf.Round(growthRate*(float)StaticStatus_Player.Ability_Energy.nowAbility);
			StaticStatus_ResultPlayerAbility.AbilityEnergy_nextAbility = Mathf.Round(growthRate*(float)StaticStatus_Player.Ability_Energy.nextAbility);
			// For example, growthRateHP 1.5, baseHP 100 and an HP ability value of 40: the ability
			// gives 60, the base gives 150, and resultHP is 210.
			StaticStatus_ResultPlayerAbility.resultHP = Mathf.Round(growthRateHP*(float)StaticStatus_Player.NowPlayer.baseHP) + StaticStatus_ResultPlayerAbility.AbilityHP_nowAbility;
			StaticStatus_ResultPlayerAbility.resultAttack = Mathf.Round(growthRate*(float)StaticStatus_Player.NowPlayer.baseAttack) + StaticStatus_ResultPlayerAbility.AbilityAttack_nowAbility;
			StaticStatus_ResultPlayerAbility.resultEnergy = Mathf.Round(growthRate*(float)StaticStatus_Player.NowPlayer.baseEnergy) + StaticStatus_ResultPlayerAbility.AbilityEnergy_nowAbility;
		} else if(StaticStatus_Player.NowPlayer.nowCharacterIndex == 1) {
			// The rates are recalculated in this branch rather than shared with the other, as each
			// branch computes only its own figures.
			float growthRate = DinoEquationFormula.CalculatePlayerGrowthRate(StaticStatus_Player.NowPlayer.nowLevel);
			float growthRateHP = DinoEquationFormula.CalculatePlayerGrowthRateHP(StaticStatus_Player.NowPlayer.nowLevel);
			StaticStatus_Player.NowPlayer.name = StaticStatus_Player.Character_2.name;
			// The same formulas as index 0 with a factor of 2. With the numbers above, the ability
			// gives 120, the base gives 300, and resultHP is 420.
			StaticStatus_ResultPlayerAbility.AbilityHP_nowAbility = Mathf.Round(growthRateHP*2f*(float)StaticStatus_Player.Ability_HP.nowAbility);
			StaticStatus_ResultPlayerAbility.AbilityHP_nextAbility = Mathf.Round(growthRateHP*2f*(float)StaticStatus_Player.Ability_HP.nextAbility);
			StaticStatus_ResultPlayerAbility.AbilityAttack_nowAbility = Mathf.Round(growthRate*2f*(float)StaticStatus_Player.Ability_Attack.nowAbility);
			StaticStatus_ResultPlayerAbility.AbilityAttack_nextAbility = Mathf.Round(growthRate*2f*(float)StaticStatus_Player.Ability_Attack.nextAbility);
			StaticStatus_ResultPlayerAbility.AbilityEnergy_nowAbility = Mathf.Round(growthRate*2f*(float)StaticStatus_Player.Ability_Energy.nowAbility);
			StaticStatus_ResultPlayerAbility.AbilityEnergy_nextAbility = Mathf.Round(growthRate*2f*(float)StaticStatus_Player.Ability_Energy.nextAbility);
			StaticStatus_ResultPlayerAbility.resultHP = Mathf.Round(growthRateHP*2f*(float)StaticStatus_Player.NowPlayer.baseHP) + StaticStatus_ResultPlayerAbility.AbilityHP_nowAbility;
			StaticStatus_ResultPlayerAbility.resultAttack = Mathf.Round(growthRate*2f*(float)StaticStatus_Player.NowPlayer.baseAttack) + StaticStatus_ResultPlayerAbility.AbilityAttack_nowAbility;
			// nextAbility values feed only the preview fields and never a result total, so results
			// always reflect the current ability level.
			StaticStatus_ResultPlayerAbility.resultEnergy = Mathf.Round(growthRate*2f*(float)StaticStatus_Player.NowPlayer.baseEnergy) + StaticStatus_ResultPlayerAbility.AbilityEnergy_nowAbility;
		}
	} //CalculateResultAbility.



} // End Codding...
