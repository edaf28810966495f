/*
 * Shows the upgrade-ability badge when at least one of HP, Attack or Energy can be upgraded now.
 * CheckNotification recomputes the flag and then applies it.
 */
using UnityEngine;

public class DinoHome_NotificationController : MonoBehaviour {

	[Header ("UI Object")]
	public GameObject Notification_UpgradeAbility;

	[Tooltip ("Normal Variable")]
	bool isCanUpgradeAbility = false;

	public void CheckNotification () {
		CheckUpgradeAbility ();
		SetNotification ();
	}
	
	/// <summary>
	/// The flag is cleared first so a stale true cannot persist. An ability qualifies when it is
	/// below its maxLevel, below the player's level, and affordable with current gold. For example,
	/// at player level 3, HP at level 3 fails whatever the gold. The chain stops at the first
	/// match, since one is enough.
	/// </summary>
	void CheckUpgradeAbility () {
		isCanUpgradeAbility = false;

		if (
			StaticStatus_Player.Ability_HP.level < StaticStatus_Player.Ability_HP.maxLevel &&
			StaticStatus_Player.Ability_HP.level < StaticStatus_Player.NowPlayer.nowLevel &&
			StaticStatus_Game.nowGold >= StaticStatus_Player.Ability_HP.costUpgrade
		) {
			isCanUpgradeAbility = true;
		} else if (
			StaticStatus_Player.Ability_Attack.level < StaticStatus_Player.Ability_Attack.maxLevel &&
			StaticStatus_Player.Ability_Attack.level < StaticStatus_Player.NowPlayer.nowLevel &&
			StaticStatus_Game.nowGold >= StaticStatus_Player.Ability_Attack.costUpgrade
		) {
			isCanUpgradeAbility = true;
		} else if (
			StaticStatus_Player.Ability_Energy.level < StaticStatus_Player.Ability_Energy.maxLevel &&
			StaticStatus_Player.Ability_Energy.level < StaticStatus_Player.NowPlayer.nowLevel &&
			StaticStatus_Game.nowGold >= StaticStatus_Player.Ability_Energy.costUpgrade
		) {
			isCanUpgradeAbility = true;
		}
	}

	void SetNotification () {
		if (isCanUpgradeAbility) {
			Notification_UpgradeAbility.SetActive (true);
		} else {
			Notification_UpgradeAbility.SetActive (false);
		}
	}
}
