/*
 * Fills one ability row from static player state each time the row is enabled. It takes level, cap
 * and cost from the StaticStatus_Player class matching abilityName and the shown values from
 * StaticStatus_ResultPlayerAbility, then formats them. Nothing in this class refreshes the row
 * after OnEnable.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One ability row of the upgrade panel (abilityName "HP", "Attack" or "Energy"). Its upgrade
/// button shows under the same rule as DinoHome_NotificationController.
/// </summary>
public class DinoHome_AbilityUpgrade_Label : MonoBehaviour {
	public string abilityName;

	[Header ("UI Object")]
	public Text level_text;
	public Text nowAbility_text;
	public Text nextAbility_text;
	public Text cost_text;
	public GameObject upgrade_button;

	void OnEnable () {
		SetLabel ();
	}

	// FromOtherScript
	void SetLabel () {
		// These zeros stay when abilityName is none of the three: the row shows "Lv. 0", 0, 0 and
		// cost "0", and the button hides because 0 < 0 is false.
		int level = 0;
		int maxLevel = 0;
		double cost = 0;
		float nowAbility = 0;
		float nextAbility = 0;

		if (abilityName == "HP") {
			level = StaticStatus_Player.Ability_HP.level;
			maxLevel = StaticStatus_Player.Ability_HP.maxLevel;
			cost = StaticStatus_Player.Ability_HP.costUpgrade;
			nowAbility = StaticStatus_ResultPlayerAbility.AbilityHP_nowAbility;
			nextAbility = StaticStatus_ResultPlayerAbility.AbilityHP_nextAbility;
		} else if (abilityName == "Attack") {
			level = StaticStatus_Player.Ability_Attack.level;
			maxLevel = StaticStatus_Player.Ability_Attack.maxLevel;
			cost = StaticStatus_Player.Ability_Attack.costUpgrade;
			nowAbility = StaticStatus_ResultPlayerAbility.AbilityAttack_nowAbility;
			nextAbility = StaticStatus_ResultPlayerAbility.AbilityAttack_nextAbility;
		} else if (abilityName == "Energy") {
			level = StaticStatus_Player.Ability_Energy.level;
			maxLevel = StaticStatus_Player.Ability_Energy.maxLevel;
			cost = StaticStatus_Player.Ability_Energy.costUpgrade;
			nowAbility = StaticStatus_ResultPlayerAbility.AbilityEnergy_nowAbility;
			nextAbility = StaticStatus_ResultPlayerAbility.AbilityEnergy_nextAbility;
		}

		level_text.text = "Lv. " + level;
		nowAbility_text.text = nowAbility + "";
		nextAbility_text.text = nextAbility + "";
		// For example, a cost of 1500 is shown as "1.5K".
		cost_text.text = ChangeNumberToUnit.ChangeToUnit (cost);
		// All three conditions must hold. For example, with ability level 5, maxLevel 50 and
		// player nowLevel 5, the check 5 < 5 fails, so the button hides however much gold there
		// is; an ability never passes the player's level.
		upgrade_button.SetActive (level < maxLevel && level < StaticStatus_Player.NowPlayer.nowLevel && StaticStatus_Game.nowGold >= cost);
	}
}
